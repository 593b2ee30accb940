/*
 * Saves and restores a fo.BoardHole under HKEY_CURRENT_USER, at drarebex.sys.reg.MEB_SUB_KEY
 * joined to a caller-given key. The four corners and the first edge each go into their own subkey
 * through CornerConst and EdgeConst. Sizes, minimum sizes, position and snap type are stored as
 * named values on the hole's own key. Both methods catch every exception and return false instead,
 * and the read fills the hole passed in.
 */
using System;
using Microsoft.Win32;

namespace FurOption {
	public class BoardHoleConst {
		/// <summary>
		/// Subkey and value names shared by the write and the read, so both methods must use the
		/// same set.
		/// </summary>
		const string	CN_LB			= "Corner_LB";
		const string	CN_LT			= "Corner_LT";
		const string	CN_RT			= "Corner_RT";
		const string	CN_RB			= "Corner_RB";
		const string	EDGE			= "Edge";
		const string	SIZE_X			= "Size_X";
		const string	SIZE_Y			= "Size_Y";
		const string	SIZE_MIN_X		= "Size_Min_X";
		const string	SIZE_MIN_Y		= "Size_Min_Y";
		const string	POS_X			= "Pos_X";
		const string	POS_Y			= "Pos_Y";
		const string	ALIGN			= "Align";

		public static bool writeBoardHole(string key, fo.BoardHole hole) {
			try {
				// CreateSubKey opens the key if it exists or creates it, so writing again
				// overwrites the earlier values.
				RegistryKey sk = Registry.CurrentUser.CreateSubKey(drarebex.sys.reg.MEB_SUB_KEY+"\\"+key);
                RegistryKey skey = sk.CreateSubKey(CN_LB);
                CornerConst.writeCorner(skey, hole._cnLB);
                skey = sk.CreateSubKey(CN_LT);
                CornerConst.writeCorner(skey, hole._cnLT);
                skey = sk.CreateSubKey(CN_RT);
                CornerConst.writeCorner(skey, hole._cnRT);
                skey = sk.CreateSubKey(CN_RB);
                CornerConst.writeCorner(skey, hole._cnRB);
                skey = sk.CreateSubKey(EDGE);
                // Only the first edge is stored, so _edge must hold at least one element or the
                // write fails and returns false.
                EdgeConst.writeEdge(skey, hole._edge[0]);
                
                drarebex.sys.reg.setDouble(sk, SIZE_X, hole.m_xSize);
                drarebex.sys.reg.setDouble(sk, SIZE_Y, hole.m_ySize);
                drarebex.sys.reg.setDouble(sk, SIZE_MIN_X, hole.m_xSizeMin);
                drarebex.sys.reg.setDouble(sk, SIZE_MIN_Y, hole.m_ySizeMin);
                drarebex.sys.reg.setDouble(sk, POS_X, hole.m_xPos);
                drarebex.sys.reg.setDouble(sk, POS_Y, hole.m_yPos);

				drarebex.sys.reg.setInt(sk, ALIGN, hole.m_snapType);
            }
            catch (Exception) {
                // Steps that finished before the exception are not undone, so the stored hole can
                // be partly updated.
                return false;
            }
			return true;
		}

		public static bool readBoardHole(string key, fo.BoardHole hole) {
			bool ret = true;
			try {
				// OpenSubKey returns null for a missing key, so the next call throws and the
				// method returns false with the hole left untouched.
				RegistryKey sk = Registry.CurrentUser.OpenSubKey(drarebex.sys.reg.MEB_SUB_KEY+"\\"+key);
				RegistryKey skey = sk.OpenSubKey(CN_LB);
                CornerConst.readCorner(skey, hole._cnLB);
                skey = sk.OpenSubKey(CN_LT);
                CornerConst.readCorner(skey, hole._cnLT);
                skey = sk.OpenSubKey(CN_RT);
                CornerConst.readCorner(skey, hole._cnRT);
                skey = sk.OpenSubKey(CN_RB);
                CornerConst.readCorner(skey, hole._cnRB);
                skey = sk.OpenSubKey(EDGE);
				// A missing Edge subkey or a failed edge read reports false while the rest of the
				// fields still load; after a failed read _edge is null.
				if(skey != null) {
					hole._edge = new fo.Edge[1];
					hole._edge[0] = new fo.Edge();
					if(!EdgeConst.readEdge(skey, hole._edge[0])) {
						hole._edge = null;
						ret = false;
					}
				}
                else ret = false;
				
				// Values absent from the key get defaults: 100 for sizes, 1 for minimum sizes, 10
				// for position, 96 for the alignment.
				hole.m_xSize = drarebex.sys.reg.getDouble(sk, SIZE_X, 100.0);
				hole.m_ySize = drarebex.sys.reg.getDouble(sk, SIZE_Y, 100.0);
				hole.m_xSizeMin = drarebex.sys.reg.getDouble(sk, SIZE_MIN_X, 1.0);
				hole.m_ySizeMin = drarebex.sys.reg.getDouble(sk, SIZE_MIN_Y, 1.0);
				hole.m_xPos = drarebex.sys.reg.getDouble(sk, POS_X, 10.0);
				hole.m_yPos = drarebex.sys.reg.getDouble(sk, POS_Y, 10.0);
				hole.m_snapType = drarebex.sys.reg.getInt(sk, ALIGN, 96);
			}
			catch (Exception) {
				ret = false;
			}
			return ret;
		}
	}
}

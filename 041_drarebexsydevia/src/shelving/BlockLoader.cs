/*
 * Places shelving blocks in a bCAD drawing and caches the uncolored ones by block name. The first
 * request for a name loads the .mcr file, transforms it, tags it with object data and a name, and
 * keeps a BlockItem with its Tform. Later requests with the default color copy the cached object
 * through a transform from that stored placement to the new one instead of loading the file again.
 * Colored requests are loaded fresh every time and never cached. clear empties the cache.
 */
using System.Collections;
using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving
{
    public class BlockLoader
    {
        /// <summary>
        /// Maps block name to BlockItem; filled only for blocks loaded with no color item.
        /// </summary>
        private Hashtable m_blocks;

        /// <summary>
        /// Static, so every loader writes the same section number into its object data until it is
        /// changed.
        /// </summary>
        internal static int SECTIONNUMBER = -1;

        #region ===================== BlockItem ====================
        private class BlockItem
        {
            internal int id;
            internal Tform tf;
            
            public BlockItem()
            {
                id = -1;
                tf = new Tform();
            }
            
            /// <summary>
            /// Copies element by element into the Tform made in the constructor, so it assumes the
            /// inv array is at least as long as dir.
            /// </summary>
            private void copyTform(Tform src)
            {
                for (int i = 0; i < src.dir.Length; i++)
                {
                    tf.dir[i] = src.dir[i];
                    tf.inv[i] = src.inv[i];
                }
            }
            
/// <summary>
///__________________________________________________________________________
/// Loads the block and parse some data.
/// Return bCAD object id.
/// tf - Left chart. parameter.
///__________________________________________________________________________
/// </summary>
			public virtual int loadBlock(string fname, Tform tf)
			{
				// Loads at the origin with unit scale, then moves the result by tf, so the stored
				// Tform is the block's whole placement.
				id = bCAD.loadBlock(fname, new double[3]{0,0,0}, new double[3]{1,1,1}, new double[3]{1,0,0}, 0.0);
				
				bCAD.transform(id, null, false, tf);
				copyTform(tf);
				return id;
			}
            
/// <summary>
///__________________________________________________________________________
/// Copy content of block and apply new Left chart. parameter.
/// Return bCAD object id.
///__________________________________________________________________________
/// </summary>
			public virtual int copyBlock(Tform newTf)
			{
			    // Combines the stored inverse with the new direct matrix (and the new inverse with
			    // the stored direct), so the copy is moved from where the cached block sits to the
			    // new placement.
			    Tform tf = new Tform();
			    Tform.matrMatrix(tf.dir, this.tf.inv, newTf.dir);
			    Tform.matrMatrix(tf.inv, newTf.inv, this.tf.dir);
			    int[] resId = new int[1];
			    // With the copy flag true, bCAD writes the new object's id into resId.
			    bCAD.transform(id, resId, true, tf);
			    return resId[0];
			}
        }
        #endregion 
        
        public BlockLoader()
        {
            m_blocks = new Hashtable();
        }
		
        public virtual byte[] getObjectData()
        {
        	// Data is eight bytes: the four bytes of APP_TYPE followed by the first four bytes of
        	// the section number.
        	byte[] sNumBuf = AppSpecific.getBytes(SECTIONNUMBER);
        	byte[] buf = new byte[8];

            buf[0] = AppSpecific.APP_TYPE[0];
            buf[1] = AppSpecific.APP_TYPE[1];
            buf[2] = AppSpecific.APP_TYPE[2];
            buf[3] = AppSpecific.APP_TYPE[3];

            buf[4] = sNumBuf[0];
            buf[5] = sNumBuf[1];
            buf[6] = sNumBuf[2];
            buf[7] = sNumBuf[3];
            
            return buf;
        }
        
        public virtual void clear()
        {
            m_blocks.Clear();
        }

/// <summary>
///__________________________________________________________________________
/// if colorIdx == -1 will be default color.
/// Returns new bCAD object id.
///__________________________________________________________________________
/// </summary>
        public virtual int loadBlock(bCADEditor ctxt, string alias, Tform tf, int colorIdx)
        {
        	string blockName = AppSpecific.db.getBlockName("Shelving", alias);
			// The cache is looked up only for the default color, so a colored request always falls
			// through to a fresh load.
			BlockItem bi = colorIdx == -1 ? (BlockItem)m_blocks[blockName] : null;
			if (bi == null)
			{
				bi = new BlockItem();
				int objId = bi.loadBlock(BlocksAlias.PATH + blockName + ".mcr", tf);
				
				ColorItem ci = ShelvingConst.getColorItemByIdx(colorIdx);
				
                bCAD.setObjectData(objId, ShelvingConst.guid, getObjectData());
                bCAD.setObjectData(objId, AppSpecific.colorDataGuid, AppSpecific.getAliasColorBytes(alias, ci));

                string objName = AppSpecific.db.getObjectName("Shelving", alias);
                // The block is cached only when no color item is found; a colored block gets its
                // meshes painted and the color name appended to its name.
                if (ci == null)
                {
                    bCAD.setObjectNameKind(objId, objName);
                    SupportClass.AddToHashTable(m_blocks, blockName, bi);
                }
                else
                {
                    Utils.setMeshesColor(ctxt, objId, ci.R,ci.G,ci.B);
                    bCAD.setObjectNameKind(objId, objName + " " + ci.Name);
                }
                return objId;
			}
			// A cache hit copies the first loaded object, which must still exist in the drawing.
			return bi.copyBlock(tf);
        }

/// <summary>
///__________________________________________________________________________
/// Returns new bCAD object id.
///__________________________________________________________________________
/// </summary>
        public virtual int loadBlock(bCADEditor ctxt, string alias, Tform tf)
        {
        	return loadBlock(ctxt, alias, tf, -1);
        }
    }
}

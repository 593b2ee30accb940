/*
 * Saves and loads a materials database as binary .dat files: the texture, producer, currency,
 * visual-property and operation lists, the material trees, and per-user favourites. Every record
 * uses one tagged layout. A positive start tag comes first, then field-tag/value pairs, then the
 * negated start tag. Readers switch on each field tag until they reach the closing tag. All state
 * is static. The reference lists must be set before reading records that name them, so
 * readMaterialData reads them in dependency order before the trees. A shared buffer _ms holds each
 * file's bytes, and writeToFile moves them to disk through a temporary file, gated by a LockBD
 * lock object.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Microsoft.Win32;
using bCAD_Controls;
using drarebex.util;
using CyteRel.Plugins.Furniture;
using fo.Edges;

using drarebex.sys;

using File = SupportClass.File;
using MemoryStream = SupportClass.MemoryStream;

namespace fo.material {
	/// <summary>
	/// Static-only class; every file's bytes pass through the shared buffer _ms, so its read and
	/// write methods cannot overlap.
	/// </summary>
	public class ReadWriteMaterial {

		/// <summary>
		/// A file is first written as name.tmp and then moved over name.dat; when backups are on,
		/// the previous name.dat is first moved to name.bak.
		/// </summary>
		private const string EXT_TMP = ".tmp";
		private const string EXT_BAK = ".bak";
		private const string EXT_DAT = ".dat";

		/// <summary>
		/// Base file names; each is joined directly to the directory path and an extension by
		/// writeToFile and the list readers.
		/// </summary>
		private	const string VISUALPROPNAME ="visual";
		private	const string TEXTURENAME	="texture";
		private	const string PRODUCERNAME	="producer";
		private	const string CURRENCYNAME	="currency";
		private	const string OPERATIONNAME = "work";
		private const string FAVOURITENAME = "favourite";
		/// <summary>
		/// The MatData file holds every material subtree except SALON, which is kept on its own in
		/// the MatSData file so it can be missing without failing a read.
		/// </summary>
		private const string TREEFILENAME = "MatData";
		private const string SALONFILENAME = "MatSData";

		/// <summary>
		/// Markers written by writeTree before each tree node to say which record type follows;
		/// NO_NODES closes a list of sibling nodes.
		/// </summary>
		private const int NO_NODES = 0x30303030;
		private const int LO__NODE = 0x10101010;
		private const int MAT_NODE = 0x20202020;
		private const int ASS_NODE = 0x40404040;
		private const int FAV_NODE = 0x60606060;
		/// <summary>
		/// Header int at the start of the favourites file, checked by readFavouriteData before the
		/// container count.
		/// </summary>
		private const int BEG_VER = 60000;

		/// <summary>
		/// Reference lists used to turn stored names back into objects while reading, and to turn
		/// operations into indices while writing; they are assigned by the entry methods or the
		/// setters below.
		/// </summary>
		private static ListMat _visualPropList = null;
		private static ListMat _textureList = null;
		private static ListMat _producerList = null;
		private static ListMat _currencyList = null;
		private static ListMat _operationList = null;
		/// <summary>
		/// Accessory subtree used by readAccMaterialProp to resolve accessory materials by name;
		/// readMaterialData sets it only while the other subtrees are read.
		/// </summary>
		private static MatTreeNode _accMaterialTree = null;

		/// <summary>
		/// Contour tree searched by findSection; while it is null every section lookup yields null.
		/// </summary>
		private static ContBase.ContourTreeNode sectionTree = null;
		/// <summary>
		/// Set through setEdgesTree; nothing else in this class reads it.
		/// </summary>
		private static TreeNodeEdge edgesTree = null;

		/// <summary>
		/// Shared buffer for whole-file reads and writes; created lazily by the entry methods and
		/// cleared with SetLength(0) before each use.
		/// </summary>
		private static MemoryStream _ms = null;
		/// <summary>
		/// Scratch buffer for Assortment records written to an IDataStream; it is cleared at the
		/// start of each such write and reused.
		/// </summary>
		private static MemoryStream tmpS = new MemoryStream(4096);

		/// <summary>
		/// When true, writeToFile keeps the previous .dat as .bak before replacing it.
		/// </summary>
		private static bool m_createBak = false;

		/// <summary>
		/// Creates the lock object on first use from lockFileName and then asks it to take the
		/// lock; the result says whether that succeeded.
		/// </summary>
		public static bool lockBD() { 
			if( lock_Renamed == null ) 
				lock_Renamed = new drarebex.util.LockBD( lockFileName );
			return lock_Renamed.lockBD();
		}

		/// <summary>
		/// Needs lockBD or whoLock to have created the lock object first.
		/// </summary>
		public static void unlockBD() {
			lock_Renamed.unlockBD();
		}

		/// <summary>
		/// Without a lock object this traces a warning and allows writing; writeToFile, by
		/// contrast, writes nothing except favourites when there is no lock object.
		/// </summary>
		public static bool canWrite() {
			if( lock_Renamed == null ) {
				CyteRel.bCAD4.bCAD.traceMessage("Предупреждение: Проверка возможности записи материлов без захвата банка. Запись разрешена." );
				return true;
			}
			return lock_Renamed.canWrite();
		}

		/// <summary>
		/// Creates the lock object on first use, like lockBD, so the owner can be asked without
		/// taking the lock.
		/// </summary>
		public static string whoLock() {
			if( lock_Renamed == null ) 
				lock_Renamed = new drarebex.util.LockBD( lockFileName );
			return lock_Renamed.whoLock();
		}

		public static void setCreateBakFile(bool createBak) {
			m_createBak = createBak;
		}

		/// <summary>
		/// Lock object shared by lockBD, unlockBD, canWrite, whoLock and writeToFile.
		/// </summary>
		private static drarebex.util.LockBD lock_Renamed = null;
		private static string lockFileName = "LockMaterials.$$$";

		/// <summary>
		/// Must be set before assortments are read, or findSection returns null and readAssortment
		/// drops every assortment.
		/// </summary>
		public	static ContBase.ContourTreeNode SectionTree{ 
			set	{ sectionTree = value; }
		}

		public static void setEdgesTree(TreeNodeEdge edgesTree) {
			ReadWriteMaterial.edgesTree = edgesTree;
		}

		public static ListMat CurrencyList {
			set { _currencyList = value; }
		}

		public static ListMat TextureList {
			set	{ _textureList = value; }
		}

		public static ListMat ProducerList {
			set	{ _producerList = value; }
		}

		public static ListMat OperationList {
			set	{ _operationList = value; }
		}

		public static ListMat VisualPropList {
			set	{ _visualPropList = value; }
		}

		/// <summary>
		/// Lets callers set the accessory tree outside readMaterialData, which sets and clears it
		/// itself.
		/// </summary>
		public static void setAccMaterialTree(MatTreeNode accMaterialTree) {
			_accMaterialTree = accMaterialTree;
		}

		/// <summary>
		/// The private constructor keeps the class from being instantiated.
		/// </summary>
		private ReadWriteMaterial(){}

		//записывает только данные объекта,  без указания состояния передаваемого объекта
		//записан ли объект весь или с какого-либо записанного состояния объекта
		private static void writeDataStreamWhithLen(IDataStream where, IDataStream what) {
			// The length slot sits right after the 4-byte start tag and receives the whole
			// record's byte count, tag included. For example, a 120-byte record gets 120 in bytes
			// 4 to 11. readAssortment depends on this: start + len - 4 is then the position of the
			// closing tag. The whole buffer is then copied into `where`.
			long len = what.GetLength();
			what.SetPosition( 4 );
			what.WriteLong	( len );
			what.SetPosition( 0 );
			where.WriteBytes( what.ReadBytes( (int)len ) );
		}

		#region ReadWrite RObjects
		//ListObject
		public static void writeData(ListObject lo, IDataStream ms) {
			// ListObject record: tag 1000, then name (1001) and usedCount (1002), then -1000.
			ms.WriteInt(1000);
			SimpleData.writeSimpleData(ms, 1001, lo.Name);
			SimpleData.writeSimpleData(ms, 1002, lo.usedCount);
			ms.WriteInt(-1000);
		}

		/// <summary>
		/// Same layout as the IDataStream overload, written straight to the file.
		/// </summary>
		public static void writeData(ListObject lo, File @file) {
			@file.WriteInt(1000);
			SimpleData.writeSimpleData(@file, 1001, lo.Name);
			SimpleData.writeSimpleData(@file, 1002, lo.usedCount);
			@file.WriteInt(-1000);
		}

		/// <summary>
		/// Appends to the shared buffer _ms, as the list writers do for each item.
		/// </summary>
		private static void writeData(ListObject lo) {
			writeData(lo, _ms);
		}

		/// <summary>
		/// Any field tag other than 1001 or 1002 makes the whole read return null, and the stream
		/// is left just after that tag. List and tree readers treat that null as a failed file.
		/// </summary>
		public static ListObject readListObject(IDataStream ms) {
			if(ms.ReadInt() != 1000) return null;
			ListObject lo = new ListObject();
			int i;
			while((i=ms.ReadInt()) != -1000)
				switch(i) {
					case 1001: lo.Name			= ms.ReadString();	break;
					case 1002: lo.usedCount	= ms.ReadInt();		break;
					default: 
						return null;
				}
			return lo;
		}
		private static ListObject readListObject() {
			return readListObject(_ms);
		}

		//FavouriteProp
		const int BEG_FAV = 12000;
		/// <summary>
		/// After the start tag a long placeholder is written at pos. Once the fields are written it
		/// is patched with newpos - pos, the bytes from the placeholder up to the closing tag. For
		/// example, pos 104 and newpos 160 store 56. readFavouriteObject adds that to the same
		/// position to land on the closing tag.
		/// </summary>
		public static void writeData(FavouriteProp o, IDataStream ms) {
			ms.WriteInt(BEG_FAV);
			long pos = ms.GetPosition();
			ms.WriteLong(pos);
			SimpleData.writeSimpleData(ms, 12001, o.MaterialObjectName);
			SimpleData.writeSimpleData(ms, 12002, o.MaterialObjectPath);
			SimpleData.writeSimpleData(ms, 12003, o.MaterialObjectType);
			long newpos = ms.GetPosition();
			ms.SetPosition( pos );
			ms.WriteLong( newpos - pos );
			ms.SetPosition( newpos );
			ms.WriteInt(-BEG_FAV);
		}

		public static void writeData(FavouriteProp o, File file) {
			file.WriteInt(BEG_FAV);
			long pos = file.GetPosition();
			file.WriteLong(pos);
			SimpleData.writeSimpleData(file, 12001, o.MaterialObjectName);
			SimpleData.writeSimpleData(file, 12002, o.MaterialObjectPath);
			SimpleData.writeSimpleData(file, 12003, o.MaterialObjectType);
			long newpos = file.GetPosition();
			file.SetPosition(pos);
			file.WriteLong(newpos - pos);
			file.SetPosition(newpos);
			file.WriteInt(-BEG_FAV);
		}

		private static void writeData(FavouriteProp o) {
			writeData(o, _ms);
		}

		/// <summary>
		/// On a wrong start tag the stream is rewound 4 bytes, so the caller sees the stream as it
		/// was before the call. An unknown field tag jumps to pos + len, the closing tag, which
		/// ends the loop instead of failing.
		/// </summary>
		public static FavouriteProp readFavouriteObject(IDataStream ms) {
			if(ms.ReadInt() != BEG_FAV) {ms.SetPosition(ms.GetPosition() - 4 );return null;}
			long pos = ms.GetPosition();
			long len = ms.ReadLong();
			FavouriteProp lo = new FavouriteProp();
			string[] arr;
			int i;
			while((i=ms.ReadInt()) != -BEG_FAV)
				switch(i) {
					case 12001: lo.MaterialObjectName = ms.ReadString();	break;
					// The path is a count followed by that many strings; a count of zero or less
					// leaves the path null.
					case 12002:
						int j = ms.ReadInt();
						arr = null;
						if (j > 0) {
							arr = new string[j];
							for (int jj = 0; jj < arr.Length; jj++) {
								arr[jj] = ms.ReadString();
							}
						}
						lo.MaterialObjectPath	= arr;	
						break;
					case 12003: lo.MaterialObjectType	= ms.ReadInt();		break;
					default: ms.SetPosition(pos + len);	break;
				}
			// start() is called on the finished object before it is returned, so every field has
			// been read by then.
			lo.start();
			return lo;
		}
		private static FavouriteProp readFavouriteObject() {
			return readFavouriteObject(_ms);
		}

		//FavTreeContainer
		const int BEG_FTC = 13000;
		/// <summary>
		/// Container record: name, Current flag, then seven category subtrees. Each subtree follows
		/// its own field tag 13003 to 13009 and is written by writeTree, so it ends with NO_NODES.
		/// The length slot is patched the same way as for FavouriteProp: bytes from the placeholder
		/// to the closing tag.
		/// </summary>
		public static void writeData(FavTreeContainer o, IDataStream ms) {
			ms.WriteInt(BEG_FTC);
			long startPos = ms.GetPosition();
			ms.WriteLong(startPos);
			SimpleData.writeSimpleData(ms, 13001, o.Name);
			SimpleData.writeSimpleData(ms, 13002, o.Current);
			MatTreeNode mtn = o.getTreeNode();
			ms.WriteInt(13003);
			writeTree(mtn.getNode(MatTreeNode.MATERIAL),	ms, MatTreeNode.MATERIAL);
			ms.WriteInt(13004);
			writeTree(mtn.getNode(MatTreeNode.PANEL),			ms, MatTreeNode.PANEL);
			ms.WriteInt(13005);
			writeTree(mtn.getNode(MatTreeNode.STONEWORK),	ms, MatTreeNode.STONEWORK);
			ms.WriteInt(13006);
			writeTree(mtn.getNode(MatTreeNode.MILK),			ms, MatTreeNode.MILK);
			ms.WriteInt(13007);
			writeTree(mtn.getNode(MatTreeNode.GLASS),			ms, MatTreeNode.GLASS);
			ms.WriteInt(13008);
			writeTree(mtn.getNode(MatTreeNode.MIRROR),		ms, MatTreeNode.MIRROR);
			ms.WriteInt(13009);
			writeTree(mtn.getNode(MatTreeNode.SALON),			ms, MatTreeNode.SALON);
			long endPos = ms.GetPosition();
			ms.SetPosition( startPos );
			ms.WriteLong( endPos - startPos );
			ms.SetPosition( endPos );

			ms.WriteInt(-BEG_FTC);
		}
		private static void writeData(FavTreeContainer o) {
			writeData(o, _ms);
		}
		/// <summary>
		/// Each category tag fills the matching node of the new container's own tree. The result of
		/// readTree is not checked here, and an unknown field tag jumps to pos + len, the closing
		/// tag.
		/// </summary>
		public static FavTreeContainer readFavTreeContainer(IDataStream ms) {
			if(ms.ReadInt() != BEG_FTC) {ms.SetPosition(ms.GetPosition() - 4 );return null;}
			long pos = ms.GetPosition();
			long len = ms.ReadLong();
			FavTreeContainer lo = new FavTreeContainer();
			int i;
			while((i=ms.ReadInt()) != -BEG_FTC)
				switch(i) {
					case 13001: lo.Name = ms.ReadString()			; break;
					case 13002: lo.Current = ms.ReadBoolean()		;		break;
					case 13003: readTree(lo.getTreeNode().getNode(MatTreeNode.MATERIAL),		ms, MatTreeNode.MATERIAL);		break;
					case 13004: readTree(lo.getTreeNode().getNode(MatTreeNode.PANEL),				ms, MatTreeNode.PANEL);				break;
					case 13005: readTree(lo.getTreeNode().getNode(MatTreeNode.STONEWORK),		ms, MatTreeNode.STONEWORK);		break;
					case 13006: readTree(lo.getTreeNode().getNode(MatTreeNode.MILK),				ms, MatTreeNode.MILK);				break;
					case 13007: readTree(lo.getTreeNode().getNode(MatTreeNode.GLASS),				ms, MatTreeNode.GLASS);				break;
					case 13008: readTree(lo.getTreeNode().getNode(MatTreeNode.MIRROR),			ms, MatTreeNode.MIRROR);			break;
					case 13009: readTree(lo.getTreeNode().getNode(MatTreeNode.SALON),				ms, MatTreeNode.SALON);				break;
					default:		ms.SetPosition(pos + len);	break;
				}
			return lo;
		}
		private static FavTreeContainer readFavTreeContainer() {
			return readFavTreeContainer(_ms);
		}

		//VisualProp
		public static void writeData(VisualProp vp, IDataStream ms) {
			// VisualProp record 3000. Texture and reflection map are stored by name and only when
			// present, so a reader that finds no 3003 or 3016 leaves them as a new VisualProp has
			// them.
			ms.WriteInt(3000);
			SimpleData.writeSimpleData(ms, 3001, vp.Name);
			SimpleData.writeSimpleData(ms, 3002, vp.usedCount);
			
			if(vp.texture!=null && vp.texture.Name!=null)
				SimpleData.writeSimpleData(ms, 3003, vp.texture.Name);

			SimpleData.writeSimpleData(ms, 3004, vp.size_x);
			SimpleData.writeSimpleData(ms, 3005, vp.size_y);
			SimpleData.writeSimpleData(ms, 3006, vp.red);
			SimpleData.writeSimpleData(ms, 3007, vp.green);
			SimpleData.writeSimpleData(ms, 3008, vp.blue);
			SimpleData.writeSimpleData(ms, 3009, vp.shininess);
			SimpleData.writeSimpleData(ms, 3010, vp.roughness);
			SimpleData.writeSimpleData(ms, 3011, vp.transparensy);
			SimpleData.writeSimpleData(ms, 3012, vp.selfillum);
			SimpleData.writeSimpleData(ms, 3013, vp.reflection);
			SimpleData.writeSimpleData(ms, 3014, vp.randomness);
			SimpleData.writeSimpleData(ms, 3015, vp.refraction);
			
			if(vp.refl_map!=null && vp.refl_map.Name!=null)
				SimpleData.writeSimpleData(ms, 3016, vp.refl_map.Name);

			SimpleData.writeSimpleData(ms, 3017, vp.texture_amount);
			ms.WriteInt(-3000);
		}

		/// <summary>
		/// Same layout as the IDataStream overload, written to a file.
		/// </summary>
		public static void writeData(VisualProp vp, File file) {
			file.WriteInt(3000);
			SimpleData.writeSimpleData(file, 3001, vp.Name);
			SimpleData.writeSimpleData(file, 3002, vp.usedCount);
			
			if(vp.texture!=null && vp.texture.Name!=null)
				SimpleData.writeSimpleData(file, 3003, vp.texture.Name);

			SimpleData.writeSimpleData(file, 3004, vp.size_x);
			SimpleData.writeSimpleData(file, 3005, vp.size_y);
			SimpleData.writeSimpleData(file, 3006, vp.red);
			SimpleData.writeSimpleData(file, 3007, vp.green);
			SimpleData.writeSimpleData(file, 3008, vp.blue);
			SimpleData.writeSimpleData(file, 3009, vp.shininess);
			SimpleData.writeSimpleData(file, 3010, vp.roughness);
			SimpleData.writeSimpleData(file, 3011, vp.transparensy);
			SimpleData.writeSimpleData(file, 3012, vp.selfillum);
			SimpleData.writeSimpleData(file, 3013, vp.reflection);
			SimpleData.writeSimpleData(file, 3014, vp.randomness);
			SimpleData.writeSimpleData(file, 3015, vp.refraction);
			
			if(vp.refl_map!=null && vp.refl_map.Name!=null)
				SimpleData.writeSimpleData(file, 3016, vp.refl_map.Name);

			SimpleData.writeSimpleData(file, 3017, vp.texture_amount);
			file.WriteInt(-3000);
		}


		private static void writeData(VisualProp vp) {
			writeData(vp, _ms);
		}

		/// <summary>
		/// Texture names are resolved through _textureList, so the texture list must be loaded
		/// first, as readMaterialData does. Tag 3018 is read and discarded. Any other unknown tag
		/// returns null, which fails readVisualPropList.
		/// </summary>
		public static VisualProp readVisualProp(IDataStream ms) {
			if(ms.ReadInt() != 3000) return null;
			VisualProp vp = new VisualProp();
			string name;
			int i;
			while((i=ms.ReadInt()) != -3000)
				switch(i) {
					case 3001: vp.Name					= ms.ReadString()	; break;
					case 3002: vp.usedCount			= ms.ReadInt()		; break;
					case 3003: name	= ms.ReadString();
										vp.texture			= _textureList.findObject(name); break;
					case 3004: vp.size_x				= ms.ReadDouble()	; break;
					case 3005: vp.size_y				= ms.ReadDouble()	; break;
					case 3006: vp.red						= ms.ReadInt()		; break;
					case 3007: vp.green					= ms.ReadInt()		; break;
					case 3008: vp.blue					= ms.ReadInt()		; break;
					case 3009: vp.shininess			= ms.ReadDouble()	; break;
					case 3010: vp.roughness			= ms.ReadDouble()	; break;
					case 3011: vp.transparensy		= ms.ReadDouble()	; break;
					case 3012: vp.selfillum			= ms.ReadDouble()	; break;
					case 3013: vp.reflection		= ms.ReadDouble()	; break;
					case 3014: vp.randomness		= ms.ReadDouble()	; break;
					case 3015: vp.refraction		= ms.ReadDouble()	; break;
					case 3016: name	= ms.ReadString();
										vp.refl_map = _textureList.findObject(name); break;
					case 3017: vp.texture_amount = ms.ReadDouble()	; break;
					case 3018: name	= ms.ReadString(); break;
					default: return null;
				}			
			return vp;
		}
		private static VisualProp readVisualProp() {
			return readVisualProp(_ms);
		}
	  
	  /// <summary>
	  /// Writes the field tag and a count through writeSimpleData, then the strings raw; a null or
	  /// empty array writes count 0. Readers of 11015 read the count and then that many strings.
	  /// </summary>
	  private static void writeStringArray(string[] arr, IDataStream ms, int startIndex) {
			if(arr==null || arr.Length==0) {
				SimpleData.writeSimpleData(ms, startIndex, 0);
				return;
			}
			SimpleData.writeSimpleData(ms, startIndex, arr.Length);
			for(int i=0; i<arr.Length; i++) {
				ms.WriteString(arr[i]);
			}
		}

		//Assortment
		public static void writeData(Assortment a, IDataStream ms) {
			// The record is built in tmpS so that writeDataStreamWhithLen can fill in its length
			// before the bytes are copied to ms.
			tmpS.SetLength(0);
			tmpS.WriteInt(11000);
			// Length placeholder, overwritten at offset 4 by writeDataStreamWhithLen.
			tmpS.WriteLong(0);

			SimpleData.writeSimpleData(tmpS, 11001, a.TypeName);
			SimpleData.writeSimpleData(tmpS, 11002, a.DimentionType);
			SimpleData.writeSimpleData(tmpS, 11003, a.MaterialName);
			SimpleData.writeSimpleData(tmpS, 11004, a.Code);
			SimpleData.writeSimpleData(tmpS, 11005, a.Comments);
			if(a.Producer != null)
				SimpleData.writeSimpleData(tmpS, 11006, a.Producer.Name);
			SimpleData.writeSimpleData(tmpS, 11007, a.Price);
			if(a.Currency != null)
				SimpleData.writeSimpleData(tmpS, 11008, a.Currency.Name);
			SimpleData.writeSimpleData(tmpS, 11009, a.Measure);
			SimpleData.writeSimpleData(tmpS, 11010, a.Len);
			SimpleData.writeSimpleData(tmpS, 11011, a.DensityMeasure);
			SimpleData.writeSimpleData(tmpS, 11012, a.Density);
			SimpleData.writeSimpleData(tmpS, 11013, a.OverdraftKoef);

			if(a.visualProp != null)
				SimpleData.writeSimpleData(tmpS, 11014, a.visualProp.Name);

			// Path and contour name are written only with a contour. readAssortment keeps an
			// assortment only if SectionContour is non-null after reading, and 11016 is the only
			// tag that sets it.
			if(a.SectionContour!=null) {
        writeStringArray(a.SectionPath, tmpS, 11015);
				SimpleData.writeSimpleData(tmpS, 11016, a.SectionContour.Name);
			}

			SimpleData.writeSimpleData(tmpS, 11017, a.Color);

			SimpleData.writeSimpleData(tmpS, 11018, a.Flexible);

			// AccessoryMat and Operation are read for Count, so both must be non-null. A count is
			// always written, 0 when empty, and is followed by that many 7000 or 8000 records.
			List<AccMaterialProp> accMatProp = a.AccessoryMat;
			int ii = accMatProp.Count;
			if(ii > 0) {
				SimpleData.writeSimpleData(tmpS, 11019, ii);
				for(int i=0; i<ii; i++)
					writeData(accMatProp[i], tmpS);
			} else
				SimpleData.writeSimpleData(tmpS, 11019, 0);

			List<AccOperationProp> accOpProp = a.Operation;
			ii = accOpProp.Count;
			if(ii > 0) {
				SimpleData.writeSimpleData(tmpS, 11020, ii);
				for(int i=0; i<ii; i++)
					writeData(accOpProp[i], tmpS);
			} else
				SimpleData.writeSimpleData(tmpS, 11020, 0);
			tmpS.WriteInt(-11000);

			writeDataStreamWhithLen(ms, tmpS );
		}
		/// <summary>
		/// Writes directly to the file and patches the slot at start + 4 with end - start. The
		/// result has the same layout as the tmpS path, with the length counting the start tag.
		/// </summary>
		public static void writeData(Assortment a, File file) {
			long start = file.GetPosition();
			file.WriteInt(11000);
			file.WriteLong(0);
			
			SimpleData.writeSimpleData(file, 11001, a.TypeName);
			SimpleData.writeSimpleData(file, 11002, a.DimentionType);
			SimpleData.writeSimpleData(file, 11003, a.MaterialName);
			SimpleData.writeSimpleData(file, 11004, a.Code);
			SimpleData.writeSimpleData(file, 11005, a.Comments);
			if(a.Producer != null)
				SimpleData.writeSimpleData(file, 11006, a.Producer.Name);
			SimpleData.writeSimpleData(file, 11007, a.Price);
			if(a.Currency != null)
				SimpleData.writeSimpleData(file, 11008, a.Currency.Name);
			SimpleData.writeSimpleData(file, 11009, a.Measure);
			SimpleData.writeSimpleData(file, 11010, a.Len);
			SimpleData.writeSimpleData(file, 11011, a.DensityMeasure);
			SimpleData.writeSimpleData(file, 11012, a.Density);
			SimpleData.writeSimpleData(file, 11013, a.OverdraftKoef);

			if(a.visualProp != null)
				SimpleData.writeSimpleData(file, 11014, a.visualProp.Name);

			if(a.SectionContour!=null) {
        writeStringArray(a.SectionPath, file, 11015);
				SimpleData.writeSimpleData(file, 11016, a.SectionContour.Name);
			}

			SimpleData.writeSimpleData(file, 11017, a.Color);

			SimpleData.writeSimpleData(file, 11018, a.Flexible);

			List<AccMaterialProp> accMatProp = a.AccessoryMat;
			int ii = accMatProp.Count;
			if(ii > 0) {
				SimpleData.writeSimpleData(file, 11019, ii);
				for(int i=0; i<ii; i++)
					writeData(accMatProp[i], file);
			} else
				SimpleData.writeSimpleData(file, 11019, 0);

			List<AccOperationProp> accOpProp = a.Operation;
			ii = accOpProp.Count;
			if(ii > 0) {
				SimpleData.writeSimpleData(file, 11020, ii);
				for(int i=0; i<ii; i++)
					writeData(accOpProp[i], file);
			} else
				SimpleData.writeSimpleData(file, 11020, 0);

			file.WriteInt(-11000);
			long end = file.GetPosition();
			file.SetPosition(start + 4);
			file.WriteLong(end - start);
			file.SetPosition(end);
		}


		private static void writeData(Assortment a) {
			writeData(a, _ms);
		}

		/// <summary>
		/// Returns null when there is no section tree or no node matches the path and name.
		/// </summary>
		private static ContBase.Contour findSection(string[] path, string name) {
			if(sectionTree == null)
				return null;
			ContBase.ContourTreeNode node = ContBase.ContourTreeNode.getContourTreeNode(path, name, sectionTree);
			if(node == null)
				return null;
			return node.Data;
		}

		/// <summary>
		/// On a wrong start tag the stream is rewound to start and null is returned. The producer
		/// starts as the list's first item and is replaced when 11006 is present. An unknown tag
		/// jumps to start + len - 4; for example, start 200 and len 96 jump to 292, where -11000
		/// ends the loop.
		/// </summary>
		public static Assortment readAssortment(IDataStream ms) {
			long start = ms.GetPosition();
			if(ms.ReadInt() != 11000) { ms.SetPosition(start); return null;}
			long len = ms.ReadLong();
			Assortment a = new Assortment();

			string name;
			string[] path = null;
			a.Producer = _producerList.getItem(0);
			int i;
			while((i=ms.ReadInt()) != -11000)
				switch(i) {
					case 11001: a.TypeName				= ms.ReadString();	break;
					case 11002: a.DimentionType		= ms.ReadString();	break;
					case 11003: a.MaterialName		= ms.ReadString();	break;
					case 11004: a.Code						= ms.ReadString();	break;
					case 11005: a.Comments				= ms.ReadString();	break;
					// Unlike readMaterialProp's producer case, the findObject result replaces the
					// default with no fallback to the first item.
					case 11006:	name							= ms.ReadString();
											a.Producer			= _producerList.findObject(name);	break;
					case 11007: a.Price				= ms.ReadDouble();	break;
					case 11008:	name							= ms.ReadString();
											a.Currency			= (CurrencyProp)_currencyList.findObject(name);		break;
					case 11009: a.Measure				= ms.ReadInt();		break;
					case 11010: a.Len						= ms.ReadDouble();	break;
					case 11011: a.DensityMeasure= ms.ReadInt();		break;
					case 11012: a.Density				= ms.ReadDouble();	break;
					case 11013: a.OverdraftKoef	= ms.ReadDouble();	break;
					case 11014:	name							= ms.ReadString();
											a.visualProp		= (VisualProp)_visualPropList.findObject(name);		break;
					// The path must be read before 11016 so findSection receives it; the writer
					// always emits 11015 just before 11016.
					case 11015: int ii = ms.ReadInt();
											if(ii>0) {
												path = new string[ii];
												for(int jj=0; jj<ii; jj++) {
													path[jj] = ms.ReadString();
												}
											} else
												path = null;
											break;
					case 11016:	name						= ms.ReadString();
											a.setContour(findSection(path, name), path);
											break;
					case 11017: a.Color					= ms.ReadInt();		break;
					case 11018: a.Flexible			= ms.ReadBoolean(); break;

					// Reading stops at the first accessory that fails or whose material did not
					// resolve, and jumps to the closing tag. The rest of the record, including
					// 11020, is then skipped.
					case 11019: ii = ms.ReadInt();
											if(ii != 0)
												for(int jj=0; jj<ii; jj++) {
													AccMaterialProp ap = readAccMaterialProp(ms);
													if(ap==null ||ap.material==null) {
														ms.SetPosition(start + len - 4);
														break;
													}
													a.addAccessoryMat(ap);
												}
											break;

					// Same handling for operations: a failed entry or one without an operation
					// jumps to the closing tag.
					case 11020: ii = ms.ReadInt();
											if(ii != 0)
												for(int jj=0; jj<ii; jj++) {
													AccOperationProp op = readAccOperationProp(ms);
													if(op==null ||op.operation==null) {
														ms.SetPosition(start + len - 4);
														break;
													}
													a.addOperation(op);
												}
											break;

					default: ms.SetPosition(start + len - 4); break;
				}
			// Assortments whose section contour could not be found are dropped; readTree then adds
			// no node for them.
			if(a.SectionContour == null)
				return null;
			return a;
		}

		private static Assortment readAssortment() {
			return readAssortment(_ms);
		}
		
		//CurrencyProp
		public static void writeData(CurrencyProp cp, IDataStream ms) {
			// CurrencyProp record 4000: name, usedCount, indication, main flag, exchange and
			// hundredth.
			ms.WriteInt(4000);
			SimpleData.writeSimpleData(ms, 4001, cp.Name);
			SimpleData.writeSimpleData(ms, 4002, cp.usedCount);
			SimpleData.writeSimpleData(ms, 4003, cp.indication);
			SimpleData.writeSimpleData(ms, 4004, cp.main);
			SimpleData.writeSimpleData(ms, 4005, cp.exchange);
			SimpleData.writeSimpleData(ms, 4006, cp.hundredth);
      ms.WriteInt(-4000);
		}

		public static void writeData(CurrencyProp cp, File file) {
			file.WriteInt(4000);
			SimpleData.writeSimpleData(file, 4001, cp.Name);
			SimpleData.writeSimpleData(file, 4002, cp.usedCount);
			SimpleData.writeSimpleData(file, 4003, cp.indication);
			SimpleData.writeSimpleData(file, 4004, cp.main);
			SimpleData.writeSimpleData(file, 4005, cp.exchange);
			SimpleData.writeSimpleData(file, 4006, cp.hundredth);
			file.WriteInt(-4000);
		}

		private static void writeData(CurrencyProp cp) {
			writeData(cp, _ms);
		}

		/// <summary>
		/// Any unknown field tag returns null, which fails readCurrencyList.
		/// </summary>
		public static CurrencyProp readCurrencyProp(IDataStream ms) {
			if(ms.ReadInt()!=4000) return null;
			CurrencyProp cp = new CurrencyProp();
			int i;

			while((i=ms.ReadInt()) != -4000)
				switch(i) {
					case 4001: cp.Name				= ms.ReadString();	break;
					case 4002: cp.usedCount		= ms.ReadInt();		break;
					case 4003: cp.indication	= ms.ReadString();	break;
					case 4004: cp.main				= ms.ReadBoolean();	break;
					case 4005: cp.exchange		= ms.ReadDouble();	break;
					case 4006: cp.hundredth		= ms.ReadString();	break;
					default: return null;
				}
			return cp;
		}

		private static CurrencyProp readCurrencyProp() {
			return readCurrencyProp(_ms);
		}

		//MaterialProp
		public static void writeData(MaterialProp mp, IDataStream ms, int type) {
			// MaterialProp record 5000. With type -1 the material's own _type is stored; otherwise
			// the subtree's type passed by writeTree overrides it.
			ms.WriteInt(5000);

			SimpleData.writeSimpleData(ms, 5001, mp.Name);
			SimpleData.writeSimpleData(ms, 5002, mp.usedCount);
			if(type == -1)
				SimpleData.writeSimpleData(ms, 5003, mp._type);
			else
				SimpleData.writeSimpleData(ms, 5003, type);
			SimpleData.writeSimpleData(ms, 5004, mp.code);
			if(mp.producer!=null && mp.producer.Name!=null)
				SimpleData.writeSimpleData(ms, 5005, mp.producer.Name);

			SimpleData.writeSimpleData(ms, 5006, mp.price);
			if(mp.currency!=null && mp.currency.Name!=null)
				SimpleData.writeSimpleData(ms, 5007, mp.currency.Name);
			SimpleData.writeSimpleData(ms, 5008, mp.measure);

			SimpleData.writeSimpleData(ms, 5009, mp._a);
			SimpleData.writeSimpleData(ms, 5010, mp._b);
			SimpleData.writeSimpleData(ms, 5011, mp._t);
			
			SimpleData.writeSimpleData(ms, 5012, mp.texture_enabled);

			SimpleData.writeSimpleData(ms, 5013, mp.comments);
			if(mp.face!=null && mp.face.Name!=null)
				SimpleData.writeSimpleData(ms, 5015, mp.face.Name);
			if(mp.back!=null && mp.back.Name!=null)
				SimpleData.writeSimpleData(ms, 5016, mp.back.Name);
			if(mp.edge!=null && mp.edge.Name!=null)
				SimpleData.writeSimpleData(ms, 5017, mp.edge.Name);
			
			// Operations are written as a count followed by 8000 records; a null or empty list
			// writes 0.
			if(mp.operation != null && mp.operation.Count > 0) {
				int ii = mp.operation.Count;
				SimpleData.writeSimpleData(ms, 5018, ii);
				for(int i=0; i<ii; i++)
					writeData(mp.operation[i], ms);
			} else
				SimpleData.writeSimpleData(ms, 5018, 0);

			// Accessory entries without a material are removed from mp.accessoryMat itself before
			// counting, so saving changes the object. Iterating backwards keeps the removals from
			// skipping entries.
			if(mp.accessoryMat!=null && mp.accessoryMat.Count > 0) {
				int ii = mp.accessoryMat.Count;

				for(int i=ii-1; i>=0; i--) {
					AccMaterialProp ap = mp.accessoryMat[i];
					if(ap.material==null) {
						mp.accessoryMat.Remove( ap );
					}
				}
				ii = mp.accessoryMat.Count;

				if(ii==0)
				  SimpleData.writeSimpleData(ms, 5019, 0);
				else {
				  SimpleData.writeSimpleData(ms, 5019, ii);
				  for(int i=0; i<ii; i++)
					  writeData(mp.accessoryMat[i], ms);
				}
			} else
				SimpleData.writeSimpleData(ms, 5019, 0);

			SimpleData.writeSimpleData(ms, 5020, mp.density);
			SimpleData.writeSimpleData(ms, 5021, mp.overdraft_koef);

			// The scrap count is always written as 0; readMaterialProp still skips scrap records
			// when the count is larger.
			SimpleData.writeSimpleData(ms, 5022, 0);
			ms.WriteInt(-5000);
		}

		private static void writeData(MaterialProp mp) {
			writeData(mp, _ms, -1);
		}

		/// <summary>
		/// A type other than -1 overrides the stored 5003 value, so each material takes the type of
		/// the subtree it is read into. Any unknown field tag returns null, which makes readTree
		/// fail the whole file.
		/// </summary>
		private static MaterialProp readMaterialProp(IDataStream ms, int type) {
			if(ms.ReadInt() != 5000) return null;
			MaterialProp mp = new MaterialProp();
			mp.producer = _producerList.getItem(0);
			int i;
			while((i=ms.ReadInt()) != -5000)
				switch(i) {
					case 5001: mp.Name		= ms.ReadString();	break;
					case 5002: mp.usedCount	= ms.ReadInt();
						break;
					case 5003: mp._type			= ms.ReadInt();
										if(type != -1) mp._type = type;
										break;
					case 5004: mp.code			= ms.ReadString();	break;
					// An unknown producer name falls back to the first producer in the list.
					case 5005:
						string name		= ms.ReadString();
						mp.producer = _producerList.findObject(name);
						if(mp.producer == null)
							mp.producer = _producerList.getItem(0);
						break;
					case 5006: mp.price			= ms.ReadDouble();	break;
					case 5007:
						name		= ms.ReadString();
						mp.currency = (CurrencyProp)_currencyList.findObject(name);
						break;
					case 5008: mp.measure		= ms.ReadInt();
						break;
					case 5009: mp._a			= ms.ReadDouble();	break;
					case 5010: mp._b			= ms.ReadDouble();	break;
					case 5011: mp._t			= ms.ReadDouble();	break;
					case 5012: mp.texture_enabled= ms.ReadBoolean();break;
					case 5013: mp.comments	= ms.ReadString();	break;


					// Tag 5014 carries one int, which is read and discarded.
					case 5014:
						ms.ReadInt();
						break;
					case 5015:	name							= ms.ReadString();
											mp.face					= (VisualProp)_visualPropList.findObject(name);		break;
					case 5016:	name							= ms.ReadString();
											mp.back					= (VisualProp)_visualPropList.findObject(name);		break;
					case 5017:	name							= ms.ReadString();
											mp.edge					= (VisualProp)_visualPropList.findObject(name);		break;

					// A count of 0 sets operation to null; otherwise operations are appended to
					// the existing list. A malformed entry fails the material, while one whose
					// operation index did not resolve is just dropped.
					case 5018: int ii=ms.ReadInt();
						if(ii == 0)
							mp.operation = null;
						else
							for(int j=0; j< ii; j++) {
								AccOperationProp op = readAccOperationProp(ms);
								if(op==null) return null;
								if(op.operation != null)
									mp.operation.Add( op );
							}
						break;

					// Accessories are appended even when their material did not resolve. The
					// writer removes such entries the next time this material is saved.
					case 5019: ii=ms.ReadInt();
						if(ii == 0)
							mp.accessoryMat = null;
						else
							for(int j=0; j< ii; j++) {
								AccMaterialProp ap = readAccMaterialProp(ms);
								if(ap == null) return null;
								mp.accessoryMat.Add( ap );
							}
						break;

					case 5020: mp.density				= ms.ReadDouble();	break;
					case 5021: mp.overdraft_koef= ms.ReadDouble();	break;
					// Scrap records are read only to move past them; nothing from them is kept.
					case 5022: ii = ms.ReadInt();
										for(int j=0; j< ii; j++)
											readScrap(ms);
										break;
										
					default: return null;
				}
			return mp;
		}

		private static MaterialProp readMaterialProp() {
			return readMaterialProp(_ms, -1);
		}

		//OperationProp
		public static void writeData(OperationProp op, IDataStream ms) {
			// OperationProp record 6000: name, usedCount, measure, price, optional currency name,
			// comments and code.
			ms.WriteInt(6000);
			SimpleData.writeSimpleData(ms, 6001, op.Name);
			SimpleData.writeSimpleData(ms, 6002, op.usedCount);
			SimpleData.writeSimpleData(ms, 6003, op.measure);
			SimpleData.writeSimpleData(ms, 6004, op.price);
			if(op.currency!=null && op.currency.Name!=null)
				SimpleData.writeSimpleData(ms, 6005, op.currency.Name);

			SimpleData.writeSimpleData(ms, 6006, op.comments);
			SimpleData.writeSimpleData(ms, 6007, op.code);
			ms.WriteInt(-6000);
		}

		public static void writeData(OperationProp op, File file) {
			file.WriteInt(6000);
			SimpleData.writeSimpleData(file, 6001, op.Name);
			SimpleData.writeSimpleData(file, 6002, op.usedCount);
			SimpleData.writeSimpleData(file, 6003, op.measure);
			SimpleData.writeSimpleData(file, 6004, op.price);
			if(op.currency!=null && op.currency.Name!=null)
				SimpleData.writeSimpleData(file, 6005, op.currency.Name);

			SimpleData.writeSimpleData(file, 6006, op.comments);
			SimpleData.writeSimpleData(file, 6007, op.code);
			file.WriteInt(-6000);
		}

		private static void writeData(OperationProp op) {
			writeData(op, _ms);
		}

		/// <summary>
		/// Currency defaults to the first currency item and is replaced by name when 6005 is
		/// present; any unknown tag returns null.
		/// </summary>
		public static OperationProp readOperationProp(IDataStream ms) {
			if(ms.ReadInt() != 6000) return null;
			OperationProp op = new OperationProp();
			op.currency = (CurrencyProp)_currencyList.getItem(0);
			int i;
			while((i=ms.ReadInt()) != -6000)
				switch(i) {
					case 6001: op.Name		= ms.ReadString();			break;
					case 6002: op.usedCount	= ms.ReadInt();
						break;
					case 6003: op.measure	= ms.ReadInt();				break;
					case 6004: op.price		= ms.ReadDouble();			break;
					case 6005: 
						string name		= ms.ReadString();
						op.currency = (CurrencyProp)_currencyList.findObject(name);
						break;
					case 6006: op.comments	= ms.ReadString();			break;
					case 6007: op.code		= ms.ReadString();			break;
					default: return null;
				}
			return op;
		}

		private static OperationProp readOperationProp() {
			return readOperationProp(_ms);
		}

		//AccMaterialProp
		public static void writeData(AccMaterialProp ap, IDataStream ms) {
			// The path is a count plus raw strings, as in writeStringArray. ap.material must be
			// non-null because its name is written; MaterialProp's writer removes entries without
			// one before calling.
			ms.WriteInt(7000);
			if(ap.path == null || ap.path.Length==0) {
				SimpleData.writeSimpleData(ms, 7001, 0);
			}else {
				SimpleData.writeSimpleData(ms, 7001, ap.path.Length);
				for(int i=0; i<ap.path.Length; i++) {
					ms.WriteString(ap.path[i]);
				}
			}
			SimpleData.writeSimpleData(ms, 7002, ap.material.Name);
			SimpleData.writeSimpleData(ms, 7003, ap.normValue);
			ms.WriteInt(-7000);
		}

		public static void writeData(AccMaterialProp ap, File file) {
			file.WriteInt(7000);
			if(ap.path == null || ap.path.Length==0) {
				SimpleData.writeSimpleData(file, 7001, 0);
			}else {
				SimpleData.writeSimpleData(file, 7001, ap.path.Length);
				for(int i=0; i<ap.path.Length; i++) {
					file.WriteString(ap.path[i]);
				}
			}
			SimpleData.writeSimpleData(file, 7002, ap.material.Name);
			SimpleData.writeSimpleData(file, 7003, ap.normValue);
			file.WriteInt(-7000);
		}

		/// <summary>
		/// The material is looked up in _accMaterialTree by name only, or by name and path. With a
		/// path, the root's name is put in front. For example, stored {"Boards","Oak"} becomes
		/// {rootName,"Boards","Oak"}, and slot 0 stays null when the root has no Data. If nothing
		/// is found, material stays null.
		/// </summary>
		public static AccMaterialProp readAccMaterialProp(IDataStream ms) {
			if(ms.ReadInt() != 7000) return null;
			AccMaterialProp ap = new AccMaterialProp();
			string[] path;

			int i;
			while((i=ms.ReadInt()) != -7000)
				switch(i) {
					// With a count of 0 setPath is not called, so the path stays as a new
					// AccMaterialProp has it.
					case 7001: int ii;
											ii = ms.ReadInt();
											if(ii>0) {
												path = new string[ii];
												for(int jj=0; jj<ii; jj++) {
													path[jj] = ms.ReadString();
												}
												ap.setPath(path);
											}
											break;
					case 7002: string name;
											name=ms.ReadString();
											if(ap.path == null || ap.path.Length==0) {
												ap.material = null;
												// Nothing is found until _accMaterialTree is set.
												// readMaterialData sets it after reading the
												// accessory subtree.
												MatTreeNode readyMatTreeNode = _accMaterialTree == null ? null : _accMaterialTree.find(name);
												if(readyMatTreeNode != null) ap.material = (MaterialProp)readyMatTreeNode.Data;
											}else {
												string[] prtpath = new string[ap.path.Length + 1];
												for(int j = 1; j < ap.path.Length + 1; j++)
													prtpath[j] = ap.path[j - 1];
												// в member _accMaterialTree, может не быть данных
                        if(_accMaterialTree != null && _accMaterialTree.Data != null)
												  prtpath[0] =  _accMaterialTree.Data.Name;
												ap.material = null;
												MatTreeNode readyMatTreeNode = _accMaterialTree == null ? null : _accMaterialTree.find(name, prtpath);
												if(readyMatTreeNode != null) ap.material = (MaterialProp)readyMatTreeNode.Data;
											}
											break;
					case 7003: ap.normValue=ms.ReadDouble();		break;
					default: return null;
				}
			return ap;
		}

		//AccOperationProp
		public static void writeData(AccOperationProp ap, IDataStream ms) {
			// The operation is stored as its index in _operationList, not by name. The list must
			// have the same order when reading, or the entry points at a different operation.
			ms.WriteInt(8000);
			SimpleData.writeSimpleData(ms, 8001, _operationList.getIndex(ap.operation));
			SimpleData.writeSimpleData(ms, 8002, ap.normValue);
			ms.WriteInt(-8000);
		}

		public static void writeData(AccOperationProp ap, File file) {
			file.WriteInt(8000);
			SimpleData.writeSimpleData(file, 8001, _operationList.getIndex(ap.operation));
			SimpleData.writeSimpleData(file, 8002, ap.normValue);
			file.WriteInt(-8000);
		}

		/// <summary>
		/// The stored index is passed straight to _operationList.getItem; any unknown field tag
		/// returns null.
		/// </summary>
		public static AccOperationProp readAccOperationProp(IDataStream ms) {
			if(ms.ReadInt() != 8000) return null;
			AccOperationProp ap = new AccOperationProp();
			int i;
			while((i=ms.ReadInt()) != -8000)
				switch(i) {
					case 8001: ap.operation	= (OperationProp)_operationList.getItem(ms.ReadInt());	break;
					case 8002: ap.normValue	= ms.ReadDouble();	break;
					default: return null;
				}
			return ap;
		}

		//ScrapProp
		public static void readScrap(IDataStream ms) {
			// Reads a scrap record only to skip it. A wrong start tag or unknown field returns
			// early, leaving the stream at that point.
			if(ms.ReadInt() != 9000) return;
			double d;
			int i;
			while((i=ms.ReadInt()) != -9000)
				switch(i) {
				case 9001: d = ms.ReadDouble(); break;
				case 9002: d = ms.ReadDouble(); break;
				case 9003: d = ms.ReadInt(); break;
				default: return;
			}
			return;
		}
		#endregion

		/// <summary>
		/// Writes the children of tree depth first. Each child gets a marker, its record, then its
		/// own child list, and every list ends with NO_NODES. For example, children A (with child
		/// A1) and B give: A, A1, NO_NODES, NO_NODES, B, NO_NODES, NO_NODES. A node without
		/// children writes only NO_NODES.
		/// </summary>
		public static void writeTree(MatTreeNode tree, IDataStream ms, int matType) {
			if(tree.FirstNode == null) {
				ms.WriteInt(NO_NODES);
				return;
			}
			for(MatTreeNode mtn = tree.FirstNode; mtn!=null; mtn = mtn.NextNode) {
				ListObject lo = mtn.Data;
				if(lo is MaterialProp) {
					ms.WriteInt(MAT_NODE);
					writeData((MaterialProp)lo, ms, matType);
				}
				else if(lo is Assortment) {
					ms.WriteInt(ASS_NODE);
					writeData((Assortment)lo, ms);
				}
				else if(lo is FavouriteProp) {
					ms.WriteInt(FAV_NODE); //в избранное можно вставлять кроме прочего и материал - он типа другой и читается отдельно
					writeData((FavouriteProp)lo, ms);
				}
				else {
					// LO__NODE covers any ListObject that is not a material, assortment or
					// favourite.
					ms.WriteInt(LO__NODE);
					writeData(lo, ms);
				}
				writeTree(mtn, ms, matType);
			}
			ms.WriteInt(NO_NODES);
		}

		/// <summary>
		/// File overload with the same marker-and-recursion layout as the IDataStream version.
		/// </summary>
		public static void writeTree(MatTreeNode tree, File file, int matType) {
			if(tree.FirstNode == null) {
				file.WriteInt(NO_NODES);
				return;
			}
			for(MatTreeNode mtn = tree.FirstNode; mtn!=null; mtn = mtn.NextNode) {
				ListObject lo = mtn.Data;
				if(lo is MaterialProp) {
					file.WriteInt(MAT_NODE);
					writeData((MaterialProp)lo, file, matType);
				}
				else if(lo is Assortment) {
					file.WriteInt(ASS_NODE);
					writeData((Assortment)lo, file);
				}
				else if(lo is FavouriteProp) {
					file.WriteInt(FAV_NODE); //в избранное можно вставлять кроме прочего и материал - он типа другой и читается отдельно
					writeData((FavouriteProp)lo, file);
				}
				else {
					file.WriteInt(LO__NODE);
					writeData(lo, file);
				}
				writeTree(mtn, file, matType);
			}
			file.WriteInt(NO_NODES);
		}

		private static void writeTree(MatTreeNode tree, int matType) {
			writeTree(tree, _ms, matType);
		}

		/// <summary>
		/// Mirrors writeTree: it reads markers until NO_NODES, and after each record a recursive
		/// call reads that node's child list. At the end of the stream it returns true at once, so
		/// trailing subtrees missing from older files read as empty. A failed list or material
		/// record, or an unknown marker, returns false.
		/// </summary>
		public static bool readTree(MatTreeNode tree, IDataStream ms, int matType) {
			if(ms.GetPosition() == ms.GetLength())
				return true;
			int i;
			ListObject lo;
			MatTreeNode mtn = null;
			while((i=ms.ReadInt()) != NO_NODES) {
				switch(i) {
					case LO__NODE: if((lo=readListObject(ms)) == null) return false;
						break;
					case MAT_NODE: if((lo=readMaterialProp(ms, matType)) == null) return false;
						break;
					// readAssortment and readFavouriteObject may return null; then no node is
					// added, but the child list that follows is still consumed by the recursive
					// call.
					case ASS_NODE: lo=readAssortment(ms);
						break;
					case FAV_NODE: lo=readFavouriteObject(ms);
						break;
					default: return false;
				}
				if(lo != null) {
					mtn = new MatTreeNode(lo);
					tree.addNode(mtn);
				}

				if(!readTree(mtn, ms, matType)) return false;
			}
			return true;
		}

		private static bool readTree(MatTreeNode tree, int matType) {
			return readTree(tree, _ms, matType);
		}

		/// <summary>
		/// Writes the seven subtrees to MatData in a fixed order, which readMaterialData reads back
		/// in the same order. SALON is written separately to MatSData. Any exception, including the
		/// lock refusal thrown by writeToFile, returns false.
		/// </summary>
		public static bool writeMaterialTree(string path, MatTreeNode treeMat) {
			try{
				if(_ms == null) {
					_ms	= new MemoryStream();
				} else {
					_ms.SetLength(0);
				}
				writeTree(treeMat.getNode(MatTreeNode.ACCESSORY_MATERIAL),	MatTreeNode.ACCESSORY_MATERIAL);
				writeTree(treeMat.getNode(MatTreeNode.MATERIAL),		MatTreeNode.MATERIAL);
				writeTree(treeMat.getNode(MatTreeNode.PANEL),				MatTreeNode.PANEL);
				writeTree(treeMat.getNode(MatTreeNode.STONEWORK),		MatTreeNode.STONEWORK);
				writeTree(treeMat.getNode(MatTreeNode.MILK),				MatTreeNode.MILK);
				writeTree(treeMat.getNode(MatTreeNode.GLASS),				MatTreeNode.GLASS);
				writeTree(treeMat.getNode(MatTreeNode.MIRROR),			MatTreeNode.MIRROR);

				writeToFile( path, TREEFILENAME, _ms	);

				_ms.SetLength(0);
				writeTree(treeMat.getNode(MatTreeNode.SALON),				MatTreeNode.SALON);
				writeToFile( path, SALONFILENAME, _ms	);

				_ms.SetLength(0);
			}catch(Exception ){return false;}
			return true;
		}

		/// <summary>
		/// Sets the producer list and makes sure the shared buffer exists before writing only the
		/// producer file.
		/// </summary>
		public static bool writeProducer(string path, ListMat producerList) {
			_producerList = producerList;
			if(_ms == null)
				_ms	= new MemoryStream();
			return writeProducerList(path);
		}
		/// <summary>
		/// readProducerList appends with addItem rather than replacing, so the list passed in
		/// should not already hold the items.
		/// </summary>
		public static bool readProducer(string path, ListMat producerList) {
			_producerList = producerList;
			if(_ms == null)
				_ms	= new MemoryStream();
			return readProducerList(path, false);
		}

		public static bool writeCurrency(string path, ListMat currencyList) {
			_currencyList = currencyList;
			if(_ms == null)
				_ms	= new MemoryStream();
			return writeCurrencyList(path);
		}
		public static bool readCurrency(string path, ListMat currencyList) {
			_currencyList = currencyList;
			if(_ms == null)
				_ms	= new MemoryStream();
			if(!readCurrencyList( path, false))
				return false;
			return true;
		}
		/// <summary>
		/// The currency list is set but only the operation file is written here.
		/// </summary>
		public static bool writeOperation(string path, ListMat currencyList, ListMat operationList) {
			_currencyList = currencyList;
			_operationList = operationList;
			if(_ms == null)
				_ms	= new MemoryStream();
			return writeOperationList(path);
		}
		/// <summary>
		/// Currencies are read first because operation records resolve their currency by name.
		/// </summary>
		public static bool readOperation(string path, ListMat currencyList, ListMat operationList) {
			_currencyList = currencyList;
			_operationList = operationList;
			if(_ms == null)
				_ms	= new MemoryStream();
			if(!readCurrencyList( path, false))
				return false;
			if(!readOperationList(path, false))
				return false;
			return true;
		}

		private static void writeToFile(string path, string fileName, MemoryStream stream) {
			// Favourites are written without the lock. Every other file is written only when a
			// lock object exists and allows writing; without a lock object the call does nothing, and
			// a lock that forbids writing throws.
			if(fileName==FAVOURITENAME || lock_Renamed!=null && lock_Renamed.canWrite()) {

				// The full content goes to the .tmp file first, so the .dat is replaced only once
				// the new bytes are on disk. The path is concatenated directly, so it must end
				// with a directory separator.
				string tmpFileName = path+fileName+EXT_TMP;
				string realFileName = path+fileName+EXT_DAT;

				// CreateDirectory does nothing if the directory already exists.
				Directory.CreateDirectory( path );
				File file = File.Create(tmpFileName);
				_ms.Position = 0;
				file.WriteBytes( _ms.ReadBytes( (int)_ms.Length) );
				file.Close();

				if(m_createBak) {
					if(System.IO.File.Exists( realFileName)) {
						string backupFileName = path+fileName+EXT_BAK;
						if(System.IO.File.Exists(backupFileName))
							System.IO.File.Delete(backupFileName);
						System.IO.File.Move(realFileName, backupFileName);

					}
				}

				// File.Delete does not throw when the file is missing, so a first save, or one
				// after the backup move, still succeeds.
				System.IO.File.Delete( realFileName );
				System.IO.File.Move(tmpFileName, realFileName);
			} else if(lock_Renamed!=null) {
				throw new System.InvalidOperationException("Запись материалов запрещена блокировкой банка: " + fileName);
			}
		}

		/// <summary>
		/// Sets all reference lists, then writes textures, producers, currencies, visual props and
		/// operations in that order. The first list that fails returns false before the trees are
		/// written.
		/// </summary>
		public static bool writeMaterialData(string path, ListMat visualPropList, ListMat textureList, ListMat producerList,
		  ListMat currencyList, ListMat operationList, MatTreeNode materialTree) {

			_visualPropList = visualPropList;
			_textureList = textureList;
			_producerList = producerList;
			_currencyList = currencyList;
			_operationList = operationList;

			try{
				if(_ms == null) {
					_ms	= new MemoryStream();
				} else {
					_ms.SetLength(0);
				}
				if(!writeTextureList( path	))	return false;
				if(!writeProducerList(path))	return false;
				if(!writeCurrencyList(path))	return false;
				if(!writeVisualPropList(path))return false;
				if(!writeOperationList(path))	return false;
				writeMaterialTree(path, materialTree);
			}catch(Exception){return false;}
			return true;
		}

		/// <summary>
		/// Texture file: header 10000, item count, then each texture as a plain ListObject record.
		/// </summary>
		private static bool writeTextureList(string path) {
			try{
				_ms.SetLength(0);

				int i,ii = _textureList.ItemsCount;
				_ms.WriteInt(10000);
				_ms.WriteInt(ii);

				for(i=0; i<ii; i++) {
					writeData((ListObject)_textureList.getItem(i));
				}

				writeToFile( path, TEXTURENAME, _ms	);
			}catch(Exception){return false;}
			return true;
		}

		/// <summary>
		/// Loads the whole file into _ms and replaces the list contents with setArray. A missing
		/// file throws and is caught: the error is traced and false is returned, with no message
		/// box.
		/// </summary>
		private static bool readTextureList(string path, bool addQuickFindInfo) {
			File file=null;
			try{
				_ms.SetLength(0);
				file = new File( path + TEXTURENAME+EXT_DAT, File.SF_RDONLY, File.SH_READ, File.SM_USER);
				_ms.WriteBytes( file.ReadBytes( (int)file.Length) );
				file.Close();
				
				_ms.Position = 0;
				if(_ms.ReadInt()!=10000)	return false;

				int i,ii;
				ii=_ms.ReadInt();
				ListObject[] objects = new ListObject[ii];
				for(i=0; i<ii; i++) {
					objects[i] = (ListObject)readListObject();
					if(objects[i] == null) return false;
				}
				_textureList.setArray( objects );
			}catch(Exception ex){
				if(file != null)
					file.Close();
				baseDir.traceErrorMessage(ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Producer file: header 20000, item count, then ListObject records.
		/// </summary>
		private static bool writeProducerList(string path) {
			try{
				_ms.SetLength(0);

				int i,ii = _producerList.ItemsCount;
				_ms.WriteInt(20000);
				_ms.WriteInt(ii);

				for(i=0; i<ii; i++) {
					writeData((ListObject)_producerList.getItem(i));
				}

				writeToFile( path, PRODUCERNAME, _ms	);
			}catch(Exception){return false;}
			return true;
		}

		/// <summary>
		/// A missing file shows a message box and returns false; read items are added to the list
		/// one at a time.
		/// </summary>
		private static bool readProducerList(string path, bool addQuickFindInfo) {
			File file= null;
			try{
				_ms.SetLength(0);
				string fName = path+PRODUCERNAME+EXT_DAT;
				if(!System.IO.File.Exists(fName))
				{
					System.Windows.Forms.MessageBox.Show( foStrings.ID_FILE_ERROR_READ+"  "+foStrings.ERR_FNF+fName, foStrings.ID_ERR_CAP);
					return false;
				}
				file = new File( fName, File.SF_RDONLY, File.SH_READ, File.SM_USER);
				_ms.WriteBytes( file.ReadBytes( (int)file.Length) );
				file.Close();
				
				_ms.Position = 0;
				if(_ms.ReadInt()!=20000)	return false;

				int j, i;
				i=_ms.ReadInt();
				for(j=0; j<i; j++) {
					ListObject lo = (ListObject)readListObject();
					if(lo == null) return false;
					_producerList.addItem( lo );
				}
			}catch(Exception){
				if(file != null)
					file.Close();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Currency file: header 30000, count, then CurrencyProp records.
		/// </summary>
		private static bool writeCurrencyList(string path) {
			try{
				_ms.SetLength(0);

				int i,ii = _currencyList.ItemsCount;
				_ms.WriteInt(30000);
				_ms.WriteInt(ii);

				
				for(i=0; i<ii; i++) {
					writeData((CurrencyProp) _currencyList.getItem(i));
				}

				writeToFile( path, CURRENCYNAME, _ms	);
			}catch(Exception){return false;}
			return true;
		}

		/// <summary>
		/// Same flow as readProducerList, with CurrencyProp records appended to the currency list.
		/// </summary>
		private static bool readCurrencyList(string path, bool addQuickFindInfo) {
			File file= null;
			try{
				_ms.SetLength(0);
				string fName = path+CURRENCYNAME+EXT_DAT;
				if(!System.IO.File.Exists(fName))
				{
					System.Windows.Forms.MessageBox.Show( foStrings.ID_FILE_ERROR_READ+"  "+foStrings.ERR_FNF+fName, foStrings.ID_ERR_CAP);
					return false;
				}
				file = new File( fName, File.SF_RDONLY, File.SH_READ, File.SM_USER);
				_ms.WriteBytes( file.ReadBytes( (int)file.Length) );
				file.Close();
				
				_ms.Position = 0;
				if(_ms.ReadInt()!=30000)	return false;

				int j, i;
				i=_ms.ReadInt();
				for(j=0; j<i; j++) {
					ListObject lo = (ListObject)readCurrencyProp();
					if(lo == null) return false;
					_currencyList.addItem( lo );
				}
			}catch(Exception){
				if(file != null)
					file.Close();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Visual property file: header 40000, count, then VisualProp records.
		/// </summary>
		private static bool writeVisualPropList(string path) {
			try{
				_ms.SetLength(0);
				int i,ii = _visualPropList.ItemsCount;
				_ms.WriteInt( 40000 );
				_ms.WriteInt(ii);
				for (i = 0; i < ii; i++) {
					writeData((VisualProp) _visualPropList.getItem(i));
				}
				writeToFile( path, VISUALPROPNAME, _ms	);
			}catch(Exception ){return false;}
			return true;
		}

		/// <summary>
		/// The file name is the same as VISUALPROPNAME. The list is replaced with setArray, and one
		/// unreadable record fails the whole file.
		/// </summary>
		private static bool readVisualPropList(string path, bool addQuickFindInfo) {
			File file = null;
			try{
				_ms.SetLength(0);
				string fName = path+"visual"+EXT_DAT;
				if(!System.IO.File.Exists(fName))
				{
					System.Windows.Forms.MessageBox.Show( foStrings.ID_FILE_ERROR_READ+"  "+foStrings.ERR_FNF+fName, foStrings.ID_ERR_CAP);
					return false;
				}
				file = new File(fName, File.SF_RDONLY, File.SH_READ, File.SM_USER);
				_ms.WriteBytes(file.ReadBytes((int)file.Length));
				file.Close();
				
				_ms.Position = 0;
				if(_ms.ReadInt()!=40000)	return false;

				int i,ii;
				ii=_ms.ReadInt();
				ListObject[] objects = new ListObject[ii];
				for(i=0; i<ii; i++) {
					objects[i] = readVisualProp();
					if(objects[i] == null) return false;
				}
				_visualPropList.setArray( objects );
			}catch(Exception){
				if(file != null) file.Close();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Operation file: header 50000, count, then OperationProp records.
		/// </summary>
		private static bool writeOperationList(string path) {
			try{
				_ms.SetLength(0);

				int i,ii = _operationList.ItemsCount;
				_ms.WriteInt(50000);
				_ms.WriteInt(ii);

				for(i=0; i<ii; i++) {
					writeData((OperationProp) _operationList.getItem(i));
				}

				writeToFile( path, OPERATIONNAME, _ms);
			}catch(Exception){return false;}
			return true;
		}

		/// <summary>
		/// Same flow as readProducerList; each record's currency is resolved against the already
		/// loaded currency list.
		/// </summary>
		private static bool readOperationList(string path, bool addQuickFindInfo) {
			File file= null;
			try{
				_ms.SetLength(0);
				string fName = path+OPERATIONNAME+EXT_DAT;
				if(!System.IO.File.Exists(fName))
				{
					System.Windows.Forms.MessageBox.Show( foStrings.ID_FILE_ERROR_READ+"  "+foStrings.ERR_FNF+fName, foStrings.ID_ERR_CAP);
					return false;
				}
				file = new File( fName, File.SF_RDONLY, File.SH_READ, File.SM_USER);
				_ms.WriteBytes( file.ReadBytes( (int)file.Length) );
				file.Close();
				
				_ms.Position = 0;
		
				if(_ms.ReadInt()!=50000)
					return false;

				int j, i;
				i=_ms.ReadInt();
				for(j=0; j<i; j++) {
					ListObject lo = (ListObject)readOperationProp();
					if(lo == null) return false;
					_operationList.addItem( lo );
				}
			}catch(Exception){
				if(file != null)
					file.Close();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads every subtree, including MILK, GLASS, MIRROR and SALON.
		/// </summary>
		public static bool readMaterialData(string path, ListMat visualPropList, ListMat textureList, ListMat producerList,
		  ListMat currencyList, ListMat operationList, MatTreeNode materialTree) {
			return readMaterialData(path, visualPropList, textureList, producerList, currencyList, operationList, materialTree, false);
		}


		/// <summary>
		/// Loads the lists in dependency order, then the MatData trees. With onlyBoardData it stops
		/// after the accessory, material, panel and stonework subtrees. Each file variable is set
		/// to null after closing, so the finally block only closes a file left open by an
		/// exception.
		/// </summary>
		public static bool readMaterialData(string path, ListMat visualPropList, ListMat textureList, ListMat producerList,
		  ListMat currencyList, ListMat operationList, MatTreeNode materialTree, bool onlyBoardData) {
			_visualPropList = visualPropList;
			_textureList = textureList;
			_producerList = producerList;
			_currencyList = currencyList;
			_operationList = operationList;
      File file = null;
			try{
				if(_ms == null) {
					_ms	= new MemoryStream();
				}
				if(!readTextureList(	path, true))	return false;
				if(!readProducerList(path, true))	return false;
				if(!readCurrencyList(path, true))	return false;
				if(!readVisualPropList(path, true))return false;
				if(!readOperationList(path, true))	return false;

				_ms.SetLength(0);
				string fName = path+"MatData"+EXT_DAT;
				if(!System.IO.File.Exists(fName))
				{
					System.Windows.Forms.MessageBox.Show( foStrings.ID_FILE_ERROR_READ+"  "+foStrings.ERR_FNF+fName, foStrings.ID_ERR_CAP);
					return false;
				}
				file = new File( fName, File.SF_RDONLY, File.SH_READ, File.SM_USER);
				_ms.WriteBytes( file.ReadBytes( (int)file.Length) );
				file.Close();
        file = null;
				_ms.Position = 0;


				// The accessory subtree comes first; _accMaterialTree is set only after it, so
				// later material and assortment records can resolve their accessory references.
				if(!readTree(materialTree.getNode(MatTreeNode.ACCESSORY_MATERIAL), MatTreeNode.ACCESSORY_MATERIAL))	return false;
				_accMaterialTree = materialTree.getNode(MatTreeNode.ACCESSORY_MATERIAL);
				if(!readTree(materialTree.getNode(MatTreeNode.MATERIAL), MatTreeNode.MATERIAL))	return false;
				if(!readTree(materialTree.getNode(MatTreeNode.PANEL), MatTreeNode.PANEL))	return false;
				if(!readTree(materialTree.getNode(MatTreeNode.STONEWORK), MatTreeNode.STONEWORK))	return false;
				if(!onlyBoardData) {
					// The position checks let shorter files load: MILK is read only if bytes
					// remain, and GLASS and MIRROR only together after it.
					if(_ms.Position != _ms.Length &&
							!readTree(materialTree.getNode(MatTreeNode.MILK), MatTreeNode.MILK))			return false;
					if(_ms.Position != _ms.Length) {
						if(!readTree(materialTree.getNode(MatTreeNode.GLASS), MatTreeNode.GLASS))		return false;
						if(!readTree(materialTree.getNode(MatTreeNode.MIRROR), MatTreeNode.MIRROR))	return false;
					}
					// The salon file is optional; when it is missing the SALON subtree is left
					// untouched.
					fName = path+SALONFILENAME+EXT_DAT;
					if(System.IO.File.Exists(fName))
					{
						_ms.SetLength(0);
						file = new File( fName, File.SF_RDONLY, File.SH_READ, File.SM_USER);
						_ms.WriteBytes( file.ReadBytes( (int)file.Length) );
						file.Close();
    				file = null;
						_ms.Position = 0;
						if(!readTree(materialTree.getNode(MatTreeNode.SALON), MatTreeNode.SALON))	return false;
					}
				}

				_ms.SetLength(0);
				// The accessory tree reference is cleared so later reads of single records do not
				// resolve against this tree.
				_accMaterialTree = null;
			}catch(Exception){
				return false;
			} finally {
				if(file != null)
					file.Close();
			}
			return true;
		}

		/// <summary>
		/// Reads the user's favourites file: header BEG_VER, a container count, then
		/// FavTreeContainer records added to list. _ms must already exist, because this method does
		/// not create it.
		/// </summary>
		public static bool readFavouriteData(ListMat list) {
			string fName = baseDir.getExistsUserFile(FAVOURITENAME+EXT_DAT);
			File file = null;
			try{
				_ms.SetLength(0);
				if(!System.IO.File.Exists(fName))
				{
					System.Windows.Forms.MessageBox.Show( foStrings.ID_FILE_ERROR_READ+"  "+foStrings.ERR_FNF+fName, foStrings.ID_ERR_CAP);
					return false;
				}
				file = new File( fName, File.SF_RDONLY, File.SH_READ, File.SM_USER);
				_ms.WriteBytes( file.ReadBytes( (int)file.Length) );
				file.Close();
				
				_ms.Position = 0;
				if(_ms.ReadInt()!=BEG_VER)	return false;

				int j, i;
				i=_ms.ReadInt();
				for(j=0; j<i; j++) {
					ListObject lo = (ListObject)readFavTreeContainer();
					if(lo == null) return false;
					list.addItem( lo, false, true );
				}
			}catch(Exception){
				if(file != null)
					file.Close();
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null list returns true without writing. The file goes to the user data directory, and
		/// writeToFile writes it without checking the lock. Like the reader, this relies on _ms
		/// already existing.
		/// </summary>
		public static bool writeFavouriteData(ListMat list) {
			if(list == null) return true;
			string path = baseDir.getUserDataDir();
			try {
				_ms.SetLength(0);
				int i,ii = list.ItemsCount;
				_ms.WriteInt( BEG_VER );
				_ms.WriteInt(ii);
				for(i=0; i<ii; i++) {
					writeData((FavTreeContainer) list.getItem(i));
				}

				writeToFile( path, FAVOURITENAME, _ms	);
			}catch(Exception ex){
				baseDir.traceErrorMessage(ex);
				return false;
			}
			return true;
		}
	}
}

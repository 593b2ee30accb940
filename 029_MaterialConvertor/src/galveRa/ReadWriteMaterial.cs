/*
 * Loads the material menu from a folder of .dat files into caller-supplied lists and a material
 * tree, and writes some record kinds in the same tagged binary form. Every record opens with a
 * positive tag int, holds tag/value pairs, and closes with the negated tag. Each list file starts
 * with its own header int and a record count. Each file is copied whole into the shared static
 * MemoryStream before parsing. The per-record readers resolve names and indices against the static
 * lists, so the lists must be filled in dependency order: textures, producers, currencies, visual
 * properties, operations, then the tree file, which is the sequence readMaterialData drives.
 */
using System;
using drarebex.util;
using static SupportClass;
using CyteRel.Works.Server.DataObjects;
using MatConst = galveRa.MatConst;
namespace galveRa
{
	/// <summary> Класс предназначен для чтения и записи меню материалы.
	/// 
	/// </summary>
    /// 
    /// <remarks>Версия 0.2.0, 06/03/2003</remarks>
	public class ReadWriteMaterial:MatConst
	{
		private const System.String EXT_TMP = ".tmp";
		private const System.String EXT_BAK = ".bak";
		/// <summary>
		/// Every file name is built as path + base name + EXT_DAT with no separator added, so path
		/// must already end with one: "menu/" with TEXTURENAME gives "menu/texture.dat".
		/// </summary>
		private const System.String EXT_DAT = ".dat";
		
		private const System.String VISUALPROPNAME = "visual";
		private const System.String TEXTURENAME = "texture";
		private const System.String PRODUCERNAME = "producer";
		private const System.String CURRENCYNAME = "currency";
		private const System.String OPERATIONNAME = "work";
		private const System.String FAVOURITENAME = "favourite";
		private const System.String TREEFILENAME = "MatData";
        private const System.String SALONFILENAME = "MatSData";
		
		/// <summary>
		/// Lookup lists that the readers use to turn stored names or indices into shared objects;
		/// readMaterialData and the read* entry points assign them, or callers set them through the
		/// setters first.
		/// </summary>
		private static ListMat visualPropList = null;
		private static ListMat textureList = null;
		private static ListMat producerList = null;
		private static ListMat currencyList = null;
		private static ListMat operationList = null;
		
		/// <summary>
		/// Cleared again on the tree-reading failure paths and after a successful load.
		/// </summary>
		private static MatTreeNode accMaterialTree = null;
		
		
		
		/// <summary>
		/// Shared buffer for every parse; each list or tree read calls SetLength(0) and refills it
		/// from a file, so one load must finish before another starts. The public entry points
		/// create it lazily.
		/// </summary>
		private static MemoryStream ms = null;
		
		/// <summary>
		/// Private constructor: every member is static.
		/// </summary>
		private ReadWriteMaterial()
		{
		}
		
		/// <summary>
		/// The setters let callers prepare the lookup lists before calling the public record
		/// readers directly; for example, readVisualProp needs textureList to resolve texture
		/// names.
		/// </summary>
		public static void  setCurrencyList(ListMat currencyList)
		{
			ReadWriteMaterial.currencyList = currencyList;
		}
		
		public static void  setTextureList(ListMat textureList)
		{
			ReadWriteMaterial.textureList = textureList;
		}
		
		public static void  setProducerList(ListMat producerList)
		{
			ReadWriteMaterial.producerList = producerList;
		}
		
		public static void  setOperationList(ListMat operationList)
		{
			ReadWriteMaterial.operationList = operationList;
		}
		
		public static void  setVisualPropList(ListMat visualPropList)
		{
			ReadWriteMaterial.visualPropList = visualPropList;
		}
		
		public static void  setAccMaterialTree(MatTreeNode accMaterialTree)
		{
			ReadWriteMaterial.accMaterialTree = accMaterialTree;
		}
		
		
		
		/// <summary>
		/// Copies a record built in its own stream into where, first patching the record's total
		/// length as a long at offset 4, right after the opening tag int, so that readers such as
		/// readAssortment can jump to its end. The eight bytes at offset 4 must already be
		/// reserved, because len is taken before the write; a 40-byte record stores 40 and copies
		/// all 40 bytes.
		/// </summary>
		private static void  writeDataStreamWhithLen(IDataStream where, IDataStream what)
		{
			long len = what.GetLength();
			
			what.SetPosition(4);
			what.WriteLong(len);
			
			what.SetPosition(0);
			
			where.WriteBytes(what.ReadBytes((System.Int32) len));
		}
		
		/// <summary>
		/// Writes tag 1000, the name under 1001, usedCount under 1002, then -1000, which is the
		/// layout readListObject expects.
		/// </summary>
		public static void  writeData(ListObject lo, IDataStream ms)
		{
			ms.WriteInt(1000);
			
			SimpleData.writeSimpleData(ms, 1001, lo.Name);
			SimpleData.writeSimpleData(ms, 1002, lo.usedCount);
			
			ms.WriteInt(- 1000);
		}
		
		/// <summary>
		/// Wrappers without a stream argument act on the shared ms buffer.
		/// </summary>
		private static void  writeData(ListObject lo)
		{
			writeData(lo, ms);
		}
		
		/// <summary>
		/// Returns null if the opening tag is not 1000 or if any field tag is unknown; the stream
		/// is left wherever reading stopped, so callers treat null as a failed file.
		/// </summary>
		public static ListObject readListObject(IDataStream ms)
		{
			if (ms.ReadInt() != 1000)
			{
				return null;
			}
			
			ListObject lo = new ListObject();
			
			int type;
			while ((type = ms.ReadInt()) != - 1000)
			{
				switch (type)
				{
					
					case 1001: 
						lo.Name = ms.ReadString();
						break;
					
					case 1002: 
						lo.usedCount = ms.ReadInt();
						break;
					
					default: 
						return null;
					
				}
			}
			
			return lo;
		}
		
		private static ListObject readListObject()
		{
			return readListObject(ms);
		}
		
		/// <summary>
		/// Unlike the strict readers, this one steps back over a wrong opening tag so the caller
		/// can read it again, and it skips unknown fields using the stored length instead of
		/// failing.
		/// </summary>
		public static FavouriteProp readFavouriteObject(IDataStream ms)
		{
			if (ms.ReadInt() != 12000)
			{
				ms.SetPosition(ms.GetPosition() - 4);
				
				return null;
			}
			
			// objectPosition is just after the tag, where the record length long sits.
			long objectPosition = ms.GetPosition();
			long objectLength = ms.ReadLong();
			
			FavouriteProp fp = new FavouriteProp();
			
			int type;
			while ((type = ms.ReadInt()) != - 12000)
			{
				switch (type)
				{
					
					case 12001: 
						fp.MaterialObjectName = ms.ReadString();
						break;
					
					case 12002: 
						// The path is a count followed by that many bare strings, which is the
						// form writeStringArray produces; a count of 0 leaves the path null.
						int pathTop = ms.ReadInt();
						System.String[] tmp_path = null;
						if (pathTop > 0)
						{
							tmp_path = new System.String[pathTop];
							
							for (int i = 0; i < tmp_path.Length; i++)
							{
								tmp_path[i] = ms.ReadString();
							}
						}
						fp.MaterialObjectPath = tmp_path;
						break;
					
					case 12003: 
						fp.MaterialObjectType = ms.ReadInt();
						break;
					
					default: 
						ms.SetPosition(objectPosition + objectLength);
						break;
					
				}
			}
			
			// start runs only after all fields have been set.
			fp.start();
			
			return fp;
		}
		
		private static FavouriteProp readFavouriteObject()
		{
			return readFavouriteObject(ms);
		}
		
		/// <summary>
		/// Fields 3003 and 3016 are optional: they are written only when the texture or reflection
		/// map has a name, and the reader then leaves those references unset.
		/// </summary>
		public static void  writeData(VisualProp vp, IDataStream ms)
		{
			ms.WriteInt(3000);
			
			SimpleData.writeSimpleData(ms, 3001, vp.Name);
			SimpleData.writeSimpleData(ms, 3002, vp.usedCount);
			if (vp.texture != null && vp.texture.Name != null)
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
			if (vp.refl_map != null && vp.refl_map.Name != null)
				SimpleData.writeSimpleData(ms, 3016, vp.refl_map.Name);
			SimpleData.writeSimpleData(ms, 3017, vp.texture_amount);
			
			ms.WriteInt(- 3000);
		}
		
		private static void  writeData(VisualProp vp)
		{
			writeData(vp, ms);
		}
		
		/// <summary>
		/// Texture names under 3003 and 3016 are looked up in textureList, so readTextureList must
		/// run before readVisualPropList. An unknown tag returns null and fails the whole list.
		/// </summary>
		public static VisualProp readVisualProp(IDataStream ms)
		{
			if (ms.ReadInt() != 3000)
			{
				return null;
			}
			
			VisualProp vp = new VisualProp();
			
			System.String st;
			
			int type;
			while ((type = ms.ReadInt()) != - 3000)
			{
				switch (type)
				{
					
					case 3001: 
						vp.Name = ms.ReadString();
						break;
					
					case 3002: 
						vp.usedCount = ms.ReadInt();
						break;
					
					case 3003: 
						st = ms.ReadString();
						vp.texture = textureList.findObject(st);
						break;
					
					case 3004: 
						vp.size_x = ms.ReadDouble();
						break;
					
					case 3005: 
						vp.size_y = ms.ReadDouble();
						break;
					
					case 3006: 
						vp.red = ms.ReadInt();
						break;
					
					case 3007: 
						vp.green = ms.ReadInt();
						break;
					
					case 3008: 
						vp.blue = ms.ReadInt();
						break;
					
					case 3009: 
						vp.shininess = ms.ReadDouble();
						break;
					
					case 3010: 
						vp.roughness = ms.ReadDouble();
						break;
					
					case 3011: 
						vp.transparensy = ms.ReadDouble();
						break;
					
					case 3012: 
						vp.selfillum = ms.ReadDouble();
						break;
					
					case 3013: 
						vp.reflection = ms.ReadDouble();
						break;
					
					case 3014: 
						vp.randomness = ms.ReadDouble();
						break;
					
					case 3015: 
						vp.refraction = ms.ReadDouble();
						break;
					
					case 3016: 
						st = ms.ReadString();
						vp.refl_map = textureList.findObject(st);
						break;
					
					case 3017: 
						vp.texture_amount = ms.ReadDouble();
						break;
					
					default: 
						return null;
					
				}
			}
			
			return vp;
		}
		
		private static VisualProp readVisualProp()
		{
			return readVisualProp(ms);
		}

		/// <summary>
		/// Writes the count as a tagged int under startIndex, then the strings without tags. Null
		/// and empty arrays both write a count of 0, which the readers turn back into a null array.
		/// For ["a","b"] under tag 12002, the fields are tag 12002 with value 2, then "a", then
		/// "b".
		/// </summary>
		private static void writeStringArray(System.String[] arr,
											 IDataStream ms,
											 int startIndex)
		{
			if (arr == null || arr.Length == 0)
			{
	            SimpleData.writeSimpleData(ms, startIndex, 0);
				return;
			}

			SimpleData.writeSimpleData(ms, startIndex, arr.Length);

			for (int i = 0; i < arr.Length; i++)
			{
            ms.WriteString(arr[i]);
			}
		}
		
		/// <summary>
		/// Keeps the record start in pos, so a wrong tag can be undone and damaged or unknown data
		/// can jump to pos + size - 4, the closing -11000 tag. That jump ends the loop and returns
		/// the fields read so far.
		/// </summary>
		public static Assortment readAssortment(IDataStream ms)
		{
			long pos = ms.GetPosition();
			
			if (ms.ReadInt() != 11000)
			{
                ms.SetPosition(pos);
				return null;
			}
			
			// size is the full record length, counted from pos, that writeDataStreamWhithLen
			// patched in. Example: pos 100 and size 60 put the closing tag at 156.
			long size = ms.ReadLong();
			
			Assortment assortment = new Assortment();
			
			System.String name;
			
			System.String[] pa = null;
			
			// Defaults to the first producer when the record has no 11006 field; if 11006 is
			// present, the findObject result for that name replaces the default.
			assortment.Producer = producerList.getItem(0);
			
			int type;
			while ((type = ms.ReadInt()) != - 11000)
			{
				switch (type)
				{
					
					case 11001: 
						assortment.TypeName = ms.ReadString();
						break;
					
					case 11002: 
						assortment.DimentionType = ms.ReadString();
						break;
					
					case 11003: 
						assortment.MaterialName = ms.ReadString();
						break;
					
					case 11004: 
						assortment.Code = ms.ReadString();
						break;
					
					case 11005: 
						assortment.Comments = ms.ReadString();
						break;
					
					case 11006: 
						name = ms.ReadString();
						assortment.Producer = producerList.findObject(name);
						break;
					
					case 11007: 
						assortment.Price = ms.ReadDouble();
						break;
					
					case 11008: 
						name = ms.ReadString();
						assortment.Currency = (CurrencyProp) currencyList.findObject(name);
						break;
					
					case 11009: 
						assortment.Measure = ms.ReadInt();
						break;
					
					case 11010: 
						assortment.Len = ms.ReadDouble();
						break;
					
					case 11011: 
						assortment.DensityMeasure = ms.ReadInt();
						break;
					
					case 11012: 
						assortment.Density = ms.ReadDouble();
						break;
					
					case 11013: 
						assortment.OverdraftKoef = ms.ReadDouble();
						break;
					
					case 11014: 
						name = ms.ReadString();
						assortment.visualProp = (VisualProp) visualPropList.findObject(name);
						break;
					
					case 11015: 
						int top = ms.ReadInt();
						if (top > 0)
						{
							pa = new System.String[top];
							for (int i = 0; i < top; i++)
								pa[i] = ms.ReadString();
						}
						else
						{
							pa = null;
						}
						break;
					
					case 11016: 
						name = ms.ReadString();
						break;
					
					case 11017: 
						assortment.Color = ms.ReadInt();
						break;
					
					case 11018: 
						assortment.Flexible = ms.ReadBoolean();
						break;

					case 11019:
						int accMatTop = ms.ReadInt();
						if (accMatTop != 0)
						{
							for (int i = 0; i < accMatTop; i++)
							{
								// If an accessory fails to parse or its material did not resolve,
								// the rest of the record is dropped: the jump lands on the closing
								// tag, break leaves only the for loop, and the while loop then
								// reads -11000.
								AccMaterialProp amp = readAccMaterialProp(ms);
								if (amp == null || amp.material == null)
								{
                                    ms.SetPosition(pos + size - 4);
									break;
								}
								assortment.addAccessoryMat(amp);
							}
						}
						break;

					case 11020:
						int accOpTop = ms.ReadInt();
						if (accOpTop != 0)
						{
							for (int i = 0; i < accOpTop; i++)
							{
								// Operations follow the same rule; their stored indices are
								// resolved through operationList.
								AccOperationProp aop = readAccOperationProp(ms);
								if(aop == null || aop.operation == null)
								{
                                    ms.SetPosition(pos + size - 4);
									break;
								}
								assortment.addOperation(aop);
							}
						}
						break;
					
					default: 
                        // Unknown field tags are tolerated by skipping to the closing tag rather
                        // than returning null.
                        ms.SetPosition(pos + size - 4);
						break;
					
				}
			}
			
			return assortment;
		}
		
		private static Assortment readAssortment()
		{
			return readAssortment(ms);
		}
		
		/// <summary>
		/// The reader does not depend on field order, only on every tag being one it knows.
		/// </summary>
		public static void  writeData(CurrencyProp cp, IDataStream ms)
		{
			ms.WriteInt(4000);

			SimpleData.writeSimpleData(ms, 4001, cp.Name);
			SimpleData.writeSimpleData(ms, 4002, cp.usedCount);
			SimpleData.writeSimpleData(ms, 4003, cp.indication);
			SimpleData.writeSimpleData(ms, 4004, cp.main);
			SimpleData.writeSimpleData(ms, 4005, cp.exchange);
			SimpleData.writeSimpleData(ms, 4006, cp.hundredth);
			
			ms.WriteInt(- 4000);
		}
		
		private static void  writeData(CurrencyProp cp)
		{
			writeData(cp, ms);
		}
		
		/// <summary>
		/// Any unknown tag returns null, which makes readCurrencyList fail.
		/// </summary>
		public static CurrencyProp readCurrencyProp(IDataStream ms)
		{
			if (ms.ReadInt() != 4000)
			{
				return null;
			}
			
			CurrencyProp cp = new CurrencyProp();
			
			int type;
			while ((type = ms.ReadInt()) != - 4000)
			{
				switch (type)
				{
					
					case 4001: 
						cp.Name = ms.ReadString();
						break;
					
					case 4002: 
						cp.usedCount = ms.ReadInt();
						break;
					
					case 4003: 
						cp.indication = ms.ReadString();
						break;
					
					case 4004: 
						cp.main = ms.ReadBoolean();
						break;
					
					case 4005: 
						cp.exchange = ms.ReadDouble();
						break;
					
					case 4006: 
						cp.hundredth = ms.ReadString();
						break;
					
					default: 
						return null;
					
				}
			}
			
			return cp;
		}
		
		private static CurrencyProp readCurrencyProp()
		{
			return readCurrencyProp(ms);
		}
		
		/// <summary>
		/// type overrides the stored material type unless it is -1. readTree passes the subtree
		/// index, so a material read under subtree 1 gets type 1 whatever 5003 held; the private
		/// wrapper passes -1 to keep the stored value.
		/// </summary>
		private static MaterialProp readMaterialProp(IDataStream ms, int type)
		{
			if (ms.ReadInt() != 5000)
			{
				return null;
			}
			
			MaterialProp mp = new MaterialProp();
			
			// Producer defaults to the first list entry and also falls back to it when a 5005 name
			// is not found in producerList.
			mp.producer = producerList.getItem(0);
			
			int tp;
			while ((tp = ms.ReadInt()) != - 5000)
			{
				System.String st;
				
				int top;
				AccOperationProp aop;
				
				AccMaterialProp amp;
				
				int i;
				switch (tp)
				{
					
					case 5001: 
						mp.Name = ms.ReadString();
						break;
					
					case 5002: 
						mp.usedCount = ms.ReadInt();
						break;
					
					case 5003: 
						mp.type = ms.ReadInt();
						if (type != - 1)
						{
							mp.type = type;
						}
						break;
					
					case 5004: 
						mp.code = ms.ReadString();
						break;
					
					case 5005: 
						st = ms.ReadString();
						mp.producer = producerList.findObject(st);
						if (mp.producer == null)
						{
							mp.producer = producerList.getItem(0);
						}
						break;
					
					case 5006: 
						mp.price = ms.ReadDouble();
						break;
					
					case 5007: 
						st = ms.ReadString();
						mp.currency = (CurrencyProp) currencyList.findObject(st);
						break;
					
					case 5008: 
						mp.measure = ms.ReadInt();
						break;
					
					case 5009: 
						mp._a = ms.ReadDouble();
						break;
					
					case 5010: 
						mp._b = ms.ReadDouble();
						break;
					
					case 5011: 
						mp._t = ms.ReadDouble();
						break;
					
					case 5012: 
						mp.texture_enabled = ms.ReadBoolean();
						break;
					
					case 5013: 
						mp.comments = ms.ReadString();
						break;
					
					case 5014: 
						ms.ReadInt();
						break;
					
					case 5015: 
						st = ms.ReadString();
						mp.face = (VisualProp) visualPropList.findObject(st);
						break;
					
					case 5016: 
						st = ms.ReadString();
						mp.back = (VisualProp) visualPropList.findObject(st);
						break;
					
					case 5017: 
						st = ms.ReadString();
						mp.edge = (VisualProp) visualPropList.findObject(st);
						break;
					
					case 5018: 
						// A count of 0 sets the operation list to null; otherwise each entry is
						// appended, and one bad entry makes the whole material null, which aborts
						// readTree.
						top = ms.ReadInt();
						if (top == 0)
						{
							mp.operation = null;
						}
						else
						{
							for (i = 0; i < top; i++)
							{
								aop = readAccOperationProp(ms);
								
								if (aop == null)
								{
									return null;
								}
								mp.operation.Add(aop);
							}
						}
						break;
					
					case 5019: 
						// Same rule for accessory materials: a count of 0 sets the list to null,
						// and one unreadable entry discards the material.
						top = ms.ReadInt();
						if (top == 0)
						{
							mp.accessoryMat = null;
						}
						else
						{
							for (i = 0; i < top; i++)
							{
								amp = readAccMaterialProp(ms);
								
								if (amp == null)
								{
									return null;
								}
								mp.accessoryMat.Add(amp);
							}
						}
						break;
					
					case 5020: 
						mp.density = ms.ReadDouble();
						break;
					
					case 5021: 
						mp.overdraft_koef = ms.ReadDouble();
						break;
					
					case 5022: 
						// Scrap records are parsed only to advance past them; readScrap returns
						// null in every case, and nothing is stored.
						top = ms.ReadInt();
						for (i = 0; i < top; i++)
						{
							readScrap(ms);
						}
						break;
					
					default: 
						return null;
					
				}
			}
			
			return mp;
		}
		
		private static MaterialProp readMaterialProp()
		{
			return readMaterialProp(ms, - 1);
		}
		
		public static OperationProp readOperationProp(IDataStream ms)
		{
			if (ms.ReadInt() != 6000)
			{
				return null;
			}
			
			OperationProp op = new OperationProp();
			
			// Currency defaults to the first currency entry; a 6005 field replaces it with the
			// findObject result for that name. Unknown tags return null.
			op.currency = (CurrencyProp) currencyList.getItem(0);
			
			int type;
			while ((type = ms.ReadInt()) != - 6000)
			{
				System.String name;
				
				switch (type)
				{
					
					case 6001: 
						op.Name = ms.ReadString();
						break;
					
					case 6002: 
						op.usedCount = ms.ReadInt();
						break;
					
					case 6003: 
						op.measure = ms.ReadInt();
						break;
					
					case 6004: 
						op.price = ms.ReadDouble();
						break;
					
					case 6005: 
						name = ms.ReadString();
						op.currency = (CurrencyProp) currencyList.findObject(name);
						break;
					
					case 6006: 
						op.comments = ms.ReadString();
						break;
					
					case 6007: 
						op.code = ms.ReadString();
						break;
					
					default: 
						return null;
					
				}
			}
			
			return op;
		}
		
		private static OperationProp readOperationProp()
		{
			return readOperationProp(ms);
		}
		
		/// <summary>
		/// Resolves the accessory material through accMaterialTree, which readMaterialData sets
		/// once section 4 is read; before that the material stays null.
		/// </summary>
		public static AccMaterialProp readAccMaterialProp(IDataStream ms)
		{
			if (ms.ReadInt() != 7000)
			{
				return null;
			}
			
			AccMaterialProp amp = new AccMaterialProp();
			
			int type;
			while ((type = ms.ReadInt()) != - 7000)
			{
				int top;
				
				System.String[] path;
				
				switch (type)
				{
					
					case 7001: 
						top = ms.ReadInt();
						if (top > 0)
						{
							path = new System.String[top];
							
							for (int i = 0; i < top; i++)
							{
								path[i] = ms.ReadString();
							}
							
							amp.setPath(path);
						}
						break;
					
					case 7002: 
						System.String st = ms.ReadString();
						if (accMaterialTree == null)
						{
							break;
						}
						// 7001 must come before 7002 in the record for the path to take effect;
						// with no path, the name is searched with find(st) alone.
						if (amp.path == null || (amp.path.Length == 0))
						{
							amp.material = (MaterialProp) accMaterialTree.find(st).Data;
						}
						else
						{
							// The stored path is relative to the accessory root, so the root's own
							// name is put in front: path ["A","B"] becomes [root name,"A","B"]
							// before find.
							System.String[] newPath = new System.String[(amp.path.Length) + 1];
							
							for (int i = 1; i < (amp.path.Length) + 1; i++)
							{
								newPath[i] = amp.path[i - 1];
							}
							
							newPath[0] = accMaterialTree.Data.Name;
							
							amp.material = (MaterialProp) accMaterialTree.find(st, newPath).Data;
						}
						break;
					
					case 7003: 
						amp.value_Renamed = ms.ReadDouble();
						break;
					
					default: 
						return null;
					
				}
			}
			
			return amp;
		}
		
		public static AccOperationProp readAccOperationProp(IDataStream ms)
		{
			if (ms.ReadInt() != 8000)
			{
				return null;
			}
			
			AccOperationProp aop = new AccOperationProp();
			
			
			int type;
			while ((type = ms.ReadInt()) != - 8000)
			{
				switch (type)
				{
					
					case 8001: 
						// 8001 stores an index into operationList rather than a name, so the
						// operation file's entry order must match the order used when writing.
						aop.operation = (OperationProp) operationList.getItem(ms.ReadInt());
						break;
					
					case 8002: 
						aop.value_Renamed = ms.ReadDouble();
						break;
					
					default: 
						return null;
					
				}
			}
			
			return aop;
		}
		
		/// <summary>
		/// Consumes one scrap record (doubles under 9001 and 9002, an int under 9003) and returns
		/// null in every case, including success.
		/// </summary>
		public static System.Object readScrap(IDataStream ms)
		{
			if (ms.ReadInt() != 9000)
			{
				return null;
			}
			
			int type;
			while ((type = ms.ReadInt()) != - 9000)
			{
				switch (type)
				{
					
					case 9001: 						
						ms.ReadDouble();
						break;
					
					case 9002: 
						ms.ReadDouble();
						break;
					
					case 9003: 
						ms.ReadInt();
						break;
					
					default: 
						return null;
					
				}
			}
			
			return null; ;
		}
				
		//Метод для чтения дерева
		public static bool readTree(MatTreeNode tree, IDataStream ms, int matType)
		{
			// A stream already at its end counts as an empty subtree, which lets trailing subtrees
			// be absent.
			if (ms.GetPosition() == ms.GetLength())
			{
				return true;
			}
			
			int dataType;
			// Each child starts with a marker int naming its kind, followed by its record and then
			// its own children; 0x30303030 closes the current level. Example: 0x20202020, a
			// material record, 0x30303030, 0x30303030 reads one childless material and ends the
			// subtree.
			while ((dataType = ms.ReadInt()) != 0x30303030)
			{
				ListObject obj = null;
				
				switch (dataType)
				{
					
					case 0x10101010: 
						obj = readListObject(ms);
						
						if (obj == null)
						{
							return false;
						}
						
						break;
					
					case 0x20202020: 
						MaterialProp mp = readMaterialProp(ms, matType);
						
						obj = mp;
						
						if (mp == null)
						{
							return false;
						}
						break;
					
					case 0x40404040: 
						// Assortment and favourite readers may return null without failing the
						// tree; no node is added for them.
						obj = readAssortment(ms);
						break;
					
					case 0x60606060: 
						obj = readFavouriteObject(ms);
						break;
					
					default: 
						return false;
					
				}
				
				MatTreeNode node = null;
				
				if (obj != null)
				{
					node = new MatTreeNode(obj);
					
					tree.addNode(node);
				}
				
				// The recursion reads this node's children, and a failure anywhere below
				// propagates up as false.
				if (!readTree(node, ms, matType))
				{
					return false;
				}
			}
			return true;
		}
		
		private static bool readTree(MatTreeNode tree, int matType)
		{
			return readTree(tree, ms, matType);
		}
		
		/// <summary>
		/// Loads only the producer file into the given list, creating the shared buffer on first
		/// use.
		/// </summary>
		public static bool readProducer(System.String path, ListMat producerList)
		{
			ReadWriteMaterial.producerList = producerList;
			
			if (ms == null)
			{
				ms = new MemoryStream();
			}
			
			return readProducerList(path, false);
		}
		
		public static bool readCurrency(System.String path, ListMat currencyList)
		{
			ReadWriteMaterial.currencyList = currencyList;
			
			if (ms == null)
			{
				ms = new MemoryStream();
			}
			
			if (!readCurrencyList(path, false))
			{
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Currencies are read first because each operation record resolves its currency by name in
		/// currencyList.
		/// </summary>
		public static bool readOperation(System.String path, ListMat currencyList, ListMat operationList)
		{
			ReadWriteMaterial.currencyList = currencyList;
			ReadWriteMaterial.operationList = operationList;
			
			if (ms == null)
			{
				ms = new MemoryStream();
			}
			
			if (!readCurrencyList(path, false))
			{
				return false;
			}
			
			if (!readOperationList(path, false))
			{
				return false;
			}
			
			return true;
		}
		
		private static bool readTextureList(System.String path, bool addQuickFindInfo)
		{
			
			File f = null;
			
			try
			{
				// Replaces the buffer with the whole file, checks header 10000 and a count, then
				// reads that many records from memory after the file is closed.
				ms.SetLength(0);
				
				f = new File(path + TEXTURENAME + EXT_DAT, FileMode.OPEN, FileAccess.READ, FileShare.NONE);
				
				ms.WriteBytes(f.ReadBytes((System.Int32) f.Length));
				
				f.Close();
				
				ms.Position = 0;
				
				if (ms.ReadInt() != 10000)
				{
					return false;
				}
				
				int size = ms.ReadInt();
				// A negative count throws here and is caught as a failure.
				ListObject[] ta = new ListObject[size];
				
				for (int i = 0; i < size; i++)
				{
					ListObject lo = readListObject();
					
					if (lo == null)
					{
						return false;
					}
					
					ta[i] = lo;
				}
				
				// The list is replaced only after every record parses, so a failed read leaves the
				// previous contents in place.
				textureList.setArray(ta);
			}
			catch (System.Exception)
			{
				if (f != null)
					f.Close();
				return false;
			}
			
			return true;
		}
		
		private static bool readProducerList(System.String path, bool addQuickFindInfo)
		{
			File f = null;
			
			try
			{
				ms.SetLength(0);
				
				f = new File(path + PRODUCERNAME + EXT_DAT, FileMode.OPEN, FileAccess.READ, FileShare.NONE);
				
				ms.WriteBytes(f.ReadBytes((System.Int32) f.Length));
				
				f.Close();
				
				ms.Position = 0;
				
				// Same layout as the texture file, with header 20000.
				if (ms.ReadInt() != 20000)
				{
					return false;
				}
				
				int size = ms.ReadInt();
				ListObject[] pra = new ListObject[size];
				
				for (int i = 0; i < size; i++)
				{
					if ((pra[i] = readListObject()) == null)
					{
						return false;
					}
				}
				
				producerList.setArray(pra);
			}
			catch (System.Exception)
			{
				if (f != null)
					f.Close();
				return false;
			}
			
			return true;
		}
		
		private static bool readCurrencyList(System.String path, bool addQuickFindInfo)
		{
			
			File f = null;
			
			try
			{
				ms.SetLength(0);
				
				f = new File(path + CURRENCYNAME + EXT_DAT, FileMode.OPEN, FileAccess.READ, FileShare.NONE);
				
				ms.WriteBytes(f.ReadBytes((System.Int32) f.Length));
				
				f.Close();
				
				ms.Position = 0;
				
				// Header 30000; the entries are CurrencyProp records rather than plain list
				// objects.
				if (ms.ReadInt() != 30000)
				{
					return false;
				}
				
				int size = ms.ReadInt();
				ListObject[] ca = new ListObject[size];
				
				for (int i = 0; i < size; i++)
				{
					if ((ca[i] = readCurrencyProp()) == null)
					{
						return false;
					}
				}
				
				currencyList.setArray(ca);
			}
			catch (System.Exception)
			{
				if (f != null)
					f.Close();
				return false;
			}
			
			return true;
		}
		
		private static bool readVisualPropList(System.String path, bool addQuickFindInfo)
		{
			
			File f = null;
			
			try
			{
				ms.SetLength(0);
				
				f = new File(path + VISUALPROPNAME + EXT_DAT, FileMode.OPEN, FileAccess.READ, FileShare.NONE);
				
				ms.WriteBytes(f.ReadBytes((System.Int32) f.Length));
				
				f.Close();
				
				ms.Position = 0;
				
				// Header 40000; textureList must already be filled, since visual properties
				// resolve texture names while they are read.
				if (ms.ReadInt() != 40000)
				{
					return false;
				}
				
				int size = ms.ReadInt();
				ListObject[] vpa = new ListObject[size];
				
				for (int i = 0; i < size; i++)
				{
					if ((vpa[i] = readVisualProp()) == null)
					{
						return false;
					}
				}
				visualPropList.setArray(vpa);
			}
			catch (System.Exception)
			{
				if (f != null)
					f.Close();
				return false;
			}
			
			return true;
		}
		
		private static bool readOperationList(System.String path, bool addQuickFindInfo)
		{
			
			File f = null;
			
			try
			{
				ms.SetLength(0);
				
				f = new File(path + OPERATIONNAME + EXT_DAT, FileMode.OPEN, FileAccess.READ, FileShare.NONE);
				
				ms.WriteBytes(f.ReadBytes((System.Int32) f.Length));
				
				f.Close();
				
				ms.Position = 0;
				
				// Header 50000; currencyList must be filled for currency lookups, and the entry
				// order defines the indices that accessory operations refer to.
				if (ms.ReadInt() != 50000)
				{
					return false;
				}
				
				int size = ms.ReadInt();
				ListObject[] opa = new ListObject[size];
				
				for (int i = 0; i < size; i++)
				{
					if ((opa[i] = readOperationProp()) == null)
					{
						return false;
					}
				}
				
				operationList.setArray(opa);
			}
			catch (System.Exception)
			{
				if (f != null)
					f.Close();
				return false;
			}
			
			return true;
		}
		
		/// <summary>Метод для чтения меню материалы.</summary>
		///
		/// <param name="path">Путь к папке с меню для чтения.</param>
		/// <param name="visualPropList">Список ассоциаций
		/// с материалами который надо заполнить.</param>
		/// <param name="textureList">Список текстур
		/// который надо зполнить.</param>
		/// <param name="producerList">Список фирм
		/// который надо зполнить.</param>
		/// <param name="currencyList">Список единиц измерения валюты
		/// который надо зполнить.</param>
		/// <param name="operationList">Список операций
		/// который надо зполнить.</param>
		/// <param name="materialTree">Дерево материалов
		/// которое надо зполнить.</param>
		/// <returns>true - чтение прошло успешно,
		/// false - чтение закончилось неудачей.</returns>
		public static bool readMaterialData(System.String path, ListMat visualPropList, ListMat textureList, ListMat producerList, ListMat currencyList, ListMat operationList, MatTreeNode materialTree)
		{
			// Full load, including the subtrees that follow subtree 2.
			return readMaterialData(path, visualPropList, textureList, producerList, currencyList, operationList, materialTree, false);
		}

        public static bool readMaterialData(System.String path, ListMat visualPropList, ListMat textureList, ListMat producerList, ListMat currencyList, ListMat operationList, MatTreeNode materialTree, bool onlyBoardData)
        {
            File f = null;

            // Stores the lists so the per-record readers can reach them; they stay assigned after
            // this call returns.
            ReadWriteMaterial.visualPropList = visualPropList;
            ReadWriteMaterial.textureList = textureList;
            ReadWriteMaterial.producerList = producerList;
            ReadWriteMaterial.currencyList = currencyList;
            ReadWriteMaterial.operationList = operationList;

            try
            {
                if (ms == null)
                {
                    ms = new MemoryStream();
                }

                // Order matters: visual properties need textures, and materials, assortments and
                // accessory operations need producers, currencies, visual properties and
                // operations.
                if (!readTextureList(path, true))
                {
                    return false;
                }

                if (!readProducerList(path, true))
                {
                    return false;
                }

                if (!readCurrencyList(path, true))
                {
                    return false;
                }

                if (!readVisualPropList(path, true))
                {
                    return false;
                }

                if (!readOperationList(path, true))
                {
                    return false;
                }

                ms.SetLength(0);
                // The tree file holds the subtrees back to back in a fixed order, each closed by
                // its own 0x30303030, so every readTree call starts where the previous one
                // stopped.
                f = new File(path + TREEFILENAME + EXT_DAT, FileMode.OPEN, FileAccess.READ, FileShare.NONE);
                ms.WriteBytes(f.ReadBytes((System.Int32)f.Length));
                f.Close();

                ms.Position = 0;

                // Subtree 4, the accessory materials, comes first and becomes accMaterialTree
                // before the other subtrees are read, so accessory references in subtrees 0, 1, 2
                // and later can resolve.
                MatTreeNode accMaterialNode = materialTree.getNode(4);

                if (accMaterialNode != null)
                {
                    if (!readTree(accMaterialNode, 4))
                    {
                        return false;
                    }
                    accMaterialTree = materialTree.getNode(4);
                }

                MatTreeNode materialNode = materialTree.getNode(0);

                // From here on, every failure clears accMaterialTree before returning.
                if (materialNode != null && !readTree(materialNode, 0))
                {
                    accMaterialTree = null;
                    return false;
                }

                MatTreeNode boardNode = materialTree.getNode(1);

                if (boardNode != null && !readTree(boardNode, 1))
                {
                    accMaterialTree = null;
                    return false;
                }

                MatTreeNode assortmentNode = materialTree.getNode(2);

                if (assortmentNode != null && !readTree(assortmentNode, 2))
                {
                    accMaterialTree = null;
                    return false;
                }

                // onlyBoardData stops after subtree 2 and leaves the rest of the buffer unread.
                if (!onlyBoardData)
                {
                    //трейдер и слесарь почему-то могут не добавить дополнительные
                    //данные в файл, поэтому проверяем
                    if (ms.Position != ms.Length)
                    {
                        MatTreeNode glassNode = materialTree.getNode(5);

                        if (glassNode != null && !readTree(glassNode, 5))
                        {
                            accMaterialTree = null;
                            return false;
                        }
                    }

                    //трейдер почему-то может не добавить дополнительные
                    //данные в файл, поэтому проверяем
                    if (ms.Position != ms.Length)
                    {
                        MatTreeNode slesserNode = materialTree.getNode(6);

                        if (slesserNode != null && !readTree(slesserNode, 6))
                        {
                            accMaterialTree = null;
                            return false;
                        }

                        // Favourites in subtree 3 are read last, and only when data for subtree 6
                        // was present.
                        MatTreeNode favouriteNode = materialTree.getNode(3);

                        if (favouriteNode != null && !readTree(favouriteNode, 3))
                        {
                            accMaterialTree = null;
                            return false;
                        }
                    }
                }

                // Once accMaterialTree is cleared, accessory materials read outside a load stay
                // unresolved.
                ms.SetLength(0);

                accMaterialTree = null;
            }
            catch (System.Exception)
            {
                // Any exception, such as a missing file, ends the load as a failure after closing
                // f if it was opened.
                if (f != null)
                    f.Close();
                return false;
            }

            return true;
        }
	}
}

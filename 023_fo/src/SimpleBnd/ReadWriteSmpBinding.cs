/*
 * Reads and writes a catalogue of standard fastening elements (CorkA, Screw, Dowel, ShelfHolderA,
 * FasteningAngleA, FasteningAngleB and Hole records) as a tagged binary stream, and also reads an
 * older untagged layout. A file starts with a version int, then holds numbered sections, each a
 * count followed by that many element records, and ends with -1. Each element record opens with
 * its kind's start tag, carries fields tagged start+n and closes with the negated start tag.
 * Currency and operation lists are static, so they must be assigned through the Currency and
 * OperationList setters before any read or write that meets currencies or operations. After a
 * read, the cork and screw embedded in each FasteningAngleA are re-linked to the matching shared
 * elements of the sections. Writing to a named file is gated by the static bank lock and can go
 * through a temporary file with a backup swap.
 */
using System;
using System.IO;
using System.Windows.Forms;
using drarebex.util;
using fo;
using CyteRel.bCAD4;
using drarebex;
using drarebex.sys;
using File = SupportClass.File;
using DataStream = SupportClass.DataStream;


namespace SimpleBnd
{
	public class ReadWriteSmpBinding
	{
        /// <summary>
        /// Magic first int of a tagged-format file; readBinding(DataStream) accepts only this value
        /// or VERSIONOLD and returns null for anything else.
        /// </summary>
        private    int VERSION = 84090881;
        /// <summary>
        /// Static, so one assignment through the Currency setter is seen by every instance; readers
        /// resolve currency names against it and old-format readers take its item 0.
        /// </summary>
        private static fo.material.ListMat m_currencyList = null;
        /// <summary>
        /// Static operation catalogue: writeData stores an operation as its index in this list and
        /// readAccOperationProp turns the index back into the item, so both sides need the same
        /// list in the same order.
        /// </summary>
        private static fo.material.ListMat m_operationList = null;
        /// <summary>
        /// Static switch set through CreateBakFile; when true, writeBinding(Binding) writes to a
        /// .tmp file and swaps it in with a .bak copy of the previous file.
        /// </summary>
        private static bool m_createBak = false;

        //для версии 319234048
        private    int VERSIONOLD = 319234048;

        //стандартный крепеж:
        //корковое покрытие
        private int CORCKA_BEGIN = 10000;

        //винт
        private int SCREW_BEGIN = 20000;

        //шканинг
        private int DOWEL_BEGIN = 30000;

        //кронштейн мебельной полки
        private int SHELF_HOLDDER_BEGIN = 40000;

        //крепежный уголок А
        private int FASTENING_ANGLE_A_BEGIN = 50000;

        //крепежный уголок В
        private int FASTENING_ANGLE_B_BEGIN = 60000;

        //отверстие
        private int HOLE_BEGIN = 70000;

        //имя файла, содержащего описание стандартного крепежа
		private string _name = "first.dat";
        //блокировка банка стандартного крепежа
        private static drarebex.util.LockBD lock_Renamed = null;
        /// <summary>
        /// Name given to the LockBD created lazily by lockBD or whoLock; lock_Renamed is static, so
        /// all instances share one lock object.
        /// </summary>
        private static string lockFileName = "LockStdBinding.$$$";

        //конструкторы
        public ReadWriteSmpBinding()
        {
        }

        /// <summary>
        /// Sets the catalogue path used by the parameterless readBinding() and
        /// writeBinding(Binding); the default constructor keeps "first.dat".
        /// </summary>
        public ReadWriteSmpBinding(string fileName)
        {
            _name = fileName;
        }

        public static bool lockBD()
        {
            // Creates the shared lock object on first use, then tries to take the lock; the result
            // of LockBD.lockBD is returned unchanged.
            if (lock_Renamed == null)
            {
                lock_Renamed = new LockBD(lockFileName);
            }
            return lock_Renamed.lockBD();
        }

        public static void unlockBD()
        {
            // Does nothing when no lock object was ever created, so calling it without an earlier
            // lockBD is harmless.
            if (lock_Renamed != null)
            {
                lock_Renamed.unlockBD();
            }
        }

        public static bool canWrite()
        {
            // With no lock object yet, writing is allowed after a trace warning;
            // writeBinding(Binding) relies on this and so writes even when lockBD was never
            // called.
            if (lock_Renamed == null)
            {
                bCAD.traceMessage("Предупреждение: Проверка возможности записи стандартного крепежа без захвата банка. Запись разрешена.");
                return true;
            }
            return lock_Renamed.canWrite();
        }

        public static string whoLock()
        {
            // Creates the lock object if needed without taking the lock, so the holder can be
            // asked about before any lockBD call.
            if (lock_Renamed == null)
            {
                lock_Renamed = new LockBD(lockFileName);
            }
            return lock_Renamed.whoLock();
        }

        //nonstatic-methods
		private fo.CommonBinding findBindingElem(fo.CommonBinding test,fo.CommonBinding[] data,bool add)
		{
			// Linear search returning the first element of data whose compareTo matches test; null
			// when either argument is null or nothing matches, and null slots in data are skipped.
			if(test==null || data==null)
				return null;

			for(int a=0; a<data.Length; a++)
			{
				if(data[a]!=null && data[a].compareTo(test))
				{
					if(add)
					{
						// With add set, each successful lookup counts one more user of the found
						// shared element; readBinding and readBindingOld call this once per
						// FasteningAngleA reference they re-link.
						data[a].usedCount++;
					}
					return data[a];
				}
			}
			return null;
		}

        //возможность создавать резервный файл
        public static bool CreateBakFile 
		{
			// Static setter: the value applies to every later writeBinding(Binding) call from any
			// instance.
			set
			{
				m_createBak = value;
			}
		}

        /// <summary>
        /// Only changes the path; nothing is read or written until readBinding() or
        /// writeBinding(Binding) is called.
        /// </summary>
        public virtual string FileName
		{
			set
			{
				_name = value;
			}			
		}

        //статические элементы (списки) используемые для ввода/вывода

        //списки элементов (обобщении классы)
        public static fo.material.ListMat Currency
		{
			// Must be assigned before reading if currencies are to be resolved; with null, tagged
			// readers leave currency unset and readBindingOld leaves every element without one.
			set
			{
				m_currencyList = value;
			}			
		}

        //списки операций, которые могут выполннятся над данным(данными) бининда
        public static fo.material.ListMat OperationList
		{
			// Must be assigned before any read or write that meets operations, because writeData
			// and readAccOperationProp dereference it without a null check.
			set
			{
				m_operationList = value;
			}			
		}

        //чтение базового списка операций
        public virtual bool readOperationList(CommonBinding bnd, IDataStream file)
		{			       
			// The enclosing element reader has already consumed the field tag, so the first int
			// here is the operation count; zero means no operation records follow.
			int temp = file.ReadInt();
			if(temp == 0)
				return true;
			for(int a=0; a<temp; a++)
			{
				fo.material.AccOperationProp nao = readAccOperationProp(file);
				// Stops at the first record that is malformed or whose index does not resolve to
				// an operation; operations added before that stay on the element.
				if(nao==null || nao.operation==null)
				{
					return false;
				}
				bnd.addOperation(nao);
			}
			return true;
		}

        //запись базового списка операций
        public virtual void writeOperationList(CommonBinding bnd, int startIdx, IDataStream file)
		{					
			// Writes the field tag with the count even when the count is zero, so the reader's
			// case for that tag always finds a count to consume.
			int count = bnd.OperationCount;
			if(count>0)
			{
				// The count goes in through writeSimpleData under startIdx, which
				// readOperationList reads back as a plain int after the element reader's switch
				// has taken the tag.
				fo.SimpleData.writeSimpleData(file,startIdx,count);
				for(int a=0; a<count; a++)
				{
					writeData(bnd.getOperation(a),file);
				}
			}
			else
			{
				fo.SimpleData.writeSimpleData(file,startIdx,0);
			}	
		}

        public virtual void writeData(fo.material.AccOperationProp ap,IDataStream file)
		{
			// Each operation is its own record bounded by 8000 and -8000, with 8001 holding the
			// operation's index in m_operationList and 8002 its norm value.
			int start=8000;
			file.WriteInt(start+0);
			// An operation missing from m_operationList is stored as whatever index getIndex
			// returns for an absent item, and reading resolves that same index with getItem.
			fo.SimpleData.writeSimpleData(file,start+1,m_operationList.getIndex(ap.operation));
			fo.SimpleData.writeSimpleData(file,start+2,ap.normValue);
			// The negated start tag closes the record; readAccOperationProp loops until it sees
			// -8000.
			file.WriteInt(-start);
		}

        public virtual fo.material.AccOperationProp readAccOperationProp(IDataStream file)
		{
			int s1;
			int start=8000;
			// The first int must be exactly 8000; otherwise null is returned after one int has
			// already been consumed from the stream.
			if( (s1=file.ReadInt()) != start+0)
			{
				return null;
			}
			fo.material.AccOperationProp ao = new fo.material.AccOperationProp();
			// Field tags are read until -8000, so field order does not matter and a missing field
			// keeps the AccOperationProp default.
			while((s1=file.ReadInt()) != -start)
			{
				switch(s1-start)
				{
					case 1: //тип дополнительной операции
					{	
						// Resolves the stored index back to an operation object; the cast assumes
						// the list holds OperationProp items.
						ao.operation = (fo.material.OperationProp)m_operationList.getItem(file.ReadInt());
					}break;
					case 2:
					{
						ao.normValue = file.ReadDouble();
					}break;
					default:
					// Unlike the element readers, an unknown tag here rejects the whole operation
					// record, which makes readOperationList return false.
					return null;
				}
			}
			return ao;
		}
		
		//методы чтения
		public virtual CorkA readCorkA(IDataStream file)
		{
			int s1;
			// Returns null without reading further unless the first int is CORCKA_BEGIN (10000);
			// field n arrives as tag 10000+n followed by its value.
			int start=CORCKA_BEGIN;
			if( (s1=file.ReadInt()) != start)
			{
				return null;
			}
			CorkA cA = new CorkA();
			// Loops until the closing tag -10000, so fields may come in any order and absent ones,
			// such as currency when none was written, keep the new object's defaults.
			while((s1=file.ReadInt()) != -start)
			{
				switch(s1-start)
				{
					case 1: //диаметр
					{	
						cA.d = file.ReadDouble();
					}break;
					case 2://толщина
					{
						cA.bL = file.ReadDouble();
						
					}break;
					case 3://длина
					{
						cA.l1 = file.ReadDouble();
					}break;

					case 4://name
					{
						cA.Name = file.ReadString();
					}break;
					case 5: //price
						{
							cA.price = file.ReadDouble();
						}break;
					case 6://currency
					{
						string temp = file.ReadString();
						// The currency is stored by name and resolved here; with no list the name
						// is still read so the stream stays aligned, and the element keeps no
						// currency.
						if(m_currencyList != null)
						{
							cA.currency = (fo.material.CurrencyProp)m_currencyList.findObject(temp);
						}
					}break;
					case 7:
					{
						cA.code = file.ReadString();
					}break;
					case 8:
					{
						// readOperationList reads the operation count and its records; its bool
						// result is not used here.
						readOperationList(cA, file);
					}break;
					case 9://дополнительная стоимость
					{
						cA.extra = file.ReadDouble();
					}break;
					case 10:
					{
						cA.comment = file.ReadString();
					}break;
					default:
						break;
				}
			}
			// The type code is not stored in the file; every CorkA read here gets 16, as
			// readCorkAOld also does.
			cA.type = 16; //корок
			return cA;
		}
		
		//метод чтения данных версии 319234048
	    protected internal virtual CorkA readCorkAOld(IDataStream file)
		{
			// Old layout has no tags: exactly four fields in fixed order, so the reads must stay
			// in this order and count.
			CorkA cA = new CorkA();
			cA.d = file.ReadDouble();
			cA.bL = file.ReadDouble();
			cA.l1 = file.ReadDouble();
			cA.Name = file.ReadString();
			// Old records carry no currency, so item 0 of the currency list is taken and its use
			// counted; readBindingOld then replaces it with its main currency.
			if(m_currencyList != null)
			{
				cA.currency = (fo.material.CurrencyProp)m_currencyList.getItem(0);
				if(cA.currency != null)
				{
					cA.currency.usedCount++;
				}
			}
			cA.type = 16; //корок
			return cA;
		}

		//методы записи
		public virtual void writeCorkA(CorkA data, IDataStream file)
		{                                                                     
			// start is post-incremented per field, so the tags run 10000 (open), 10001 d, 10002
			// bL, 10003 l1, 10004 Name, 10005 price and 10006 currency.
			int start = CORCKA_BEGIN;
			file.WriteInt(start++);
			fo.SimpleData.writeSimpleData(file,start++,data.d);
			fo.SimpleData.writeSimpleData(file,start++,data.bL);
			fo.SimpleData.writeSimpleData(file,start++,data.l1);
			fo.SimpleData.writeSimpleData(file,start++,data.Name);
			fo.SimpleData.writeSimpleData(file,start++,data.price);
			// Currency is written only when present, by name; readCorkA then simply never sees tag
			// 10006 and leaves the currency unset.
			if(data.currency!=null && data.currency.Name!=null)
			{
				fo.SimpleData.writeSimpleData(file,start++,data.currency.Name);
			}

			// Later tags are fixed offsets rather than start++, so skipping the currency cannot
			// shift them; without a currency start would be 10006 here, yet code must stay 10007
			// to match readCorkA.
			fo.SimpleData.writeSimpleData(file,(CORCKA_BEGIN+7),data.code);
			// Writes tag 10008, the count and one 8000-bounded record per operation; this is the
			// point where m_operationList must be set if the element has operations.
			writeOperationList(data,(CORCKA_BEGIN+8),file);
			fo.SimpleData.writeSimpleData(file,(CORCKA_BEGIN+9),data.extra);
			fo.SimpleData.writeSimpleData(file,(CORCKA_BEGIN+10),data.comment);
			// Closing tag that ends readCorkA's loop; a record without it would make the reader
			// run on into the next data.
			file.WriteInt(-CORCKA_BEGIN);
		}
		
		public virtual void writeCorkA(CorkA data, File file)
		{                                                                     
			// Same byte layout as the IDataStream overload; the File overload lets
			// writeBinding(Binding, File) call it directly.
			int start = CORCKA_BEGIN;
			file.WriteInt(start++);
			fo.SimpleData.writeSimpleData(file,start++,data.d);
			fo.SimpleData.writeSimpleData(file,start++,data.bL);
			fo.SimpleData.writeSimpleData(file,start++,data.l1);
			fo.SimpleData.writeSimpleData(file,start++,data.Name);
			fo.SimpleData.writeSimpleData(file,start++,data.price);
			if(data.currency!=null && data.currency.Name!=null)
			{
				fo.SimpleData.writeSimpleData(file,start++,data.currency.Name);
			}	
			fo.SimpleData.writeSimpleData(file,(CORCKA_BEGIN+7),data.code);
			writeOperationList(data,(CORCKA_BEGIN+8),file);
			fo.SimpleData.writeSimpleData(file,(CORCKA_BEGIN+9),data.extra);
			fo.SimpleData.writeSimpleData(file,(CORCKA_BEGIN+10),data.comment);
			file.WriteInt(-CORCKA_BEGIN);
		}

        //чтение винтов
        public virtual Screw readScrew(int type,IDataStream stream)
		{
			int s1;
			// Tags run from SCREW_BEGIN (20000): 20001 screwType, 20002 d, 20003 bD, 20004 k,
			// 20005 bL, 20006 l, 20007 Name, 20008 price, 20009 currency name, then 20010 to
			// 20013.
			int start = SCREW_BEGIN;
			if( (s1=stream.ReadInt())!=start)
			{
				return null;
			}
			Screw sC = new Screw();
			while((s1=stream.ReadInt()) != -start)
			{
				switch(s1-start)
				{
					case 1:
						//тип винта
						{
							sC.screwType = stream.ReadInt();
						}break;
					case 2:
						{
							sC.d = stream.ReadDouble();
						}break;
					case 3:
						{
							sC.bD = stream.ReadDouble();
						}break;
					case 4:
						{
							sC.k = stream.ReadDouble();
						}break;
					case 5:
						{
							sC.bL = stream.ReadDouble();
						}break;
					case 6:
						{
							sC.l = stream.ReadDouble();
						}break;
					case 7://name
					{
						sC.Name = stream.ReadString();
					}break;
					case 8: //price
						{
							sC.price = stream.ReadDouble();
						}break;
					case 9:
					{
						string temp = stream.ReadString();
						if(m_currencyList != null)
						{
							sC.currency = (fo.material.CurrencyProp)m_currencyList.findObject(temp);
						}
					}break;
					case 10:
					{
						sC.code = stream.ReadString();
					}break;
					case 11:
					{
						readOperationList(sC, stream);
					}break;
					case 12://дополнительная стоимость
					{
						sC.extra = stream.ReadDouble();
					}break;
					case 13:
					{
						sC.comment = stream.ReadString();
					}break;
					default:
					break;
				}
			}
			// type comes from the caller, not the file: readBinding passes 32, 64 or 8 according
			// to the section, and readFasteningAngleA passes -1 for its embedded screw.
			sC.type = type;
			return sC;
		}

        //for version old =319234048
        protected internal virtual Screw readScrewOld(int type,IDataStream file)
		{
			// Old untagged screw layout: one int and five doubles followed by the name, in the
			// order written here.
			Screw sC = new Screw();
			sC.screwType = file.ReadInt();
			sC.d = file.ReadDouble();
			sC.bD = file.ReadDouble();
			sC.k = file.ReadDouble();
			sC.bL = file.ReadDouble();
			sC.l = file.ReadDouble();
			sC.Name = file.ReadString();
			if(m_currencyList != null)
			{
				sC.currency = (fo.material.CurrencyProp)m_currencyList.getItem(0);
				if(sC.currency != null)
				{
					sC.currency.usedCount++;
				}
			}
			sC.type = type;
			return sC;
		}
		
		public virtual void writeScrew(Screw data, IDataStream file)
		{                                                      
			// Example: with a currency the tags are 20000 through 20009 in sequence; without one,
			// start stops at 20009, which is why code is written under the fixed tag 20010.
			int start = SCREW_BEGIN;
			file.WriteInt(start++);
			fo.SimpleData.writeSimpleData(file,start++,data.screwType);
			fo.SimpleData.writeSimpleData(file,start++,data.d);
			fo.SimpleData.writeSimpleData(file,start++,data.bD);
			fo.SimpleData.writeSimpleData(file,start++,data.k);
			fo.SimpleData.writeSimpleData(file,start++,data.bL);
			fo.SimpleData.writeSimpleData(file,start++,data.l);
			fo.SimpleData.writeSimpleData(file,start++,data.Name);
			fo.SimpleData.writeSimpleData(file,start++,data.price);
			if(data.currency!=null && data.currency.Name!=null)
			{
				fo.SimpleData.writeSimpleData(file,start++,data.currency.Name);
			}
			// Fixed offsets 10 to 13 match cases 10 to 13 in readScrew whether or not a currency
			// was written.
			fo.SimpleData.writeSimpleData(file,(SCREW_BEGIN+10),data.code);
			writeOperationList(data,(SCREW_BEGIN+11),file);
			fo.SimpleData.writeSimpleData(file,(SCREW_BEGIN+12),data.extra);
			fo.SimpleData.writeSimpleData(file,(SCREW_BEGIN+13),data.comment);
			file.WriteInt(-SCREW_BEGIN);
		}
		
		public virtual void writeScrew(Screw data, File file)
		{                                                     
			// File counterpart of the IDataStream writer above; both must change together to keep
			// the two writeBinding paths producing identical files.
			int start = SCREW_BEGIN;
			file.WriteInt(start++);
			fo.SimpleData.writeSimpleData(file,start++,data.screwType);
			fo.SimpleData.writeSimpleData(file,start++,data.d);
			fo.SimpleData.writeSimpleData(file,start++,data.bD);
			fo.SimpleData.writeSimpleData(file,start++,data.k);
			fo.SimpleData.writeSimpleData(file,start++,data.bL);
			fo.SimpleData.writeSimpleData(file,start++,data.l);
			fo.SimpleData.writeSimpleData(file,start++,data.Name);
			fo.SimpleData.writeSimpleData(file,start++,data.price);
			if(data.currency!=null && data.currency.Name!=null)
			{
				fo.SimpleData.writeSimpleData(file,start++,data.currency.Name);
			}
			fo.SimpleData.writeSimpleData(file,(SCREW_BEGIN+10),data.code);
			writeOperationList(data,(SCREW_BEGIN+11), file);
			fo.SimpleData.writeSimpleData(file,(SCREW_BEGIN+12),data.extra);
			fo.SimpleData.writeSimpleData(file,(SCREW_BEGIN+13),data.comment);
			file.WriteInt(-SCREW_BEGIN);
		}

        //чтение шканинга
        public virtual Dowel readDowel(DataStream file)
		{
			int s1;
			// Dowel records use DOWEL_BEGIN (30000): 30001 d, 30002 bL, 30003 l, 30004 l1, 30005
			// Name, 30006 price, 30007 currency, 30008 code, 30009 operations, 30010 extra and
			// 30011 comment.
			int start = DOWEL_BEGIN;
			if( (s1=file.ReadInt()) != start)
			{
				return null;
			}
			Dowel dL = new Dowel();
			while((s1=file.ReadInt()) != -start)
			{
				switch(s1-start)
				{
					case 1: //диаметр
					{
						dL.d = file.ReadDouble();
					}break;
					case 2:
					{
						dL.bL = file.ReadDouble();
					}break;
					case 3:
					{
						dL.l = file.ReadDouble();
					}break;
					case 4:
					{
						dL.l1 = file.ReadDouble();
					}break;
					case 5://name
					{
						dL.Name = file.ReadString();
					}break;
					case 6://price
					{
						dL.price = file.ReadDouble();
					}break;
					case 7:
					{
						string temp = file.ReadString();
						if(m_currencyList != null)
						{
							dL.currency = (fo.material.CurrencyProp)m_currencyList.findObject(temp);
						}
					}break;
					case 8:
					{
						dL.code = file.ReadString();
					}break;
					case 9:
					{
						readOperationList(dL, file);
					}break;
					case 10://дополнительная стоимость
					{
						dL.extra = file.ReadDouble();
					}break;
					case 11:
					{
						dL.comment = file.ReadString();
					}break;
					default:
					break;
				}
			}
			// Type code fixed at 4 on every Dowel read, in both the tagged and the old reader.
			dL.type = 4;
			return dL;
		}

        protected internal virtual Dowel readDowelOld(DataStream file)
		{
			// Old dowel layout: four doubles and a name, with no tags, price or currency in the
			// stream.
			Dowel dL = new Dowel();
			dL.d = file.ReadDouble();
			dL.bL = file.ReadDouble();
			dL.l = file.ReadDouble();
			dL.l1 = file.ReadDouble();
			dL.Name = file.ReadString();
			if(m_currencyList != null)
			{
				dL.currency = (fo.material.CurrencyProp)m_currencyList.getItem(0);
				if(dL.currency != null)
				{
					dL.currency.usedCount++;
				}
			}
			dL.type = 4;
			return dL;
		}

        protected internal virtual void writeDowel(Dowel data, IDataStream file)
		{
            // Sequential tags stop at 30007 for currency; code, operations, extra and comment use
            // fixed tags 30008 to 30011 so an absent currency does not move them.
            int start = DOWEL_BEGIN;
			file.WriteInt(start++);
			fo.SimpleData.writeSimpleData(file,start++,data.d);
			fo.SimpleData.writeSimpleData(file,start++,data.bL);
			fo.SimpleData.writeSimpleData(file,start++,data.l);
			fo.SimpleData.writeSimpleData(file,start++,data.l1);
			fo.SimpleData.writeSimpleData(file,start++,data.Name);
			fo.SimpleData.writeSimpleData(file,start++,data.price);
			if(data.currency!=null && data.currency.Name!=null)
			{
				fo.SimpleData.writeSimpleData(file,start++,data.currency.Name);
			}

			// Must stay equal to the case numbers in readDowel; renumbering one side makes the
			// reader ignore the field.
			fo.SimpleData.writeSimpleData(file,(DOWEL_BEGIN+8),data.code);
			writeOperationList(data,(DOWEL_BEGIN+9),file);
			fo.SimpleData.writeSimpleData(file,(DOWEL_BEGIN+10),data.extra);
			fo.SimpleData.writeSimpleData(file,(DOWEL_BEGIN+11),data.comment);
			file.WriteInt(-DOWEL_BEGIN);
		}

		protected internal virtual void writeDowel(Dowel data, File file)
		{
			// File overload with the same tag layout as the IDataStream writeDowel.
			int start = DOWEL_BEGIN;
			file.WriteInt(start++);
			fo.SimpleData.writeSimpleData(file,start++,data.d);
			fo.SimpleData.writeSimpleData(file,start++,data.bL);
			fo.SimpleData.writeSimpleData(file,start++,data.l);
			fo.SimpleData.writeSimpleData(file,start++,data.l1);
			fo.SimpleData.writeSimpleData(file,start++,data.Name);
			fo.SimpleData.writeSimpleData(file,start++,data.price);
			if(data.currency!=null && data.currency.Name!=null)
			{
				fo.SimpleData.writeSimpleData(file,start++,data.currency.Name);
			}

			fo.SimpleData.writeSimpleData(file,(DOWEL_BEGIN+8),data.code);
			writeOperationList(data,(DOWEL_BEGIN+9),file);
			fo.SimpleData.writeSimpleData(file,(DOWEL_BEGIN+10),data.extra);
			fo.SimpleData.writeSimpleData(file,(DOWEL_BEGIN+11),data.comment);
			file.WriteInt(-DOWEL_BEGIN);
		}

        //кронштйны мебельной полки класса А
        //данных для кронштейнов типа В нет => стандартный элемент
        public virtual ShelfHolderA readShelfHolderA(DataStream file)
		{
			int s1;
			// ShelfHolderA tags from 40000: six doubles at 40001 to 40006, Name 40007, price
			// 40008, currency 40009, then code, operations, extra and comment at 40010 to 40013.
			int start = SHELF_HOLDDER_BEGIN;
			if((s1=file.ReadInt()) != start)
			{
				return null;
			}
			ShelfHolderA sHA = new ShelfHolderA();
			while((s1=file.ReadInt()) != -start)
			{
				switch(s1-start)
				{
					case 1:
					{
						sHA.d = file.ReadDouble();
					}break;
					case 2:
					{
						sHA.bD = file.ReadDouble();
					}break;
					case 3:
					{
						sHA.bL = file.ReadDouble();
					}break;
					case 4:
					{
						sHA.l = file.ReadDouble();
					}break;
					case 5:
					{
						sHA.l1 = file.ReadDouble();
					}break;
					case 6:
					{
						sHA.l2 = file.ReadDouble();
					}break;
					case 7://name
					{
						sHA.Name = file.ReadString();
					}break;
					case 8://price
					{
						sHA.price = file.ReadDouble();
					}break;
					case 9:
					{
						string temp = file.ReadString();
						if(m_currencyList != null)
						{
							sHA.currency = (fo.material.CurrencyProp)m_currencyList.findObject(temp);
						}
					}break;
					case 10:
					{
						sHA.code = file.ReadString();
					}break;
					case 11:
					{
						readOperationList(sHA, file);
					}break;
					case 12://дополнительная стоимость
					{
						sHA.extra = file.ReadDouble();
					}break;
					case 13:
					{
						sHA.comment = file.ReadString();
					}break;

					default:
					break;
				}
			}
			// Every ShelfHolderA read gets type code 128, in the tagged and the old reader alike.
			sHA.type = 128;
			return sHA;
		}
		
		protected internal virtual ShelfHolderA readShelfHolderAOld(DataStream file)
		{
			// Old layout: six doubles then the name, read in exactly this order.
			ShelfHolderA sHA = new ShelfHolderA();
			sHA.d = file.ReadDouble();
			sHA.bD = file.ReadDouble();
			sHA.bL = file.ReadDouble();
			sHA.l = file.ReadDouble();
			sHA.l1 = file.ReadDouble();
			sHA.l2 = file.ReadDouble();
			sHA.Name = file.ReadString();
			if(m_currencyList != null)
			{
				sHA.currency = (fo.material.CurrencyProp)m_currencyList.getItem(0);
				if(sHA.currency != null)
				{
					sHA.currency.usedCount++;
				}
			}
			sHA.type = 128;
			return sHA;
		}

		public virtual void writeShelfHolderA(ShelfHolderA data, IDataStream file)
		{
			// Sequential tags 40000 to 40009, with 40009 used only when a currency with a name
			// exists; the trailing fields use fixed offsets.
			int start = SHELF_HOLDDER_BEGIN;
			file.WriteInt(start++);
			fo.SimpleData.writeSimpleData(file,start++,data.d);
			fo.SimpleData.writeSimpleData(file,start++,data.bD);
			fo.SimpleData.writeSimpleData(file,start++,data.bL);
			fo.SimpleData.writeSimpleData(file,start++,data.l);
			fo.SimpleData.writeSimpleData(file,start++,data.l1);
			fo.SimpleData.writeSimpleData(file,start++,data.l2);
			fo.SimpleData.writeSimpleData(file,start++,data.Name);
			fo.SimpleData.writeSimpleData(file,start++,data.price);
			if(data.currency!=null && data.currency.Name!=null)
			{
				fo.SimpleData.writeSimpleData(file,start++,data.currency.Name);
			}

			// Fixed tag 40010 for code, independent of whether the currency line above advanced
			// start.
			fo.SimpleData.writeSimpleData(file,(SHELF_HOLDDER_BEGIN+10),data.code);
			writeOperationList(data,(SHELF_HOLDDER_BEGIN+11),file);
			fo.SimpleData.writeSimpleData(file,(SHELF_HOLDDER_BEGIN+12),data.extra);
			fo.SimpleData.writeSimpleData(file,(SHELF_HOLDDER_BEGIN+13),data.comment);
			file.WriteInt(-SHELF_HOLDDER_BEGIN);
		}

		public virtual void writeShelfHolderA(ShelfHolderA data, File file)
		{			
			// File overload; same layout as the IDataStream writeShelfHolderA.
			int start = SHELF_HOLDDER_BEGIN;
			file.WriteInt(start++);
			fo.SimpleData.writeSimpleData(file,start++,data.d);
			fo.SimpleData.writeSimpleData(file,start++,data.bD);
			fo.SimpleData.writeSimpleData(file,start++,data.bL);
			fo.SimpleData.writeSimpleData(file,start++,data.l);
			fo.SimpleData.writeSimpleData(file,start++,data.l1);
			fo.SimpleData.writeSimpleData(file,start++,data.l2);
			fo.SimpleData.writeSimpleData(file,start++,data.Name);
			fo.SimpleData.writeSimpleData(file,start++,data.price);
			if(data.currency!=null && data.currency.Name!=null)
			{
				fo.SimpleData.writeSimpleData(file,start++,data.currency.Name);
			}

			fo.SimpleData.writeSimpleData(file,(SHELF_HOLDDER_BEGIN+10),data.code);
			writeOperationList(data,(SHELF_HOLDDER_BEGIN+11),file);
			fo.SimpleData.writeSimpleData(file,(SHELF_HOLDDER_BEGIN+12),data.extra);
			fo.SimpleData.writeSimpleData(file,(SHELF_HOLDDER_BEGIN+13),data.comment);
			file.WriteInt(-SHELF_HOLDDER_BEGIN);
		}

        //методы чтения/записи класса FasteningAngleA
        public virtual FasteningAngleA readFasteningAngleA(IDataStream file)
		{
			int s1;
			// FasteningAngleA tags from 50000: a to h at 50001 to 50005, Name 50006, isCork 50007,
			// isScrew 50008, price 50009, currency 50010, then 50011 to 50014, plus nested
			// elements at 50090 and 50091.
			int start = FASTENING_ANGLE_A_BEGIN;
			if((s1=file.ReadInt()) != start)
			{
				return null;
			}
			FasteningAngleA fAA = new FasteningAngleA();
			while((s1=file.ReadInt()) != -start)
			{
				switch(s1-start)
				{
					case 1:
					{
						fAA.a = file.ReadDouble();
					}break;
					case 2:
					{
						fAA.b = file.ReadDouble();
					}break;
					case 3:
					{
						fAA.c = file.ReadDouble();
					}break;
					case 4:
					{
						fAA.d = file.ReadDouble();
					}break;
					case 5:
					{
						fAA.h = file.ReadDouble();
					}break;
					case 6://name
					{
						fAA.Name = file.ReadString();
					}break;
					case 7:
					{
						// The flags are read separately from the nested records; readBinding later
						// relies on isCork and isScrew to decide which references to re-link.
						fAA.isCork = file.ReadBoolean();
					}break;
					case 8:
					{
						fAA.isScrew = file.ReadBoolean();
					}break;
					case 9://price
					{
						fAA.price = file.ReadDouble();
					}break;
					case 10:
					{
						string temp = file.ReadString();
						if(m_currencyList != null)
						{
							fAA.currency = (fo.material.CurrencyProp)m_currencyList.findObject(temp);
						}
					}break;
					case 11:
					{
						fAA.code = file.ReadString();
					}break;
					case 12:
					{
						readOperationList(fAA, file);
					}break;
					case 13://дополнительная стоимость
					{
						fAA.extra = file.ReadDouble();
					}break;
					case 14:
					{
						fAA.comment = file.ReadString();
					}break;
					// Tag 50090 is followed by a complete CorkA record opened by 10000 and closed
					// by -10000, which readCorkA consumes before the loop reads the next tag.
					case 90:
					{
						fAA.cork = readCorkA(file);
					}break;
					case 91:
					{
						// The nested screw is read as a standalone copy with type -1; readBinding
						// replaces it with the matching screw from the screw sections when one
						// exists.
						fAA.screw = readScrew(-1,file);
					}break;
					default:
					break;
				}
			}
			// Type code for every FasteningAngleA read is 1024.
			fAA.type = 1024;
			return fAA;
		}

		protected internal virtual FasteningAngleA readFasteningAngleAOld(IDataStream file)
		{
			// Old layout: five doubles, the name, two bool flags, then the nested records, in
			// fixed order.
			FasteningAngleA fAA = new FasteningAngleA();
			fAA.a = file.ReadDouble();
			fAA.b = file.ReadDouble();
			fAA.c = file.ReadDouble();
			fAA.d = file.ReadDouble();
			fAA.h = file.ReadDouble();
			fAA.Name = file.ReadString();
			fAA.isCork = file.ReadBoolean();
			fAA.isScrew = file.ReadBoolean();
			// The nested cork follows inline only when its flag is set, so the flags must be read
			// before deciding how much data follows.
			if(fAA.isCork)
			{
				if((fAA.cork=readCorkAOld(file)) == null)
				{
					fAA.isCork = false;
				}
			}
			// Same for the screw, which follows the cork when both flags are set; a null result
			// clears the flag so later re-linking skips it.
			if(fAA.isScrew)
			{
				if((fAA.screw = readScrewOld(-1,file)) == null)
				{
					fAA.isScrew = false;
				}
			}
			// Currency is taken from item 0 of the list because the old layout stores none;
			// readBindingOld overrides it with its main currency.
			if(m_currencyList != null)
			{
				fAA.currency = (fo.material.CurrencyProp)m_currencyList.getItem(0);
				if(fAA.currency != null)
				{
					fAA.currency.usedCount++;
				}
			}
			fAA.type = 1024;
			return fAA;
		}

		public virtual void writeFasteningAngleA(FasteningAngleA data, IDataStream file)
		{
			// Sequential tags 50000 to 50010 cover the dimensions, name, both flags, price and the
			// optional currency.
			int start = FASTENING_ANGLE_A_BEGIN;
			file.WriteInt(start++);
			fo.SimpleData.writeSimpleData(file,start++,data.a);
			fo.SimpleData.writeSimpleData(file,start++,data.b);
			fo.SimpleData.writeSimpleData(file,start++,data.c);
			fo.SimpleData.writeSimpleData(file,start++,data.d);
			fo.SimpleData.writeSimpleData(file,start++,data.h);
			fo.SimpleData.writeSimpleData(file,start++,data.Name);

			// Flags are stored even when the nested element is missing, so a reader may see isCork
			// true with no tag 50090 following.
			fo.SimpleData.writeSimpleData(file,start++,data.isCork);
			fo.SimpleData.writeSimpleData(file,start++,data.isScrew);
			fo.SimpleData.writeSimpleData(file,start++,data.price);
			if(data.currency!=null && data.currency.Name!=null)
			{
				fo.SimpleData.writeSimpleData(file,start++,data.currency.Name);
			}
		
			// Fixed offsets 11 to 14 keep code, operations, extra and comment stable whether or
			// not the currency was written.
			fo.SimpleData.writeSimpleData(file,(FASTENING_ANGLE_A_BEGIN+11),data.code);
			writeOperationList(data,(FASTENING_ANGLE_A_BEGIN+12),file);
			fo.SimpleData.writeSimpleData(file,(FASTENING_ANGLE_A_BEGIN+13),data.extra);
			fo.SimpleData.writeSimpleData(file,(FASTENING_ANGLE_A_BEGIN+14),data.comment);
			// The nested tag is written with WriteInt alone because no value follows it directly,
			// only a whole CorkA record; nothing is written when either the flag is off or the
			// cork is null.
			if(data.isCork && data.cork!=null)
			{
				file.WriteInt(FASTENING_ANGLE_A_BEGIN+90);
				writeCorkA(data.cork,file);
			}

			// The nested screw follows the same pattern under tag 50091 with a full Screw record.
			if(data.isScrew && data.screw!=null)
			{
				file.WriteInt(FASTENING_ANGLE_A_BEGIN+91);
				writeScrew(data.screw,file);
			}
			// Closes the angle record after any nested records, so the nested end tags (-10000,
			// -20000) are consumed by their own readers and do not stop this loop.
			file.WriteInt(-FASTENING_ANGLE_A_BEGIN);
		}

        //методы чтения/записи класса FasteningAngleB
        public virtual FasteningAngleB readFasteningAngleB(IDataStream file)
		{
			int s1;
			// FasteningAngleB tags from 60000: a, b, c, d, h, h1 at 60001 to 60006, Name 60007,
			// price 60008, currency 60009, then 60010 to 60013; there are no nested elements.
			int start = FASTENING_ANGLE_B_BEGIN;
			if((s1=file.ReadInt()) != start)
			{
				return null;
			}
			FasteningAngleB fAB = new FasteningAngleB();
			while((s1=file.ReadInt()) != -start)
			{
				switch(s1-start)
				{
					case 1:
					{
						fAB.a = file.ReadDouble();
					}break;
					case 2:
					{
						fAB.b = file.ReadDouble();
					}break;
					case 3:
					{
						fAB.c = file.ReadDouble();
					}break;
					case 4:
					{
						fAB.d = file.ReadDouble();
					}break;
					case 5:
					{
						fAB.h = file.ReadDouble();
					}break;
					case 6:
					{
						fAB.h1 = file.ReadDouble();
					}break;
					case 7://name
					{
						fAB.Name = file.ReadString();
					}break;
					case 8://price
					{
						fAB.price = file.ReadDouble();
					}break;
					case 9:
					{
						string temp = file.ReadString();
						if(m_currencyList != null)
						{
							fAB.currency = (fo.material.CurrencyProp)m_currencyList.findObject(temp);
						}
					}break;
					case 10:
					{
						fAB.code = file.ReadString();
					}break;
					case 11:
					{
						readOperationList(fAB, file);
					}break;
					case 12://дополнительная стоимость
					{
						fAB.extra = file.ReadDouble();
					}break;
					case 13:
					{
						fAB.comment = file.ReadString();
					}break;
					default:
					break;
				}
			}
			// Type code for every FasteningAngleB read is 2048.
			fAB.type = 2048;
			return fAB;
		}

		protected internal virtual FasteningAngleB readFasteningAngleBOld(IDataStream file)
		{
			// Old layout: six doubles then the name, with no tags.
			FasteningAngleB fAB = new FasteningAngleB();
			fAB.a = file.ReadDouble();
			fAB.b = file.ReadDouble();
			fAB.c = file.ReadDouble();
			fAB.d = file.ReadDouble();
			fAB.h = file.ReadDouble();
			fAB.h1 = file.ReadDouble();
			fAB.Name = file.ReadString();
			if(m_currencyList != null)
			{
				fAB.currency = (fo.material.CurrencyProp)m_currencyList.getItem(0);
				if(fAB.currency != null)
				{
					fAB.currency.usedCount++;
				}
			}
			// Only this old reader sets code explicitly, to an empty string; the other old readers
			// leave code at its default.
			fAB.code = string.Empty;
			fAB.type = 2048;
			return fAB;
		}

		public virtual void writeFasteningAngleB(FasteningAngleB data, IDataStream file)
		{
			// Sequential tags end at 60009 for currency; fixed offsets take over from 60010.
			int start = FASTENING_ANGLE_B_BEGIN;
			file.WriteInt(start++);
			fo.SimpleData.writeSimpleData(file,start++,data.a);
			fo.SimpleData.writeSimpleData(file,start++,data.b);
			fo.SimpleData.writeSimpleData(file,start++,data.c);
			fo.SimpleData.writeSimpleData(file,start++,data.d);
			fo.SimpleData.writeSimpleData(file,start++,data.h);
			fo.SimpleData.writeSimpleData(file,start++,data.h1);
			fo.SimpleData.writeSimpleData(file,start++,data.Name);
			fo.SimpleData.writeSimpleData(file,start++,data.price);
			if(data.currency!=null && data.currency.Name!=null)
			{
				fo.SimpleData.writeSimpleData(file,start++,data.currency.Name);
			}
			fo.SimpleData.writeSimpleData(file,(FASTENING_ANGLE_B_BEGIN+10),data.code);
			writeOperationList(data,(FASTENING_ANGLE_B_BEGIN+11),file);
			fo.SimpleData.writeSimpleData(file,(FASTENING_ANGLE_B_BEGIN+12),data.extra);
			fo.SimpleData.writeSimpleData(file,(FASTENING_ANGLE_B_BEGIN+13),data.comment);
			file.WriteInt(-FASTENING_ANGLE_B_BEGIN);
		}

        //метод чтения и записи отверстий
        public virtual Hole readHole(DataStream file)
		{
			int s1;
			// Hole tags from 70000: d 70001, diam 70002, bL 70003, len 70004, Name 70005, price
			// 70006, currency 70007, operations 70008 and comment 70009; holes carry no code or
			// extra.
			int start = HOLE_BEGIN;
			if((s1=file.ReadInt()) != start)
			{
				return null;
			}
			Hole hl = new Hole();
			while((s1=file.ReadInt()) != -start)
			{
				switch(s1-start)
				{
					case 1:
					{
						hl.d = file.ReadDouble();
					}break;
					case 2:
					{
						hl.diam = file.ReadDouble();
					}break;
					case 3:
					{
						hl.bL = file.ReadDouble();
					}break;
					case 4:
					{
						hl.len = file.ReadDouble();
					}break;
					case 5://name
					{
						hl.Name = file.ReadString();
					}break;
					case 6: //price
					{
						hl.price = file.ReadDouble();
					}break;
					case 7:
					{
						string temp = file.ReadString();
						if(m_currencyList != null)
						{
							hl.currency = (fo.material.CurrencyProp)m_currencyList.findObject(temp);
						}
					}break;
					case 8:
					{
						readOperationList(hl, file);
					}break;
					case 9:
					{
						hl.comment = file.ReadString();
					}break;
					default:
					break;
				}
			}
			// Type code for every Hole read is 256; holes exist only in the tagged format, as the
			// old layout has no hole section.
			hl.type = 256;
			return hl;
		}

		public virtual void writeHole(Hole data, IDataStream file)
		{
			// Sequential tags reach 70007 only with a currency; operations and comment then use
			// fixed tags 70008 and 70009.
			int start = HOLE_BEGIN;
			file.WriteInt(start++);
			fo.SimpleData.writeSimpleData(file,start++,data.d);
			fo.SimpleData.writeSimpleData(file,start++,data.diam);
			fo.SimpleData.writeSimpleData(file,start++,data.bL);
			fo.SimpleData.writeSimpleData(file,start++,data.len);
			fo.SimpleData.writeSimpleData(file,start++,data.Name);
			fo.SimpleData.writeSimpleData(file,start++,data.price);
			if(data.currency!=null && data.currency.Name!=null)
			{
				fo.SimpleData.writeSimpleData(file,start++,data.currency.Name);
			}

			// No code field is written for holes, so operations follow directly after the optional
			// currency.
			writeOperationList(data,(HOLE_BEGIN+8),file);
			fo.SimpleData.writeSimpleData(file,(HOLE_BEGIN+9),data.comment);
			file.WriteInt(-HOLE_BEGIN);
		}

        //методы чтения, вывода из файла
        //полное описание элемента бинда 
        public virtual Binding readBinding(string fileName)
		{
			// Replaces the stored path, so later parameterless calls use this file as well.
			_name = fileName;
			return readBinding();
		}

        public virtual Binding readBinding(DataStream file)
		{
			Binding bind = null;
			int s1,i,k,j,n,m,s,x,t;
			try
			{
				// The first int decides the format: VERSIONOLD for the untagged layout, VERSION
				// for the tagged one.
				s1 = file.ReadInt();

				if(s1 == VERSIONOLD)
				{
					// The version int has already been consumed, and readBindingOld reads and
					// checks it itself, so the stream is rewound to its start before delegating.
					file.Position = 0;
					return readBindingOld(file);
				}

				// Any other first int means the stream is not a catalogue of either known format.
				if(s1 != VERSION)
				{
					return null;
				}
				
				// Sections arrive as an id, a count and that many records; a section absent from
				// the stream leaves its array at the Binding default.
				bind = new Binding();
                // -1 ends the section list, matching the final WriteInt(-1) in writeBinding.
                while ((s1 = file.ReadInt()) != -1)
				{
                    switch (s1)
					{
                        case 1:
                        {
                            // A count of zero yields a null array rather than an empty one, so an
                            // empty array written by writeBinding comes back as null; a negative
                            // count makes the array allocation throw, which the catch below turns
                            // into a null result.
                            i = file.ReadInt();
                            if (i != 0)
                            {
                                bind.cork = new CorkA[i];
                                for(k=0; k<i; k++)
                                {
                                    // An element reader that finds the wrong start tag stores null
                                    // in the slot and has already consumed that int.
                                    bind.cork[k]=readCorkA(file);
                                }
                            }
                            else
                            {
                                bind.cork = null;
                            }
                            break;
                        }
                        case 2:
                        {
                            i = file.ReadInt();
                            if (i != 0)
                            {
                                bind.cSunkScrew = new Screw[i];
                                for(j=0; j<i; j++)
                                {
                                    // Screw type codes depend on the section: 32 for section 2, 64
                                    // for section 3 and 8 for section 4, since the code itself is
                                    // never written.
                                    bind.cSunkScrew[j] = readScrew(32, file);
                                }
                            }
                            else
                            {
                                bind.cSunkScrew = null;
                            }
                            break;
                        }
                        case 3:
                        {
                            i = file.ReadInt();
                            if (i != 0)
                            {
                                bind.cylScrew = new Screw[i];
                                for(k=0; k<i; k++)
                                {
                                    bind.cylScrew[k] = readScrew(64, file);
                                }
                            }
                            else
                            {
                                bind.cylScrew = null;
                            }
                            break;
                        }
                        case 4:
                        {
                            i = file.ReadInt();
                            if (i != 0)
                            {
                                bind.woodScrew = new Screw[i];
                                for(m=0; m<i; m++)
                                {
                                    bind.woodScrew[m] = readScrew(8, file);
                                }
                            }
                            else
                            {
                                bind.woodScrew = null;
                            }
                            break;
                        }
                        case 5:
                        {
                            i = file.ReadInt();
                            if (i != 0)
                            {
                                bind.dowel = new Dowel[i];
                                for (n=0; n<i; n++)
                                {
                                    bind.dowel[n]=readDowel(file);
                                }
                            }
                            else
                            {
                                bind.dowel = null;
                            }
                            break;
                        }
                        case 6:
                        {
                            i = file.ReadInt();
                            if (i != 0)
                            {
                                bind.sHoldA = new ShelfHolderA[i];
                                for (s=0; s<i; s++)
                                {
                                    bind.sHoldA[s] = readShelfHolderA(file);
                                }
                            }
                            else
                            {
                                bind.sHoldA = null;
                            }
                            break;
                        }
                        case 7:
                        {
                            i = file.ReadInt();
                            if (i != 0)
                            {
                                bind.fAngleA = new FasteningAngleA[i];
                                for (x=0; x<i; x++)
                                {
                                    bind.fAngleA[x] = readFasteningAngleA(file);
                                }
                            }
                            else
                            {
                                bind.fAngleA = null;
                            }
                            break;
                        }
                        case 8:
                        {
                            i = file.ReadInt();
                            if (i != 0)
                            {
                                bind.fAngleB = new FasteningAngleB[i];
                                for (t=0; t<i; t++)
                                {
                                    bind.fAngleB[t] = readFasteningAngleB(file);
                                }
                            }
                            else
                            {
                                bind.fAngleB = null;
                            }
                            break;
                        }
                        case 9:
                        {
                            i = file.ReadInt();
                            if (i != 0)
                            {
                                bind.hole = new Hole[i];
                                for (j=0; j<i;j++)
                                {
                                    bind.hole[j]=readHole(file);
                                }
                            }
                            else
                            {
                                bind.hole = null;
                            }
                            break;
                        }                    
						// An unknown section id is skipped without reading its count or records.
						default:
						break;
                    }                    
                }

				//проверка;             
				//всех пунктов типа А
				if(bind.fAngleA != null)
				{
					// Embedded cork and screw copies of each FasteningAngleA are replaced by the
					// equal elements from the shared sections, so one catalogue element is used by
					// reference and its usedCount grows per angle.
					for(i=0; i<bind.fAngleA.Length; i++)
					{
						if(bind.fAngleA[i].isCork)
						{
							// A cork with no equal in the cork section is dropped and its flag
							// cleared.
							fo.CommonBinding temp = findBindingElem(bind.fAngleA[i].cork, bind.cork, true);
							if(temp == null)
							{
								bind.fAngleA[i].cork = null;
								bind.fAngleA[i].isCork = false;
							}
							else
							{
								bind.fAngleA[i].cork = (CorkA)temp;
							}
						}

						if(bind.fAngleA[i].isScrew)
						{
							// Screws are searched in the order cylScrew, cSunkScrew, woodScrew;
							// the first section with a matching element wins, so a screw equal to
							// entries in two sections links to the earlier one.
							fo.CommonBinding temp = findBindingElem(bind.fAngleA[i].screw, bind.cylScrew,true);
							if(temp == null)
							{
								temp = findBindingElem(bind.fAngleA[i].screw, bind.cSunkScrew,true);
								if(temp == null)
								{
									temp = findBindingElem(bind.fAngleA[i].screw, bind.woodScrew,true);
								}
							}
							// Example: a screw found in none of the three sections ends with screw
							// null and isScrew false, and the next write omits tag 50091 for that
							// angle.
							if(temp == null)
							{
								bind.fAngleA[i].screw = null;
								bind.fAngleA[i].isScrew = false;
							}
							else
							{
								bind.fAngleA[i].screw = (Screw)temp;
							}
						}
					}
				}
			}
			catch(Exception)
			{
				// Any exception while reading, including a truncated stream, discards the partial
				// Binding and yields null.
				bind = null;
			}
			return bind;
		}

        public virtual Binding readBinding()
		{
			Binding bind = null;
			File file=null;
			// A missing file gives null without an exception, the same result as a corrupt one.
			if(System.IO.File.Exists(_name))
			{				
				try
				{
					// File converts to the DataStream overload, which handles both formats.
					file = File.OpenRead(_name);
					bind = readBinding(file);
				}
				catch(Exception)
				{
					bind = null;
				}
				finally
				{
					// The file is flushed and closed whether reading succeeded or not.
					if(file != null)
					{
						file.Flush();
						file.Close();
						file = null;
					}
				}
			}
			return bind;
		}

		//метод чтения бинда версии 319234048
		public virtual Binding readBindingOld(DataStream file)
		{
			// Old files hold no currency, so one currency is chosen for all elements: the list's
			// main currency, or item 0 when there is none.
			fo.material.CurrencyProp   mainCur = null;
			if(m_currencyList != null && m_currencyList.ItemsCount>0)
			{
				mainCur = fo.material.MaterialUtil.getMainCurrency(m_currencyList);
				if(mainCur == null)
				{
					mainCur = (fo.material.CurrencyProp)m_currencyList.getItem(0);
				}
			}
			Binding bind = null;
			try
			{
				int s1 = file.ReadInt();
				// Reads the same version int the caller already checked, since readBinding rewinds
				// the stream before calling here.
				if(s1 == VERSIONOLD)
				{
					bind = new Binding();

					// Old files have no section ids: seven counts in fixed order (cork,
					// countersunk, cylindrical and wood screws, dowels, shelf holders, angles A
					// and B) each followed by its untagged records.
					int count = file.ReadInt();
					if(count != 0)
					{
						bind.cork = new CorkA[count];
						for(int i=0; i<count; i++)
						{
							bind.cork[i] = readCorkAOld(file);
							if(bind.cork[i] != null)
							{
                                //устанавливаем по умолчанию первую валюту из списка   
								bind.cork[i].currency = mainCur;
								// Each element that receives mainCur counts one more use of it.
								if(mainCur != null)
								{
									mainCur.usedCount++;
								}
							}
						}
					}
					else
					{
						bind.cork = null;
					}

					count = file.ReadInt();
					if(count != 0)
					{
						bind.cSunkScrew = new Screw[count];
						for(int i=0; i<count; i++)
						{
							bind.cSunkScrew[i] = readScrewOld(32,file);
							if(bind.cSunkScrew[i] != null)
							{
                                //устанавливаем по умолчанию первую валюту из списка   
								bind.cSunkScrew[i].currency = mainCur;
								if(mainCur != null)
								{
									mainCur.usedCount++;
								}
							}
						}
					}
					else
					{
						bind.cSunkScrew = null;
					}

					count = file.ReadInt();
					if(count != 0)
					{
						bind.cylScrew = new Screw[count];
						for(int i=0; i<count; i++)
						{
							bind.cylScrew[i] = readScrewOld(64,file);
							if(bind.cylScrew[i] != null)
							{
                                //устанавливаем по умолчанию первую валюту из списка   
								bind.cylScrew[i].currency = mainCur;
								if(mainCur != null)
								{
									mainCur.usedCount++;
								}
							}
						}
					}
					else
					{
						bind.cylScrew = null;
					}

					count = file.ReadInt();
					if(count != 0)
					{
						bind.woodScrew = new Screw[count];
						for(int i=0; i<count; i++)
						{
							bind.woodScrew[i] = readScrewOld(8,file);
							if(bind.woodScrew[i] != null)
							{
                                //устанавливаем по умолчанию первую валюту из списка   
								bind.woodScrew[i].currency = mainCur;
								if(mainCur != null)
								{
									mainCur.usedCount++;
								}
							}
						}
					}
					else
					{
						bind.woodScrew = null;
					}

					count = file.ReadInt();
					if(count != 0)
					{
						bind.dowel = new Dowel[count];
						for(int i=0; i<count; i++)
						{
							bind.dowel[i] = readDowelOld(file);
							if(bind.dowel[i] != null)
							{
                                //устанавливаем по умолчанию первую валюту из списка   
								bind.dowel[i].currency = mainCur;
								if(mainCur != null)
								{
									mainCur.usedCount++;
								}
							}
						}
					}
					else
					{
						bind.dowel = null;
					}

					count=file.ReadInt();
					if(count != 0)
					{
						bind.sHoldA = new ShelfHolderA[count];
						for(int i=0; i<count; i++)
						{
							bind.sHoldA[i] = readShelfHolderAOld(file);
							if(bind.sHoldA[i] != null)
							{
                                //устанавливаем по умолчанию первую валюту из списка   
								bind.sHoldA[i].currency = mainCur;
								if(mainCur != null)
								{
									mainCur.usedCount++;
								}
							}
						}
					}
					else
					{
						bind.sHoldA = null;
					}

					count = file.ReadInt();
					if(count != 0)
					{
						bind.fAngleA = new FasteningAngleA[count];
						for(int i=0; i<count; i++)
						{
							bind.fAngleA[i] = readFasteningAngleAOld(file);
							if(bind.fAngleA[i] != null)
							{
                                //устанавливаем по умолчанию первую валюту из списка   
								bind.fAngleA[i].currency = mainCur;
								if(mainCur != null)
								{
									mainCur.usedCount++;
								}
							}
						}
					}
					else
					{
						bind.fAngleA = null;
					}

					count = file.ReadInt();
					if(count != 0)
					{
						bind.fAngleB = new FasteningAngleB[count];
						for(int i=0; i<count; i++)
						{
							bind.fAngleB[i] = readFasteningAngleBOld(file);
							if(bind.fAngleB[i] != null)
							{
                                //устанавливаем по умолчанию первую валюту из списка   
								bind.fAngleB[i].currency = mainCur;
								if(mainCur != null)
								{
									mainCur.usedCount++;
								}
							}
						}
					}
					else
					{
						bind.fAngleB = null;
					}
				}
				
				// Same re-linking pass as in the tagged reader, so angles from old files also
				// share the catalogue's cork and screw instances.
				if(bind.fAngleA != null)
				{
					for(int i=0; i<bind.fAngleA.Length; i++)
					{
						if(bind.fAngleA[i].isCork)
						{
							fo.CommonBinding temp = findBindingElem(bind.fAngleA[i].cork, bind.cork, true);
							if(temp == null)
							{
								bind.fAngleA[i].cork = null;
								bind.fAngleA[i].isCork = false;
							}
							else
							{
								bind.fAngleA[i].cork = (CorkA)temp;
							}
						}

						if(bind.fAngleA[i].isScrew)
						{
							fo.CommonBinding temp = findBindingElem(bind.fAngleA[i].screw, bind.cylScrew,true);
							if(temp == null)
							{
								temp = findBindingElem(bind.fAngleA[i].screw, bind.cSunkScrew,true);
								if(temp == null)
								{
									temp = findBindingElem(bind.fAngleA[i].screw, bind.woodScrew,true);
								}
							}
							if(temp == null)
							{
								bind.fAngleA[i].screw = null;
								bind.fAngleA[i].isScrew = false;
							}
							else
							{
								bind.fAngleA[i].screw = (Screw)temp;
							}
						}
					}
				}
			}
			catch(Exception)
			{
				bind = null;
			}
			finally
			{
				// This method closes the stream it was given, on success and on failure, so the
				// caller cannot keep reading from it.
				file.Flush();
				file.Close();
				file = null;
			}
			return bind;
		}

        public virtual bool writeBinding(Binding data, IDataStream dataStream)
		{
			bool ret = false;
			try
			{
							
				// Writes the tagged format only; nothing here produces the old layout.
				dataStream.WriteInt(VERSION);
				
				// Section ids 1 to 9 appear in readBinding's switch; each is written even when its
				// array is null, followed by a zero count.
				dataStream.WriteInt(1);//клеи(кроме двухкомпонентного)
				if(data.cork != null)
				{
					int len = data.cork.Length;
					dataStream.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						// A null slot in any array makes the element writer throw, and the whole
						// call then returns false with part of the data already written.
						writeCorkA(data.cork[i],dataStream);
					}
				}
				else
				{
					dataStream.WriteInt(0);
				}

				dataStream.WriteInt(2);//винты потайные
				if(data.cSunkScrew != null)
				{
					int len = data.cSunkScrew.Length;
					dataStream.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeScrew(data.cSunkScrew[i],dataStream);
					}
				}
				else
				{
					dataStream.WriteInt(0);
				}

				dataStream.WriteInt(3);//винты цилиндрические
				if(data.cylScrew != null)
				{
					int len = data.cylScrew.Length;
					dataStream.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeScrew(data.cylScrew[i],dataStream);
					}
				}
				else
				{
					dataStream.WriteInt(0);
				}

				dataStream.WriteInt(4);//шпильки
				if(data.woodScrew != null)
				{
					int len = data.woodScrew.Length;
					dataStream.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeScrew(data.woodScrew[i],dataStream);
					}
				}
				else
				{
					dataStream.WriteInt(0);
				}

				dataStream.WriteInt(5);
				if(data.dowel != null)
				{
					int len = data.dowel.Length;
					dataStream.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeDowel(data.dowel[i],dataStream);
					}
				}
				else
				{
					dataStream.WriteInt(0);
				}

				dataStream.WriteInt(6);
				if(data.sHoldA != null)
				{
					int len = data.sHoldA.Length;
					dataStream.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeShelfHolderA(data.sHoldA[i],dataStream);
					}
				}
				else
				{
					dataStream.WriteInt(0);
				}

				dataStream.WriteInt(7);
				if(data.fAngleA != null)
				{
					int len = data.fAngleA.Length;
					dataStream.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeFasteningAngleA(data.fAngleA[i],dataStream);
					}
				}
				else
				{
					dataStream.WriteInt(0);
				}

				dataStream.WriteInt(8);
				if(data.fAngleB != null)
				{
					int len = data.fAngleB.Length;
					dataStream.WriteInt(len);
					for(int i=0; i<len; i++	)
					{
						writeFasteningAngleB(data.fAngleB[i],dataStream);
					}
				}
				else
				{
					dataStream.WriteInt(0);
				}

				dataStream.WriteInt(9);
				if(data.hole != null)
				{
					int len = data.hole.Length;
					dataStream.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeHole(data.hole[i],dataStream);
					}
				}
				else
				{
					dataStream.WriteInt(0);
				}

				// Terminator that ends readBinding's section loop.
				dataStream.WriteInt(-1);
				ret = true;
				
			}
			catch(Exception)
			{
				ret = false;
			}

			return ret;
		}

        public virtual bool writeBinding(Binding data, File file)
		{
			bool ret = false;
			try
			{							
				// File overload with the same sequence of section ids and counts as the
				// IDataStream writer; the two must stay identical.
				file.WriteInt(VERSION);
				
				file.WriteInt(1);//клеи(кроме двухкомпонентного)
				if(data.cork != null)
				{
					int len = data.cork.Length;
					file.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeCorkA(data.cork[i],file);
					}
				}
				else
				{
					file.WriteInt(0);
				}

				file.WriteInt(2);//винты потайные
				if(data.cSunkScrew != null)
				{
					int len = data.cSunkScrew.Length;
					file.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeScrew(data.cSunkScrew[i],file);
					}
				}
				else
				{
					file.WriteInt(0);
				}

				file.WriteInt(3);//винты цилиндрические
				if(data.cylScrew != null)
				{
					int len = data.cylScrew.Length;
					file.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeScrew(data.cylScrew[i],file);
					}
				}
				else
				{
					file.WriteInt(0);
				}

				file.WriteInt(4);//шпильки
				if(data.woodScrew != null)
				{
					int len = data.woodScrew.Length;
					file.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeScrew(data.woodScrew[i],file);
					}
				}
				else
				{
					file.WriteInt(0);
				}

				file.WriteInt(5);
				if(data.dowel != null)
				{
					int len = data.dowel.Length;
					file.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeDowel(data.dowel[i],file);
					}
				}
				else
				{
					file.WriteInt(0);
				}

				file.WriteInt(6);
				if(data.sHoldA != null)
				{
					int len = data.sHoldA.Length;
					file.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeShelfHolderA(data.sHoldA[i],file);
					}
				}
				else
				{
					file.WriteInt(0);
				}

				file.WriteInt(7);
				if(data.fAngleA != null)
				{
					int len = data.fAngleA.Length;
					file.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeFasteningAngleA(data.fAngleA[i],file);
					}
				}
				else
				{
					file.WriteInt(0);
				}

				file.WriteInt(8);
				if(data.fAngleB != null)
				{
					int len = data.fAngleB.Length;
					file.WriteInt(len);
					for(int i=0; i<len; i++	)
					{
						writeFasteningAngleB(data.fAngleB[i],file);
					}
				}
				else
				{
					file.WriteInt(0);
				}

				file.WriteInt(9);
				if(data.hole != null)
				{
					int len = data.hole.Length;
					file.WriteInt(len);
					for(int i=0; i<len; i++)
					{
						writeHole(data.hole[i],file);
					}
				}
				else
				{
					file.WriteInt(0);
				}

				file.WriteInt(-1);
				ret = true;				
			}
			catch(Exception)
			{
				ret = false;
			}

			return ret;
		}

        public virtual bool writeBinding(Binding data,string fileName)
		{
			// Stores the new path for this instance before writing.
			_name = fileName;
			return writeBinding(data);
		}

        public virtual bool writeBinding(Binding data)
		{
			bool ret = false;
			
			// A null Binding is rejected before the file is touched.
			if(data  == null) 
					return ret;

			// When another holder has the bank, nothing is written and false is returned; without
			// any lock object canWrite allows the write.
			if(!canWrite())
			{
				return ret;
			}

            File file = null;
			try
			{
				// Target path for the data; it differs from _name only in backup mode when the
				// catalogue already exists.
				string _name1 = _name;
				bool rep = false;
				// Example: with backup mode and an existing "first.dat", the data goes to
				// "first.tmp" and is then swapped in, leaving the previous file as "first.bak".
				if(m_createBak)
				{
					if(System.IO.File.Exists(_name))
					{
						rep = true;
						_name1 = System.IO.Path.ChangeExtension(_name,".tmp");
					}
				}

				// File.Create writes straight to _name when no swap is planned, so in that case
				// the existing catalogue is overwritten as the write proceeds.
				file = File.Create(_name1);
				// The file is replaced only when writeBinding returned true, so a partial write
				// does not become the catalogue.
				ret = writeBinding(data,file);
				file.Flush();
				file.Close();
				file = null;
				if(m_createBak)
				{
					if(rep && ret)
					{
						string strBak = System.IO.Path.ChangeExtension(_name,".bak");
						// File.Replace moves the .tmp file over the catalogue and keeps the former
						// catalogue under the .bak name in one call.
						System.IO.File.Replace(_name1,_name,strBak);
					}
				}
			}
			catch(Exception ex)
			{
				ret = false;
				// Exceptions from file creation or the swap are traced and reported as false.
				baseDir.traceErrorMessage(ex);
			}
			finally
			{
				file = null;
			}			
			return ret;
		}

		public virtual string[] getStepCylCSV(string f_name)
		{
			string[] all=null;
			File file = null;
			try
			{
				file = File.OpenRead(f_name);
				// Reads the whole file as one ANSI string; the cast limits the file to int range.
				string s = file.ReadStringCharsAnsi((int)file.Length);
				file.Flush();
				file.Close();
				file = null;
				// Splits only on '\n', so lines from CRLF files keep a trailing '\r', and a final
				// newline yields an empty last element.
				all = s.Split("\n".ToCharArray());
			}
			catch(Exception)
			{
				return null;
			}
			return all;
		}
	}
}

/*
 * One row of a specification table. It holds seven text columns, reached by index or by named
 * properties, plus a row type and an optional owning partition that supplies the row number. Rows
 * sort by ordinal Name, then Code, and equality depends on the type. The static helpers turn lists
 * of commented objects into Item rows. They copy name, code and quantity, plus the comment for
 * bindings, and return how many rows were added.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using drarebex.util;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.ExportFurData.objxml;

namespace CyteRel.Plugins.ESKD.Specification {
	public class SpecListItem : IComparer, IComparable,  IEquatable<SpecListItem> {
		//type
		private SpecListItemType m_type;
		internal SpecListItemType Type { get { return m_type; } set { m_type = value; } }

		//parent partition
		private SpecListPart m_patition;
		internal SpecListPart ParentPatition { get { return m_patition; } set { m_patition = value; } } 

		//item nomber
		internal int Nomber {
			// -1 means the row has no number, because it has no partition or the partition is
			// inactive; otherwise the partition computes the number.
			get {
				if (m_patition == null || !m_patition.Active)
					return -1;

				return m_patition.getItemListNomber(this);
			}
		}
		
		//columns content
		public string Format { get { return column[0]; } set { column[0] = value; } }
		public string Zone { get { return column[1]; } set { column[1] = value; } }
		public string Position { get { return column[2]; } set { column[2] = value; } }
		public string Code { get { return column[3]; } set { column[3] = value; } }
		public string Name { get { return column[4]; } set { column[4] = value; } }
		public string Qtty { get { return column[5]; } set { column[5] = value; } }
		public string Comment{ get { return column[6]; } set { column[6] = value; } }

		/// <summary>
		/// Columns data
		/// </summary>
		public string[] column = new string[7];

		/// <summary>
		/// All seven cells are set to empty strings rather than null, so Name.Length in ToString
		/// works on a new row.
		/// </summary>
		public void ClearColumns() {
			for(int i=0; i<column.Length; i++) {
				column[i] = "";
			}
		}
		//----------------------------------------------------------------
		public SpecListItem() {
			m_type = SpecListItemType.Undefined;
			m_patition = null;
			ClearColumns();
		}

		public SpecListItem(SpecListPart part, SpecListItemType type) {
			m_type = type;
			m_patition = part;
			ClearColumns();
		}

		/// <summary>
		/// Writes the seven columns in index order, from Format first to Comment last.
		/// </summary>
		public virtual void WriteData(SupportClass.DataStream ds) {
			for(int i=0; i<7; i++) {
				ds.WriteString(column[i]);
			}
		}

		public virtual void ReadData(SupportClass.DataStream ds) {
			for(int i=0; i<7; i++) {
				ds.WriteString(column[i]);
			}
		}

		public override string ToString(){
			if(Name.Length == 0)
				return '\uFFFF'.ToString();
			return Name;
		}

		#region  IComparer Members
		/// <summary>
		/// Both arguments are cast, so any object that isn't a SpecListItem throws
		/// InvalidCastException. Example: names "Bolt" and "Bolt" tie, then codes "A1" and "A2"
		/// give a negative result.
		/// </summary>
		public virtual int Compare(object o1, object o2) {
			SpecListItem s1 = (SpecListItem)o1;
			SpecListItem s2 = (SpecListItem)o2;

			int ret = String.CompareOrdinal(s1.Name, s2.Name);
			if(ret == 0) {
				ret = String.CompareOrdinal(s1.Code, s2.Code);
			}

			return ret;
		}

		#endregion

		#region IComparable Members

		public virtual int CompareTo(object o2) {
			int retVal = this.Compare(this, o2);
			return retVal; 
		}
		#endregion

		public virtual int CompareName(object o1, object o2) {
			SpecListItem s1 = (SpecListItem)o1;
			SpecListItem s2 = (SpecListItem)o2;

			int ret = String.CompareOrdinal(s1.Name, s2.Name);

			return ret;
		}

		//------------- Static section --------------
		/// <summary>
		/// Добавить объекты из списка в набор строк спецификации
		/// </summary>
		/// <param name="brdList">список объектов</param>
		/// <param name="specItemList">набор строк спецификации</param>
		public static int AddBoardsToList(CommentedObjectListXML brdList, List<SpecListItem> specItemList) {
			// Reads the first qty entries of listObject. Each row gets type Item, while Format,
			// Zone and Position stay empty.
			for (int i = 0; i < brdList.qty; i++) {
				var sli = new SpecListItem();
				sli.Type = SpecListItemType.Item;
				CommentedObjectXML brd = brdList.listObject[i];

				sli.Name = brd.name;
				sli.Code = brd.code;
				sli.Qtty = brd.qty.ToString();
				
				specItemList.Add(sli);
			}
			return brdList.qty;
		}

		public static int AddProfilePartsToList(CommentedObjectXML[] profParts, List<SpecListItem> specItemList) {
			for (int i = 0; i < profParts.Length; i++) {
				var sli = new SpecListItem();
				sli.Type = SpecListItemType.Item;
				CommentedObjectXML profp = profParts[i];

				sli.Name = profp.name;
				sli.Code = profp.code;
				sli.Qtty = profp.qty.ToString();

				specItemList.Add(sli);
			}

			return profParts.Length;
		}

		public static int AddBindingToList(CommentedObjectListXML bndList, List<SpecListItem> specItemList) {
			for (int i = 0; i < bndList.qty; i++) {
				var sli = new SpecListItem();
				sli.Type = SpecListItemType.Item;
				CommentedObjectXML bnd = bndList.listObject[i];
				sli.Name = bnd.name;
				sli.Code = bnd.code;
				sli.Comment = bnd.Comment;
				sli.Qtty = bnd.qty.ToString();
				specItemList.Add(sli);
			}
			return bndList.qty;
		}

		/// <summary>
		/// True only for an Item row whose seven cells are all null or empty; header and undefined
		/// rows always return false. Example: an Item whose only filled cell is Qtty "2" stops at
		/// index 5 and returns false.
		/// </summary>
		public bool Empty() {
			bool ret = m_type == SpecListItemType.Item;
			if(ret)
				for(int i=0; i<column.Length; i++) {
					ret = string.IsNullOrEmpty(column[i]);
					if(!ret)
						break;
				}
			return ret;
		}

		#region IEquatable<SpecListItem> Members

		public bool Equals(SpecListItem ob) {
			// PartitionHeader and Undefined rows of the same type match by ordinal Name. All other
			// types fall to object.Equals, which matches only the same instance.
			bool eq = ob.Type == this.Type;
			if(eq)
				if(this.Type == SpecListItemType.PartitionHeader || this.Type == SpecListItemType.Undefined)
					eq = this.CompareName(this, ob) == 0;
				else
					eq = base.Equals(ob);
			
			return eq;
		}
		#endregion
	}
}

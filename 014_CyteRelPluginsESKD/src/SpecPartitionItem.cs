using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CyteRel.Plugins.ESKD
{
	/// <summary>
	/// »нформаци€ о разделе спецификации.
	/// </summary>
	public class SpecPartitionItem : System.Collections.IComparer
	{
		/// <summary>
		/// Indices 0 to 6 back Format, Zone, Position, Code, Name, Qtty and Comment in that order.
		/// </summary>
		public string[] column = new string[7];// 7 колонок спецификации

		private int m_nomber = -1;
		public int Nomber
		{
			set
			{
				m_nomber = value;
			}
			get
			{
				return m_nomber;
			}
		}// получетельно р€дов спецификации.

		/// <summary>
		/// ‘ормат
		/// </summary>
		public string Format
		{
			set
			{
				column[0] = value;
			}
			get
			{
				return column[0];
			}
		}

		/// <summary>
		/// «она
		/// </summary>
		public string Zone
		{
			set
			{
				column[1] = value;
			}
			get
			{
				return column[1];
			}
		}

		/// <summary>
		/// ѕозици€
		/// </summary>
		public string Position
		{
			set
			{
				column[2] = value;
			}
			get
			{
				return column[2];
			}
		}

		/// <summary>
		/// ќбозначение
		/// </summary>
		public string Code
		{
			set
			{
				column[3] = value;
			}
			get
			{
				return column[3];
			}
		}

		/// <summary>
		/// Ќаименование
		/// </summary>
		public string Name
		{
			set
			{
				column[4] = value;
			}
			get
			{
				return column[4];
			}
		}

		/// <summary>
		/// ,оличество
		/// </summary>
		public string Qtty
		{
			set
			{
				column[5] = value;
			}
			get
			{
				return column[5];
			}
		}

		/// <summary>
		/// ѕрим.
		/// </summary>
		public string Comment
		{
			set
			{
				column[6] = value;
			}
			get
			{
				return column[6];
			}
		}

		/// <summary>
		/// ’аркетизатор.
		/// </summary>
		public SpecPartitionItem()
		{
			// Every column starts as an empty string so Name.Length and the comparisons never see
			// null.
			for (int i = 0; i < column.Length; ++i)
			{
				column[i] = String.Empty;
			}
			m_nomber = -1;
		}

		/// <summary>
		/// ѕеревод в строку.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			if (Name.Length == 0)
			{
				// An empty name returns the single char U+FFFF, which sorts after any real name in
				// an ordinal comparison, so rows without a name land at the end of a sorted list.
				return String.Concat((char)0xFFFF);
			}
			return Name;
		}

		#region »нтерфейс IComparer - реализаци€ сравнени€ двух элементов

		public virtual int Compare(object o1, object o2)
		{
			// Both arguments must be SpecPartitionItem; any other type throws
			// InvalidCastException.
			SpecPartitionItem sti1 = (SpecPartitionItem)o1;
			SpecPartitionItem sti2 = (SpecPartitionItem)o2;

			// первичное сравнение - сравниваем строки
			int result = String.CompareOrdinal(sti1.Name, sti2.Name);

			if (result == 0)
				result = String.CompareOrdinal(sti1.Code, sti2.Code);

			return result;
		}

		#endregion
	};
}

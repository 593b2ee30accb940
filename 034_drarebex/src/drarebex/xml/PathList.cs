/*
 * Holds a list of path strings, each stored as a SimpleType element tagged "Item". Two lists are
 * compared by joining each list's paths into one string and comparing those strings with the
 * culture rules of ElementXML.locale.
 */
using System;
using System.Collections;
using drarebex.format;

namespace drarebex.xml
{
	/// <summary>Класс - один файл(путь). Сравнение выполняется по пути.</summary>
	public class PathList:ListSimple, IComparer
	{
		public const string tag = "Item";
		
		public PathList():base()
		{
			writeNomber = true;
		}
		public PathList(System.String name):base(name)
		{
			writeNomber = true;
		}
		
		/// <summary>
		/// path.Length is read while the base constructor is called, so a null array throws before
		/// any element is built.
		/// </summary>
		public PathList(System.String name, System.String [] path) : base(name, path.Length)
		{
			SimpleType [] new_elem = new SimpleType [path.Length];
			for (int i = 0; i < path.Length; i++)
			{
				new_elem[i] = new SimpleType(tag, path[i]);
			}
			// addElements replaces the sequence with a new list that holds exactly these elements.
			addElements(new_elem);
			writeNomber = true;
		}
		
		/// <summary>
		/// Returns null when the sequence is missing or empty, or when any entry is not a
		/// SimpleType holding a string. So one bad entry discards the whole result.
		/// </summary>
		internal virtual System.String [] getPathArray()
		{
			System.String[] p = null;
			if (sequence == null)
				return p;
			System.Object[] s = sequence.ToArray();
			if (s.Length < 1)
				return p;
			p = new System.String[s.Length];
			for (int i = 0;i < p.Length; i++)
			{
				if (s[i] is SeqElement)
				{
					SeqElement fe = (SeqElement) s[i];
					if (fe.content is SimpleType)
					{
						SimpleType one = (SimpleType) fe.content;
						if (one.value_Renamed is System.String)
						{
							p[i] = ((System.String) one.value_Renamed);
						}
						else
							return null;
					}
					else
						return null;
				}
				else
					return null;
			}
			return p;
		}
		
		/// <summary>
		/// Сравнение двух путей.
		/// </summary>
		/// <param name="obj1">Левый объект.</param>
		/// <param name="obj2">Правый объект.</param>
		/// <returns>больше 0 - obj1 > obj2; 0 - obj1==obj2; меньше 0 - obj1 < obj2; </returns>
		public int Compare(System.Object obj1, System.Object obj2)
		{
			// The casts throw for objects that are not PathList. A null object passes the cast but
			// then fails on the getPathArray call.
			PathList left = (PathList) obj1;
			PathList right = (PathList) obj2;
			// A null path array counts as empty. Joining uses no separator, so ["a","bc"] and
			// ["ab","c"] both become "abc" and compare as equal.
			System.String s1 = System.String.Join("", left.getPathArray() ?? new System.String[0]);
			System.String s2 = System.String.Join("", right.getPathArray() ?? new System.String[0]);
			// The comparison uses the CompareInfo of the shared locale rather than ordinal order,
			// so the result follows that culture's sorting rules.
			int res = drarebex.xml.ElementXML.locale.CompareInfo.Compare(s1, s2);
			return res;
		}
        public virtual int comparePath(PathList path)
        {
            return Compare(this, path);
        }
	}
}

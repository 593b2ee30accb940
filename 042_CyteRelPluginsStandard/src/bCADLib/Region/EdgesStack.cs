/*
 * Last-in, first-out stack of edges, kept in a list whose front is the top.
 */
using System.Collections.Generic;

using CyteRel.bCAD4;

namespace bCADLib.Region
{
	public class EdgesStack
	{
		List<Edge> _list;

		public EdgesStack()
		{
			_list = new List<Edge>();
		}

		public virtual void Push(Edge edge)
		{
			_list.Insert(0, edge);
		}

		public virtual Edge Pop()
		{
			// An empty stack gives null, not an exception.
			if (_list.Count == 0)
				return null;

			Edge e = _list[0];
			_list.RemoveAt(0);
			return e;
		}
	}
}

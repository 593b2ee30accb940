/*
 * Keeps at most one object marked: selectObject unmarks the previous one, marks the new id if it
 * is non-negative and remembers it, and deselectObject or dispose unmarks it.
 */
using CyteRel.bCAD4;
using drarebex.util;

namespace CyteRel.Plugins.ESKD
{
	public class Select
	{
		int obj = -1;
		int rectSolid = -1;
		
		public Select()
		{
			bCAD.setLinePattern("Solid");
		}
		
		public virtual void dispose()
		{
			if (rectSolid < 0) return;
			obj = rectSolid;
			bCAD.objectUnMark(obj);
		}
		
		public virtual void selectObject(int id)
		{
			obj = id;
			deselectObject();
			if(id >= 0)
				bCAD.objectMark(obj);
			rectSolid = obj;
		}
		
		public virtual void deselectObject()
		{
			if (rectSolid != -1)
			{
				bCAD.objectUnMark(rectSolid);
				rectSolid = -1;
			}
		}
	}
}

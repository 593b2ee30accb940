/*
 * Contract for a hole element that can be copied, transformed, chained to last and next elements,
 * indexed, and queried for base point, count, depth coordinate and direction.
 */
using CyteRel.bCAD4;
    
namespace HoleSupport 
{
	public interface IHoleElem 
	{
		IHoleElem getSimpleCopy();

		void transform(Tform tf);

		int getHoleQtty();

		double[] BasePoint
		{
			get;
		}

		void setLast(IHoleElem hole);

		void setNext(IHoleElem hole);

		IHoleElem Next
		{
			get;
		}

		IHoleElem[] getAllHoles();

		void setHoleIndex(int index, bool uncludeNext);

		int HoleIndex
		{
			get;
		}

		double getZCoord(double boardT, bool mainView);

		int HoleDirection
		{
			get;
		}
	}
}

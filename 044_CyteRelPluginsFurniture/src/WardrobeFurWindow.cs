/*
 * Holds plain data for wardrobe bindings and dowels, and for sections with their shelf, drawer and
 * rib arrays. Each class pairs a default constructor with a copy constructor that allocates fresh
 * arrays instead of sharing the source's. A copy can therefore be edited without touching the
 * original.
 */
namespace CyteRel.Plugins.Furniture
{
	public class BindingFur
	{
		public const int LEFT = 1;
		public const int CENTER = 2;
		public int bindingCount;
		// 1이면 왼쪽, 2이면 중앙을 의미
		public int bindingType;
		public int bindingIndex;
		public int dowelCount;
		public int dowelIndex;
		// 1이면 L dimension, 2이면 center dimension, 0이면 지정하지 않음
		public int dimensionTypeBnd;
		public int dimensionTypeDowel;
		public double[] bindingPos = null;
		public double[] dowelPos = null;

		/// <summary>
		/// Type and indexes start at -1 and counts at 0, with both dimension types set to 1.
		/// </summary>
		public BindingFur( )
		{
			bindingCount = 0;
			bindingType = -1;
			bindingIndex = -1;
			dowelCount = 0;
			dowelIndex = -1;
			dimensionTypeBnd = 1;
			dimensionTypeDowel = 1;
			bindingPos = null;
			dowelPos = null;
		}

		/// <summary>
		/// Position arrays are copied element by element. A null or empty source array becomes
		/// null, so a copy never holds a zero-length array.
		/// </summary>
		public BindingFur( BindingFur bf )
		{
			bindingCount = bf.bindingCount;
			bindingType = bf.bindingType;
			bindingIndex = bf.bindingIndex;
			dowelCount = bf.dowelCount;
			dowelIndex = bf.dowelIndex;
			dimensionTypeBnd = bf.dimensionTypeBnd;
			dimensionTypeDowel = bf.dimensionTypeDowel;
			if ( bf.bindingPos == null || bf.bindingPos.Length == 0 )
				bindingPos = null;
			else {
				bindingPos = new double[bf.bindingPos.Length];
				for ( int i = 0; i < bf.bindingPos.Length; i++ )
					bindingPos[i] = bf.bindingPos[i];
			}
			if ( bf.dowelPos == null || bf.dowelPos.Length == 0 )
				dowelPos = null;
			else {
				dowelPos = new double[bf.dowelPos.Length];
				for ( int i = 0; i < bf.dowelPos.Length; i++ )
					dowelPos[i] = bf.dowelPos[i];
			}
		}
	}
	
	public class Section
	{
		public int number;
		public double width;
		public double depth;
		public ShelfFur[] shelf = null;
		public DrawerFur[] drawer = null;
		public RibFur[] rib = null;
		public int snapParam = 0;

		/// <summary>
		/// New sections start 400 wide and 400 deep with no shelves, drawers or ribs.
		/// </summary>
		public Section( )
		{
			number = 0;
			snapParam = 0;
			width = 400.0;
			depth = 400.0;
			shelf = null;
			drawer = null;
			rib = null;
		}

		/// <summary>
		/// Each element goes through its own copy constructor. A null array stays null, while an
		/// empty one becomes a new empty array, unlike in BindingFur.
		/// </summary>
		public Section( Section s )
		{
			number = s.number;
			width = s.width;
			depth = s.depth;
			snapParam = s.snapParam;
			{
				if ( s.shelf != null ) {
					int size = s.shelf.Length;
					shelf = new ShelfFur[size];
					for ( int i = 0; i < size; i++ )
						shelf[i] = new ShelfFur( s.shelf[i] );
				}
				else
					shelf = null;
			}
			{
				if ( s.drawer != null ) {
					int size = s.drawer.Length;
					drawer = new DrawerFur[size];
					for ( int i = 0; i < size; i++ )
						drawer[i] = new DrawerFur( s.drawer[i] );
				}
				else
					drawer = null;
			}
			{
				if ( s.rib != null ) {
					int size = s.rib.Length;
					rib = new RibFur[size];
					for ( int i = 0; i < size; i++ )
						rib[i] = new RibFur( s.rib[i] );
				}
				else
					rib = null;
			}
		}
	}
}

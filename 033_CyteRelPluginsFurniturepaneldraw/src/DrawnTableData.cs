/*
 * Holds the layout of one drawn hole table: its caption, the hole element array it lists, whether
 * it belongs to the front view, and the sizes and counts that callers assign after construction.
 * Only the caption, array and view flag come from the constructor, and every numeric property
 * stays zero until it is set.
 */
namespace CyteRel.Plugins.Furniture.paneldrawing
{
	public class DrawnTableData
	{
		private int _holeStrCount;
		private int _columnCount;
		private int _rowCount;
		private double _cellWidth;
		private double _cellHeight;
		private double _width;
		private double _height;
		private double _captionHeight;
		
		private string _caption = string.Empty;
		/// <summary>
		/// The constructor always replaces this default with its mainView argument.
		/// </summary>
		private bool _frontView = true;
		/// <summary>
		/// Internal, so code in the same assembly can swap the array that HoleArray returns after
		/// construction.
		/// </summary>
		internal HoleElemArray _arr;

		public DrawnTableData(string caption, HoleElemArray arr, bool mainView)
		{
			_caption = caption;
			_arr = arr;
			_frontView = mainView;
		}

		public int HoleStrCount
		{
			get { return _holeStrCount; }
			set { _holeStrCount = value; }
		}

		public int ColumnCount
		{
			get { return _columnCount; }
			set { _columnCount = value; }
		}

		public int RowCount
		{
			get { return _rowCount; }
			set { _rowCount = value; }
		}

		public double CellWidth
		{
			get { return _cellWidth; }
			set { _cellWidth = value; }
		}

		public double CellHeight
		{
			get { return _cellHeight; }
			set { _cellHeight = value; }
		}

		public double Width
		{
			get { return _width; }
			set { _width = value; }
		}

		public double Height
		{
			get { return _height; }
			set { _height = value; }
		}

		public double CaptionHeight
		{
			get { return _captionHeight; }
			set { _captionHeight = value; }
		}

		public string Caption
		{
			get { return _caption; }
		}

		public HoleElemArray HoleArray
		{
			get { return _arr; }
		}

		public bool FrontView
		{
			get { return _frontView; }
		}
		
	}
}

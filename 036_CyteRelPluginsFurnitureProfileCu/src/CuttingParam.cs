/*
 * Carries the user's cutting settings, read from ProfileCuttingSettings.Default when constructed
 * and written back by Save. Lengths are kept as whole numbers. The cutter multiplies them by
 * MUL_VAL to turn them into integer units.
 */
using CyteRel.bCAD4;


namespace CyteRel.Plugins.Furniture.ProfileCutting
{
	public class CuttingParam
	{

		/// <summary>
		/// Scale factor from settings lengths to cutter units, which keeps one decimal place, so
		/// 812.34 becomes 8123 after rounding.
		/// </summary>
		public const uint MUL_VAL = 10;

		private int _objType = 1;
		/// <summary>
		/// The full raw board length; Cutter subtracts WhipFacing at both ends.
		/// </summary>
		private int _whipLen = 2000;
		private int _whipFacing = 20;
		/// <summary>
		/// Saw kerf, left between neighbouring pieces on a board.
		/// </summary>
		private int _sawThickness = 3;
		/// <summary>
		/// Added twice to each part, once for each end.
		/// </summary>
		private int _overMeasureCut = 1;
		/// <summary>
		/// Added at each end of a part that begins or ends on an arc.
		/// </summary>
		private int _overMeasureBend = 50;
		/// <summary>
		/// Multiplies each part's count.
		/// </summary>
		private int _numberOfSets = 1;


		/// <summary>
		/// Values loaded here replace the field initializers, so the stored settings take
		/// precedence.
		/// </summary>
		public CuttingParam()
		{
			_objType = ProfileCuttingSettings.Default.ObjectsType;
			_whipLen = ProfileCuttingSettings.Default.WhipLen;
			_whipFacing = ProfileCuttingSettings.Default.WhipFacing;
			_sawThickness = ProfileCuttingSettings.Default.SawThickness;
			_overMeasureCut = ProfileCuttingSettings.Default.OverMeasureCut;
			_overMeasureBend = ProfileCuttingSettings.Default.OverMeasureBend;
			_numberOfSets = ProfileCuttingSettings.Default.NumberOfSets;
		}


		public int ObjType
		{
			get
			{
				return _objType;
			}
			set
			{
				_objType = value;
			}
		}

		public int WhipLen
		{
			get
			{
				return _whipLen;
			}
			set
			{
				_whipLen = value;
			}
		}

		public int WhipFacing
		{
			get
			{
				return _whipFacing;
			}
			set
			{
				_whipFacing = value;
			}
		}

		public int SawThickness
		{
			get
			{
				return _sawThickness;
			}
			set
			{
				_sawThickness = value;
			}
		}

		public int OverMeasureCut
		{
			get
			{
				return _overMeasureCut;
			}
			set
			{
				_overMeasureCut = value;
			}
		}

		public int OverMeasureBend
		{
			get
			{
				return _overMeasureBend;
			}
			set
			{
				_overMeasureBend = value;
			}
		}

		public int NumberOfSets
		{
			get
			{
				return _numberOfSets;
			}
			set
			{
				_numberOfSets = value;
			}
		}

		public virtual void Save()
		{
			ProfileCuttingSettings.Default.ObjectsType = _objType;
			ProfileCuttingSettings.Default.WhipLen = _whipLen;
			ProfileCuttingSettings.Default.WhipFacing = _whipFacing;
			ProfileCuttingSettings.Default.SawThickness = _sawThickness;
			ProfileCuttingSettings.Default.OverMeasureCut = _overMeasureCut;
			ProfileCuttingSettings.Default.OverMeasureBend = _overMeasureBend;
			ProfileCuttingSettings.Default.NumberOfSets = _numberOfSets;
			// Persists the settings so the next CuttingParam starts from them.
			ProfileCuttingSettings.Default.Save();
		}
	}

}

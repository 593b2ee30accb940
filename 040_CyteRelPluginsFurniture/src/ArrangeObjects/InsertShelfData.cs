/*
 * Holds the settings for inserting shelves into a box: shelf step, thickness, count, direction and
 * four wall offsets, on top of the arrangement state inherited from ArrangePlate. The settings
 * come from defaults, from a copy of another instance, or from an INI file with one value per
 * line, which readStream parses and writeStream writes in the same field order. offsetBox applies
 * the offsets to a boundary box on the axes that direction picks. arrangeBy recomputes the
 * arrangement either by quantity or by distance and copies the result back into this object.
 */
using System;
using System.IO;
using drarebex;
using drarebex.geom;
using drarebex.geom.g3D;
using drarebex.util;
using static SupportClass;

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
	public class InsertShelfData : CyteRel.Plugins.Furniture.ArrangeObjects.ArrangePlate
	{
		public const string defINIFileName = "InsertShelf.ini";
	    public string INIFileName = defINIFileName;

		public string Name = string.Empty;

		
		/// <summary>
		/// Picks which argument pairs of offsetBox receive the offsets; 1 and any unlisted value
		/// take the same default branch.
		/// </summary>
		public int direction;

		public double offsetWallLeft;
		public double offsetWallRight;
		public double offsetFront;
		public double offsetBack;
		public bool offsetAllEqual;
		public double offsetAllValue;
		public InsertShelfData()
		{
			setDefault();
		}
		public InsertShelfData(InsertShelfData init)
		{
			copy(init);
		}

		public override void setDefault() {
			base.setDefault();
			
			direction	= 1;
			
			offsetWallLeft	= offsetWallRight	= -2.0;
			offsetFront		= 0.0;
			offsetBack		= 0.0;
			offsetAllEqual	= false;
			offsetAllValue	= 0.0;

			Name = string.Empty;
			_panelName = string.Empty;
		}

		public virtual void copy(InsertShelfData src) {
			base.copy(src);
			
			direction		= src.direction;
			
			offsetWallLeft	= src.offsetWallLeft;
			offsetWallRight	= src.offsetWallRight;
			offsetFront		= src.offsetFront;
			offsetBack		= src.offsetBack;
			offsetAllEqual	= src.offsetAllEqual;
			offsetAllValue	= src.offsetAllValue;

			// Name is only overwritten when the source name is non-empty, so copying from a
			// nameless source keeps the current Name, while _panelName is reset to empty in that
			// case.
			if (!string.IsNullOrEmpty(src.Name))
				Name = string.Copy(src.Name);
			if (!string.IsNullOrEmpty(src._panelName))
				_panelName	= string.Copy(src._panelName);
			else
				_panelName	= string.Empty;
		}
		/// <summary>
		/// _step includes one plate thickness, and the distance is what remains. For example, _step
		/// 320 with thickness 18 gives 302, and setDistance(302) restores _step to 320.
		/// </summary>
		public override Double getDistance() {
			return _step - thickness;
		}
		public virtual void setDistance(Double dist) {
			_step = dist + thickness;
		}
		
		/// <summary>
		/// When offsetAllEqual is set, all four getters return offsetAllValue and ignore the
		/// separate fields, which are still kept; setters always write the separate field and store
		/// 0 for NaN.
		/// </summary>
		public virtual double OffsetWallLeft	{
			get {
				return offsetAllEqual?offsetAllValue:offsetWallLeft;
			}
			set {
				offsetWallLeft = double.IsNaN(value)?0.0:value;
			}
		}
		public virtual double OffsetWallRight {
			get {
				return offsetAllEqual?offsetAllValue:offsetWallRight;
			}
			set {
				offsetWallRight = double.IsNaN(value)?0.0:value;
			}
		}
		public virtual double OffsetFront {
			get {
				return offsetAllEqual?offsetAllValue:offsetFront;
			}
			set {
				offsetFront = double.IsNaN(value)?0.0:value;
			}
		}
		public virtual double OffsetBack {
			get {
				return offsetAllEqual?offsetAllValue:offsetBack;
			}
			set {
				offsetBack = double.IsNaN(value)?0.0:value;
			}
		}
		
		public virtual BoxBoundary offsetBox(BoxBoundary box_src) {
			BoxBoundary box = null;
			
			// Directions 3, 4, 8 and 11 put front/back in the second pair and the walls in the
			// third; 5, 6, 9 and 12 put the walls in the first pair and front/back in the third;
			// every other direction puts the walls first and front/back second, with zero for the
			// unused pair.
			switch (direction) {
				case 3:
				case 4:
				case 8:
				case 11:
					box = box_src.offsetBox(				
					               0.0,
					               0.0,
					               OffsetFront,
					               OffsetBack,
					               OffsetWallRight,
					               OffsetWallLeft);
					break;
				case 5:
				case 6:
				case 9:
				case 12:
					box = box_src.offsetBox(				
					               OffsetWallRight,
					               OffsetWallLeft,
					               0.0,
					               0.0,
					               OffsetFront,
					               OffsetBack);
					break;
				case 1:
				default :
					box = box_src.offsetBox(				
					               OffsetWallRight,
					               OffsetWallLeft,
					               OffsetFront,
					               OffsetBack,
					               0.0,
					               0.0);
					break;
					
			}
			
			return box;
		}

		public virtual int readINI() {
			int retCode = -1;
			
			// Defaults are restored first, so any field not reached by a failed read keeps its
			// default value.
			setDefault();
			
			
			SupportClass.File fs = null;;
			try {
				string ini_path = drarebex.sys.baseDir.getExistsINITFile(INIFileName);
	            fs = SupportClass.File.OpenRead(ini_path);

				retCode = readStream(fs);
			}
			catch (Exception /*exp*/) {
				// Any exception, such as a missing file or an unparsable line, ends up as -2.
				retCode = -2;
			}
			finally {
				if ( fs != null && fs.CanRead ) {
					fs.Close();
				}
			}
			
			return retCode;
		}
	
	    protected internal virtual void readStream(StreamReader tr)
	    {
			// The order here must match writeStream line for line; shifting one field misreads
			// every field after it.
			qttyType				= DigitalParser.ParseInt(tr.ReadLine());
			_step					= DigitalParser.ParseDouble(tr.ReadLine());
			thickness				= DigitalParser.ParseDouble(tr.ReadLine());
			qtty					= DigitalParser.ParseInt(tr.ReadLine());

			int iStartFrom			= DigitalParser.ParseInt(tr.ReadLine());
			// Stored values above 2 are read back as typeStartOffset, so only values 0 to 2 keep
			// their own ArrangeTypes member.
			startFrom				= iStartFrom>2?ArrangeTypes.typeStartOffset:(ArrangeTypes)iStartFrom;

			direction				= DigitalParser.ParseInt(tr.ReadLine());
			
			offsetAllValue			= DigitalParser.ParseDouble(tr.ReadLine());
			offsetStart				= DigitalParser.ParseDouble(tr.ReadLine());
			offsetFront				= DigitalParser.ParseDouble(tr.ReadLine());
			offsetBack				= DigitalParser.ParseDouble(tr.ReadLine());
			minDistance				= DigitalParser.ParseDouble(tr.ReadLine());
			
			stepRound				= DigitalParser.ParseDouble(tr.ReadLine());
			// bool.Parse accepts the "True"/"False" text that bool.ToString writes; any other text
			// throws, which readINI turns into -2.
			offsetAllEqual			= bool.Parse(tr.ReadLine());
			offsetWallLeft			= DigitalParser.ParseDouble(tr.ReadLine());
			offsetWallRight			= DigitalParser.ParseDouble(tr.ReadLine());
	    }
		
        public virtual int readStream(SupportClass.DataStream ds) {
            StreamReader tr = new StreamReader(ds);

            readStream(tr);
            
            return 0;
        }

		public virtual int writeINI() {
			int retCode = -1;
			
			SupportClass.File fs = null;;
			try {
				// Only IOException is caught here; other exceptions propagate, after finally has
				// closed the file.
				fs = SupportClass.File.Create(drarebex.sys.baseDir.getExistsINITFile(INIFileName));

				writeStream(fs);
				retCode = 0;
			}
			catch (IOException /*exp*/) {
				retCode = -2;
			}
			finally {
				if ( fs != null ) {
					fs.Close();
				}
			}
			
			return retCode;
		}

        protected internal virtual void writeStream(StreamWriter tw)
        {
            tw.WriteLine(Convert.ToString(qttyType));

			tw.WriteLine(_step.ToString());
			tw.WriteLine(thickness.ToString());
			tw.WriteLine(Convert.ToString(qtty));
			tw.WriteLine(Convert.ToString((int)startFrom));
			
			tw.WriteLine(Convert.ToString(direction));
			tw.WriteLine(offsetAllValue.ToString());
			tw.WriteLine(offsetStart.ToString());
			tw.WriteLine(offsetFront.ToString());
			tw.WriteLine(offsetBack.ToString());
			tw.WriteLine(minDistance.ToString());
			
			tw.WriteLine(stepRound.ToString());
			tw.WriteLine(offsetAllEqual.ToString());
			tw.WriteLine(offsetWallLeft.ToString());
			tw.WriteLine(offsetWallRight.ToString());
        }

        public virtual int writeStream( DataStream ds) {
    		try {
				StreamWriter tw = new StreamWriter(ds);

				writeStream(tw);

				// Flush pushes the buffered text into ds; the writer is not disposed, so the
				// stream stays open for the caller.
				tw.Flush();

			}
			catch (IOException /*exp*/) {
				return -1;
			}
			catch (FormatException /*exp*/) {
				return -2;
			}

            return 0;

        }


		public override void arrangeBy() {
			ArrangePlate ap = null;
			// Quantity mode applies only when quantity is checked and distance is not; otherwise
			// distance mode runs, passing qtty only if quantity is also checked and -1 if it is
			// not.
			if (_qttyChecked && !_distanceChecked) {
				ap = ArrangePlate.byQtty(
					_length,
					thickness,
					offsetStart,
					qtty,
					startFrom,
					stepRound,
					minDistance);
			}
			else {
				int qtty = -1;
				if (_qttyChecked)
					qtty = this.qtty;
				ap = ArrangePlate.byDistance(
					_length,
					thickness,
					offsetStart,
					getDistance(),
					startFrom,
					qtty, //由于这里要兼容一步多格，要排除数量的影响,
					minDistance);
			}
			
			// A null result leaves the current arrangement unchanged.
			if (ap != null) {
				copy(ap);
			}
			
			
		}
	}
}

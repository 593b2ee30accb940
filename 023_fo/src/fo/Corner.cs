/*
 * Holds one board corner's shape: a state code (simple, round, chamfer, inner round or inner
 * angle) and the sizes each state uses. The sizes are kept side by side, so switching state keeps
 * the values of the other states. Hsize, Vsize, Perimeter, ToString, equals, valid and
 * getCornerVert all branch on the state and read only the sizes that state uses. Corners go to
 * streams either as tagged values between START_INDEX and END_INDEX, through writeData and
 * readData, or as a bare state and three doubles read by readDataOld. Neither stream form carries
 * the inner radius or the inner sides, so readData leaves them at the constructor defaults.
 */
using System;
using drarebex.util;
using MemoryStream = SupportClass.MemoryStream;

namespace fo
{
	/// <summary>
	/// The class contain the information about the board corner. Types of the board corners 
	/// are round, chamfer and simple.
	/// </summary>
	public class Corner
	{
		/// <summary>
		/// Initialized a new default corner.
		/// </summary>
		public Corner()
		{
	        // Starts as a simple corner, but every size is preset to 10, so switching ObjState to
	        // any other type gives a corner that valid() accepts without further setup.
	        _state = stateSimple;
	        _radius = 10.0;
	        _chamferH = 10.0;
			_chamferV = 10.0;
			_radiusInner = 10;
            _innerH = 10.0;
            _innerV = 10.0;
		}
		
		/// <summary>
        /// Initialized a new corner smilar to the given.
        /// </summary>
        /// <param name="other">Corner to copy</param>
        public Corner(Corner other)
        {
        	// Copies the state, all six sizes and _edge, so the new corner matches other in every
        	// field Corner declares.
        	_state = other._state;
	        _radius = other._radius;
	        _chamferH = other._chamferH;
			_chamferV = other._chamferV;
			_radiusInner = other._radiusInner;
            _innerH = other._innerH;
            _innerV = other._innerV;
            _edge = other._edge;
        }

        /// <summary>
        /// Overwrites this instance with the same set of fields the copy constructor copies, for
        /// callers that must keep the existing object.
        /// </summary>
        public void Update(Corner other)
        {
            _state = other._state;
            _radius = other._radius;
            _chamferH = other._chamferH;
            _chamferV = other._chamferV;
            _radiusInner = other._radiusInner;
            _innerH = other._innerH;
            _innerV = other._innerV;
            _edge = other._edge;
        }

        /// <summary>
        /// Get the horizontal size of the corner.
        /// </summary>
        public double Hsize
        {
        	// Gives the horizontal extent for the current state: the radius for round, the inner
        	// radius for inner round, the H side for chamfer and inner angle, and 0 for a simple
        	// corner or an unknown state code.
        	get
        	{
        		if (_state == stateRound) return _radius;
				else if (_state == stateInnerRound) return _radiusInner;
				else if (_state == stateChamfer) return _chamferH;
                else if (_state == stateInnerAngle) return _innerH;
				else return 0;
        	}
        }

        /// <summary>
        /// Counterpart of Hsize for the vertical extent. Round types give the same value both ways,
        /// while chamfer and inner angle give their V sides, so a chamfer of H=10, V=5 gives Hsize
        /// 10 and Vsize 5.
        /// </summary>
        public double Vsize
        {
            get
            {
                if (_state == stateRound) return _radius;
                else if (_state == stateChamfer) return _chamferV;
                else if (_state == stateInnerRound) return _radiusInner;
                else if (_state == stateInnerAngle) return _innerV;
                return 0;
            }
        }

        /// <summary>
        /// Get or set the side size of the chamfer.
        /// </summary>
        public double ChamferH 
        { 
        	get 
        	{ 
        		return _chamferH; 
        	} 
        	set 
        	{
        		_chamferH = value;
        	}
        }
		
        public double ChamferV 
        { 
        	get 
        	{ 
        		return _chamferV; 
        	} 
        	set 
        	{
        		_chamferV = value;
        	}
        }
		
        /// <summary>
        /// Get or set the radius of the round corner.
        /// </summary>
        public double Radius 
        { 
        	get 
        	{ 
        		return _radius; 
        	} 
        	set 
        	{
        		_radius = value;
        	}
        }
        /// <summary>
        /// Horizontal side used when the state is stateInnerAngle. Like the other size setters it
        /// stores any value; negatives are only corrected by setValid.
        /// </summary>
        public double InnerH
        {
            get
            {
                return _innerH;
            }
            set
            {
                _innerH = value;
            }
        }
        public double InnerV
        {
            get
            {
                return _innerV;
            }
            set
            {
                _innerV = value;
            }
        }
		/// <summary>
		/// Radius used by stateInnerRound, kept apart from Radius so the two round types hold
		/// separate sizes.
		/// </summary>
		public double InnerRadius
		{
			get
			{
				return _radiusInner;
			}
			set {
				_radiusInner = value;	
			}
		}
		
		/// <summary>
		/// Get or set type of the corner
		/// </summary>
		public virtual int ObjState
		{
			get
			{
				return _state;
			}
			set
			{
				// Values outside stateSimple to stateInnerAngle are ignored.
				if (value >= stateSimple && value <= stateInnerAngle)
					_state = value;
			}
		}
		
		/// <summary>
		/// Clamps negative sizes: chamfer sides and both radii drop to 0, while the inner-angle
		/// sides drop to 0.1. So _innerH = -3 becomes 0.1, but _radius = -2 becomes 0. Zero values
		/// are left as they are, so a round corner with radius 0 still fails valid().
		/// </summary>
		public virtual void setValid()
		{
			_chamferV = _chamferV < 0 ? 0: _chamferV; 
        	_chamferH = _chamferH < 0 ? 0: _chamferH;
		    _radius = _radius < 0 ? 0: _radius;
			_radiusInner = _radiusInner < 0 ?0: _radiusInner;
            _innerH = _innerH < 0 ? 0.1 : _innerH;
            _innerV = _innerV < 0 ? 0.1 : _innerV;
		}
		
		#region #### Constants ############################################## ##
		/// <summary>
		/// Start index for serialization/deserialization Corner to/from memory stream.
		/// </summary>
		public const int START_INDEX =  2000;
		
		/// <summary>
		/// End index for serialization/deserialization Corner to/from memory stream.
		/// </summary>
		public const int END_INDEX = -2000;
		
		/// <summary>
		/// Type of simple corner.
		/// </summary>
		public const int stateSimple = 0;
		
		/// <summary>
		/// Type of round corner.
		/// </summary>
		public const int stateRound = 1;
		
		/// <summary>
		/// Type of chamfer corner.
		/// </summary>
		public const int stateChamfer = 2;

		public const int stateInnerRound = 3;
		
		public const int stateInnerAngle = 4;

		public const int stateLast = stateChamfer;

		// The names the simple panel dialog gives the corner types (its chamfer is ANG_SERRATION_1,
		// inner round ANG_SERRATION, inner angle ANG_SERRATION_4) and the corner places.
		public const int ANG_NONE = stateSimple, ANG_ROUND = stateRound, ANG_SERRATION_1 = stateChamfer,
			ANG_SERRATION = stateInnerRound, ANG_SERRATION_4 = stateInnerAngle;
		public const int POS_LB = 0, POS_RB = 1, POS_RT = 2, POS_LT = 3;
        #endregion

        #region #### Variables ############################################# ##
        /// <summary>
        /// Corner type.
        /// </summary>
        private int _state;

        /// <summary>
        /// Value of the round corner radius.
        /// </summary>
        private double _radius;
        
		private double _radiusInner;
		
        /// <summary>
        /// Value of the chamfer side.
        /// </summary>
        private double _chamferH;
        private double _chamferV;

        /// <summary>
        /// Value of the InnerAngle side
        /// </summary>
        private double _innerH;
        private double _innerV;
        #endregion

        /// <summary>
        /// Edge attached to the corner. The copy constructor and Update copy it, but neither toCSV
        /// nor writeData writes it.
        /// </summary>
        public Edge _edge;

        #region #### Methods ############################################### ##
		/// <summary>
		/// Get info about the corner.
		/// </summary>
		/// <returns>Info string about the corner.</returns>
		public override string ToString()
		{
			// Describes only the sizes of the current state; for example, a round corner of radius
			// 10 gives "Radius =10". An unknown state code yields an empty string.
			switch (_state) 
			{
				case stateSimple: return "Simple corner";
				case stateRound:
					return "Radius =" + _radius;
				case stateChamfer:
					return "Chamfer H=" + _chamferH + " V=" + _chamferV;
				case stateInnerRound:
					return "Inner Radius =" + _radiusInner;
				case stateInnerAngle:
					return "H=" + _innerH + " V=" + _innerV;
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Serialize corner data to a string
		/// </summary>
		public virtual string toCSV()
		{
		    // State, radius and chamfer sides, then the inner radius and inner sides. Gives null
		    // when the corner is not valid.
		    return valid() ? _state + ", " + _radius + ", " + _chamferH + ", " + _chamferV + ", " + _radiusInner + ", " + _innerH + ", " + _innerV : null;
		}

	    /// <summary>
	    /// Two corners match when their state codes are equal and the sizes of that state differ by
	    /// at most 0.1, so radii 10.0 and 10.08 compare equal while 10.0 and 10.2 do not. Simple
	    /// corners match on state alone, sizes belonging to other states are ignored, and an
	    /// unknown state code never matches, not even itself.
	    /// </summary>
	    public bool equals(Corner cn)
		{
	        bool res = _state == cn._state;
	        if (res)
			    switch (_state)
			    {
			        case stateSimple:	break;
			        case stateChamfer:	res = Math.Abs(_chamferV - cn._chamferV) <= 0.1 &&
			              Math.Abs(_chamferH - cn._chamferH) <= 0.1;	break;
                    case stateInnerAngle: res = Math.Abs(_innerV - cn._innerV) <= 0.1 &&
                          Math.Abs(_innerH - cn._innerH) <= 0.1;	break;
			        case stateRound:	res = Math.Abs(_radius - cn._radius) <= 0.1;	break;
			        case stateInnerRound: res = Math.Abs(_radiusInner - cn._radiusInner) <= 0.1;	break;
			        default: res = false;	break;
			    }
			return res;
	    }

	    #region #### Serialization / Deserialization ######################### ##
		
		/// <summary>
		/// A corner is valid when every size its state uses is strictly positive. Simple corners
		/// are always valid and unknown state codes never are; toCSV returns null for any corner
		/// that fails here.
		/// </summary>
		public virtual bool valid()
		{
		    if (_state == stateChamfer)
		        return ChamferH > 0 && ChamferV > 0;
            if (_state == stateInnerAngle)
                return InnerH > 0 && InnerV > 0;
			if (_state == stateRound)
				return Radius > 0;
			if (_state == stateInnerRound)
				return InnerRadius > 0;
			if (_state == stateSimple)
				return true;
			return false;
		}
		
		/// <summary>
		/// Writes the START_INDEX marker, then the state under tag 2001, the radius under 2002,
		/// chamfer H under 2003 and chamfer V under 2004, then END_INDEX. These are the tags
		/// readData accepts between the same markers.
		/// </summary>
		public virtual void writeData(MemoryStream stream)
		{
            stream.WriteInt(START_INDEX);
			SimpleData.writeSimpleData(stream,2001,_state);
			SimpleData.writeSimpleData(stream,2002,_radius);
			SimpleData.writeSimpleData(stream,2003,_chamferH);
			SimpleData.writeSimpleData(stream,2004,_chamferV);
            stream.WriteInt(END_INDEX);
		}

	    /// <summary>
	    /// Reads the untagged layout in a fixed order: a state int, then radius, chamfer H and
	    /// chamfer V as doubles, with no markers. The stream must therefore be positioned exactly
	    /// at the corner data. The state is stored without the range check that ObjState applies.
	    /// </summary>
	    public virtual void readDataOld(MemoryStream stream)
	    {
	        _state = stream.ReadInt();
	        _radius = stream.ReadDouble();
	        _chamferH = stream.ReadDouble();
	        _chamferV = stream.ReadDouble();
	    }

	    /// <summary>
	    /// Returns null unless the first int is START_INDEX. It then reads int tags until
	    /// END_INDEX, reading an int after tag 2001 and a double after tags 2002 to 2004, so the
	    /// tags may come in any order. An unknown tag returns null at once, leaving the stream
	    /// mid-record. Fields with no tag keep the constructor defaults; for instance, the inner
	    /// radius stays 10.
	    /// </summary>
	    public static Corner readData(MemoryStream stream)
		{
            if (stream.ReadInt() != START_INDEX)
                return null;
			Corner p;
            int read;
			p = new Corner();
            while ((read = stream.ReadInt()) != END_INDEX)
				switch (read)
				{
					case 2001:
						p._state = stream.ReadInt();
						break;
					case 2002:
						p._radius = stream.ReadDouble();
						break;
					case 2003:
						p._chamferH = stream.ReadDouble();
						break;
					case 2004:
						p._chamferV = stream.ReadDouble();
						break;
					default:
						return null;
				}
			return p;
		}
		#endregion
		
		/// <summary>
		/// Builds the corner outline as a flat array of x, y, z triples with the corner point at
		/// the origin, then reflects it for top or right placement. A simple corner is one point at
		/// the origin. A chamfer is (ChamferH,0,0) then (0,ChamferV,0). An inner angle is
		/// (InnerH,0,0), (InnerH,InnerV,0), (0,InnerV,0).
		/// </summary>
		public virtual double[] getCornerVert(double xSize, double ySize, bool top, bool right, int segm)
		{
		    double[] res = null;
		    switch (ObjState) 
			{
				case stateSimple:
                    res = new double[3];
					break;
				case stateChamfer:
					res = new double[6];
					res[0] = ChamferH;
					res[4] = ChamferV;
					break;
                case stateInnerAngle:
                    res = new double[9];
                    res[0] = res[3] = InnerH;
                    res[4] = res[7] = InnerV;
                    break;
				case stateRound:
					{
						// Samples a quarter circle centred at (r, r) from angle -π/2 to -π in segm
						// points, which runs from (r, 0) to (0, r). With segm = 3 and r = 10,
						// delta is -π/4 and the points are (10,0), (2.93,2.93) and (0,10).
						double angle = -Math.PI / 2, delta = angle / (segm - 1);
						double r = Radius;
						// addLast appends an exact point at -π when the stepped final angle misses
						// it by more than 0.0001. For ordinary segm the last step already lands
						// there, so no extra triple is allocated.
						bool addLast = Math.Abs(angle+delta*(segm-1)+Math.PI) > 0.0001;
						
						res = new double[segm * 3 + (addLast ? 3 : 0)];
						int k = 0;
						for (int i = 0; i < segm; ++i, angle += delta, k += 3)
						{
							res[k + 0] = r * (1 + Math.Cos(angle));
							res[k + 1] = r * (1 + Math.Sin(angle));
							res[k + 2] = 0;
						}
						
						if (addLast)
						{
							angle = -Math.PI;
							res[k + 0] = r * (1 + Math.Cos(angle));
							res[k + 1] = r * (1 + Math.Sin(angle));
							res[k + 2] = 0;
						}
						
						break;
					}
				case stateInnerRound:
				{
                    // Same sampling as the round case, but with InnerRadius as r.
                    double angle = -Math.PI / 2, delta = angle / (segm - 1);
                    double r = InnerRadius;
                    bool addLast = Math.Abs(angle + delta * (segm - 1) + Math.PI) > 0.0001; 
                    res = new double[segm * 3 + (addLast ? 3 : 0)];
                    int k = 0;
                    for (int i = 0; i < segm; ++i, angle += delta, k += 3)
                    {
                        res[k + 0] = r * (1 + Math.Cos(angle));
                        res[k + 1] = r * (1 + Math.Sin(angle));
                        res[k + 2] = 0;
                    }
					if (addLast)
					{
                        angle = -Math.PI;
                        res[k + 0] = r * (1 + Math.Cos(angle));
                        res[k + 1] = r * (1 + Math.Sin(angle));
                        res[k + 2] = 0;
					}
					
					 break;
				}
			}
			// The mirror step runs for every state. A top corner has y reflected about ySize / 2
			// and a right corner has x reflected about xSize / 2, both through
			// BoardUtil.mirrorAxis; a top-right corner gets both.
			if (top)
			{
				BoardUtil.mirrorAxis(res, BoardUtil.Y_COORD, ySize / 2, true);
			}
			
			if (right)
			{
				BoardUtil.mirrorAxis(res, BoardUtil.X_COORD, xSize / 2, true);
			}
			
			return res;
		}
		
	    /// <summary>
	    /// Length of the corner's outline segment. A chamfer gives the hypotenuse (sides 3 and 4
	    /// give 5), the round types give a quarter circumference (r = 10 gives about 15.71), an
	    /// inner angle gives the sum of its two sides, and a simple corner gives 0. Any other state
	    /// code throws ApplicationException.
	    /// </summary>
	    public double Perimeter
	    {
	        get
            { 
	            switch (_state)
	            {
	            	case stateSimple: return 0;
	            	case stateChamfer: return Math.Sqrt(_chamferH * _chamferH + _chamferV * _chamferV);
	            	case stateRound: return _radius * Math.PI / 2;
					case stateInnerRound: return _radiusInner * Math.PI / 2;
                    case stateInnerAngle: return _innerH + _innerV;
	            }

	            throw new ApplicationException("Unknown corner type");
	        }
	   }

        #endregion
	}
}

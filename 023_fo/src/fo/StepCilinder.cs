using System;
using System.Collections.Generic;

using CyteRel.bCAD4;
using drarebex.sys;
using drarebex.geom;
using drarebex.util;
using fo.material;


namespace fo
{
	/* stepped cylinder (screw) object */
	public partial class StepCilinder : FurnitureObject
	{
		public string comment;				//comment
		public int _type;					//type of the screw
		public double _offset;				//offset from the base points
		public double[] basePoints = new double[6];	//points that defin the axis of the screw - bottom, top points

		public double[] steps;				//steps of the screw
		public double m_price;				//price
		public string m_currency = string.Empty;	//currency
		public bool drawAxis;				//draw axis

		private bCADEditor _api;
		private const string BLACK_POINT_FILE = "black_transparent.bmp";

		/* Version Control */
		private const int VERSION_1 = 0x19072000;
		private const int VERSION_2 = 0x25032001;


		public StepCilinder(bCADEditor ctxt) : base(ctxt)
		{
			_api = ctxt;
			_type = (int)StepCilinderTypeEnum.ST_SCREW;
			basePoints[0] = 0;
			basePoints[1] = 0;
			basePoints[2] = 0;
			basePoints[3] = 0;
			basePoints[4] = 100;
			basePoints[5] = 0;
			comment = string.Empty;
			steps = null;
		}

		public StepCilinder(StepCilinder sc)
			: this(_ctxt)
		{
			copy(sc);
		}

		public StepCilinder(bCADEditor ctxt, int stepNo)
			: base(ctxt)
		{
			_api = ctxt;
			_type = (int)StepCilinderTypeEnum.ST_SCREW;
			Name = "StepCilinder";
			basePoints[0] = 0;
			basePoints[1] = 0;
			basePoints[2] = 0;
			basePoints[3] = 0;
			basePoints[4] = 100;
			basePoints[5] = 0;

			// Each step takes three doubles: length, begin diameter, end diameter; a new object
			// holds stepNo zeroed steps.
			steps = new double[3 * stepNo];

		}


		public virtual int stepNo
		{
			get
			{
				int no = 0;
				if (steps != null)
					no = steps.Length / 3;
				return no;
			}
		}

		/* Create absolutly half contour */
		public virtual double[] absHalfContour(bool top, bool bottom)
		{
			// Six values per step for its begin and end vertices, plus three for each optional
			// closing vertex on the axis.
			double[] vert = new double[6 * stepNo + 3 * (top ? 1 : 0) + 3 * (bottom ? 1 : 0)];
			int index;
			int v = 0;
			double currX = _offset;

			if (top)
			{
				vert[v++] = currX;
				vert[v++] = 0;
				vert[v++] = 0;
			}
			for (index = 0; index < stepNo; index++)
			{
				vert[v++] = currX;
				vert[v++] = getStepBegin(index) / 2;
				vert[v++] = 0;
				// currX advances here, so the end vertex of one step shares its X with the begin
				// vertex of the next.
				vert[v++] = currX += getStepLength(index);
				vert[v++] = getStepEnd(index) / 2;
				vert[v++] = 0;
				
			}
			if (bottom)
			{
				vert[v++] = currX;
				vert[v++] = 0;
				vert[v++] = 0;
			}
			return vert;
		}

		/*create full contour */
		public virtual double[] absFullContour(bool top)
		{
			// create HalfContour without bottom
			double[] halfVert = absHalfContour(top, false);

			double[] vert = new double[2 * halfVert.Length];
			int v = 0;
			for (; v < halfVert.Length; v++)
				vert[v] = halfVert[v];

			int index = 0;
			int v1 = v;
			// Walk the half contour backwards, one vertex at a time, negating Y to mirror it below
			// the axis; e.g. 2 vertices (6 values) give 4 vertices, the last two being mirrors of
			// vertices 2 and 1.
			v -= 3;
			while (index < halfVert.Length / 3)
			{
				vert[v1++] = halfVert[v++];
				vert[v1++] = -halfVert[v++];
				vert[v1++] = halfVert[v++];
				index++;
				// Each pass moves v forward by 3 while reading, so stepping back by 6 lands on the
				// previous vertex.
				v -= (2 * 3);
			}


			return vert;
		}

		/* Attribute (de)construction */

		/* save all attributs to a byte array */
		public virtual byte[] dataToByte()
		{
			byte[] arr = null;
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();

			ms.WriteInt(VERSION_2);						/*version*/
			SimpleData.writeSimpleData(ms, (int)DATATYPES.t_type, _type);		/* _type */
			SimpleData.writeSimpleData(ms, (int)DATATYPES.t_name, Name);		/* _name */
			SimpleData.writeSimpleData(ms, (int)DATATYPES.t_offset, _offset);	/* _offset */

			/* steps*/
			ms.WriteInt((int)DATATYPES.t_steps);
			// A half pipe is written as two steps, the second one's values splitting the length
			// held in steps[4]; this needs steps to hold at least five values.
			if (_type == (int)StepCilinderTypeEnum.ST_HALFPIPE)
			{
				ms.WriteInt(2);
				ms.WriteDouble(steps[0]);
				ms.WriteDouble(steps[1]);
				ms.WriteDouble(steps[2]);
				ms.WriteDouble(steps[3]);
				ms.WriteDouble(steps[4] / 2);
				ms.WriteDouble(steps[4] / 2);
			}
			else
			{
				ms.WriteInt(stepNo);
				for (int i = 0; i < stepNo * 3; i++)
				{
					ms.WriteDouble(steps[i]);
				}
			}

			// A null currency is left out of the record, so it reads back as the empty default.
			if (m_currency != null)
				SimpleData.writeSimpleData(ms, (int)DATATYPES.t_currency, m_currency);/* currency */

			SimpleData.writeSimpleData(ms, (int)DATATYPES.t_price, m_price);	/* price */
			SimpleData.writeSimpleData(ms, (int)DATATYPES.t_comment, comment);	/* comment */

			// The end marker is required: byteToData loops until it reads t_end.
			ms.WriteInt((int)DATATYPES.t_end);			/* end */

			ms.Position = 0;
			arr = ms.ReadBytes((int)ms.Length);
			ms.Close();

			return arr;
		}


		/* read all data from a byte array */
		public virtual bool byteToData(byte[] bt)
		{
			SupportClass.MemoryStream ms;
			int version;
			int str_id;
			int amount;
			int i;
			try
			{
				ms = new SupportClass.MemoryStream(bt);
				ms.Position = 0;
				version = ms.ReadInt();
				// Any record not starting with VERSION_2 is handed to the old reader from position
				// 0, which itself tells VERSION_1 from the unversioned format.
				if (version != VERSION_2)
				{
					ms.Position = 0;
					return byteToDataOld(ms);
				}

				while ((str_id = ms.ReadInt()) != (int)DATATYPES.t_end)
				{
					switch (str_id)
					{
						case (int)DATATYPES.t_type:			/* _type */
							_type = ms.ReadInt();
							break;
						case (int)DATATYPES.t_name:			/* _name */
							Name = ms.ReadString();
							break;
						case (int)DATATYPES.t_offset:		/* _offset */
							_offset = ms.ReadDouble();
							break;
						case (int)DATATYPES.t_steps:		/* steps */
							amount = ms.ReadInt();
							// A negative or too large count is rejected before allocating, so a
							// damaged record cannot request a huge array.
							if (!isStepCountInStream(ms, amount))
								return false;
							amount *= 3;
							steps = new double[amount];
							for (i = 0; i < amount; i++)
							{
								steps[i] = ms.ReadDouble();
							}
							break;
						case (int)DATATYPES.t_currency:		/* currency */
							m_currency = ms.ReadString();
							break;
						case (int)DATATYPES.t_price:		/* price */
							m_price = ms.ReadDouble();
							break;
						case (int)DATATYPES.t_comment:		/* comment */
							comment = ms.ReadString();
							break;
						default:
							// An unknown tag stops reading, because its value length is not known
							// and the stream cannot be resynchronised.
							return false;
					}
				}
			}
			catch (System.IO.IOException)
			{
				return false;
			}

			return true;
		}

		/* check that the stream still holds the given number of steps */
		private static bool isStepCountInStream(SupportClass.MemoryStream ms, int stepCount)
		{
			// Each step needs three doubles, 24 bytes; e.g. 50 bytes left allow at most 2 steps.
			return stepCount >= 0 && stepCount <= (ms.Length - ms.Position) / (3 * sizeof(double));
		}

		/* read all data from a byte array */
		public virtual bool byteToDataOld(SupportClass.MemoryStream ms)
		{
			double offset;
			string nam;
			int amount;
			int i;
			bool ret = false;

			try
			{
				/* read version from the file - it must be  
				 VERSION_1  otherwise the format of this file is an old one */
				if (ms.ReadInt() == VERSION_1) // read  VERSION_1
				{
					/*get _type */
					_type = ms.ReadInt();
				}
				else
				{
					ms.Position = 0;
					_type = (int)StepCilinderTypeEnum.ST_SCREW;
				}

				nam = ms.ReadStringNullAnsi();			/* get name */
				offset = ms.ReadDouble();				/* get _offset */

				amount = ms.ReadInt();
				if (!isStepCountInStream(ms, amount))
					return false;
				amount *= 3;
				steps = new double[amount];
				for (i = 0; i < amount; i++)
				{
					steps[i] = ms.ReadDouble();				/* get steps */
				}

				ms.Close();

				// Name and offset are assigned only after all steps were read, so a failed read
				// leaves them unchanged.
				Name = nam;
				Offset = offset;

				ret = true;
			}
			catch (System.IO.IOException)
			{
				return false;
			}
			return ret;
		}

		/* Create a profile for the screw   */
		public virtual int createBase2D()
		{
			int id = -1;
			double[] vert = absFullContour(true);

			if (vert != null)
			{
				// One slot for the outline polyline and one for each separating line between
				// neighbouring steps; with zero steps this array is empty and the first store
				// fails.
				int[] objID = new int[stepNo];
				double[] p0 = new double[] { 0, 0, 0 };
				double[] p1 = new double[] { 0, 0, 0 };

				int i = 0;

				//contour 
				objID[i] = bCAD.createPLine(vert);

				//intermediate lines
				double val = _offset;
				while (i < (objID.Length - 1))
				{
					val += getStepLength(i);
					p0[0] = p1[0] = val; p0[2] = p1[2] = 0;
					p0[1] = getStepEnd(i++) / 2;
					// The separating line spans the larger of the two diameters meeting there, so
					// it reaches both outlines.
					p0[1] = Math.Max(p0[1], getStepBegin(i) / 2);
					p1[1] = -p0[1];
					objID[i] = bCAD.createLine(p0, p1);
				}

				id = bCAD.makeGroup(0, objID);
			}
			return id;
		}

		/* check if the axis exceeds half of length and set the pattern */
		public virtual void setAxisPattern(double[] start, double[] end)
		{
			double x = end[0] - start[0];
			double y = end[1] - start[1];
			double z = end[2] - start[2];
			// Axes no longer than maxSolidAxis are drawn solid, longer ones with the axis pattern.
			if (Math.Sqrt(x * x + y * y + z * z) <= maxSolidAxis)
				bCAD.setLinePattern("Solid");
			else
				bCAD.setLinePattern(pattAxis);
		}

		/* copy all attributs from sc to this */
		public virtual void copy(StepCilinder source)
		{
			_offset = source._offset;
			setName(source.Name);
			comment = FurUtil.getString(source.comment);
			int no = source.basePoints.Length;
			Vectmatr.arrayCopy(basePoints, source.basePoints, no);

			// Requires source.steps to be non-null.
			no = source.steps.Length;
			steps = new double[no];
			Vectmatr.arrayCopy(steps, source.steps, no);
			this.ObjID = source.ObjID;
			this._offset = source._offset;
		}

		/* Base-Methoden */

		/* set _offset*/
		public virtual double Offset
		{
			set
			{
				_offset = value;
			}
		}
		/* set the Step info */
		public virtual bool setStep(int no, double length, double diamBgn, double diamEnd)
		{
			bool validLength = setStepLength(no, length);
			bool validBegin = setStepBegin(no, diamBgn);
			bool validEnd = setStepEnd(no, diamEnd);
			return (validLength && validBegin && validEnd);
		}

		/* set the Step length */
		public virtual bool setStepLength(int no, double length)
		{
			// Only positive values are stored; a rejected value keeps the old one while the other
			// setters still run.
			bool valid = length > 0;
			if (valid)
				steps[3 * no] = length;
			return valid;
		}

		/* set the Step begin */
		public virtual bool setStepBegin(int no, double diamBegin)
		{
			bool valid = diamBegin > 0;
			if (valid)
				steps[3 * no + 1] = diamBegin;
			return valid;
		}

		/* set the Step end */
		public virtual bool setStepEnd(int no, double diamEnd)
		{
			bool valid = diamEnd > 0;
			if (valid)
				steps[3 * no + 2] = diamEnd;
			return valid;
		}

		/* reads the length of a special Step and pass the value*/
		public virtual double getStepLength(int no)
		{
			return steps[no * 3];
		}

		/*reads the start diameter o a Step and pass the value*/
		public virtual double getStepBegin(int no)
		{
			return steps[no * 3 + 1];
		}

		/* reads the end diameter of a Step and pass the value*/
		public virtual double getStepEnd(int no)
		{
			return steps[no * 3 + 2];
		}

		/*calculate the whole length of the screw*/
		public virtual double getLength()
		{
			double len = 0;
			int no = stepNo;
			// Counting down from stepNo gives 0 for an object without steps.
			while (--no >= 0)
			{
				len += getStepLength(no);
			}

			return len;
		}

		/* calculate the maximum diameter in the array of the steps*/
		public virtual double getMaxDiametr()
		{
			double dia = 0;
			int no = stepNo;
			while (--no >= 0)
			{
				dia = Math.Max(dia, getStepBegin(no));
				dia = Math.Max(dia, getStepEnd(no));
			}
			return dia;
		}



		/* read all data from objID and set into clndr  */
		public static bool fromBCAD(int objID, StepCilinder clndr)
		{
			bool retVal = false;
			double[] bp;
			byte[] byt;

			bp = bCAD.getObjectVertices(objID, StdGuids.ScrewBasepointsGuid);
			if (bp != null)
			{
				clndr.basePoints = bp;
				/*  create data for DATA from byte  */
				byt = bCAD.getObjectData(objID, StdGuids.ScrewGuid);
				if (byt != null)
					retVal = clndr.byteToData(byt);
				// Only an object saved together with its axes is a group, so this reconstructs the
				// drawAxis flag.
				clndr.drawAxis = bCAD.getObjectType(objID) == bCAD.typeGroup;

				// Run even after a failed data read, so it then works with whatever fields are
				// set.
				checkError(objID, clndr);
				clndr.ObjID = objID;
			}
			else
				retVal = false;

			return retVal;
		}

		public override bool fromBCAD(int objID)
		{
			return fromBCAD(objID, this);
		}

		public override int ObjType
		{
			get { return FurnitureObjectType.BINDING; }
		}

		/* test if this objID is the StepCilinder*/
		public static bool isThisType(int obj)
		{
			bool ret = (1 == bCAD.chkObjectData(obj, StdGuids.ScrewGuid)) && 1 == bCAD.chkObjectVertices(obj, StdGuids.ScrewBasepointsGuid);
			return ret;
		}

		public override FurnitureObjectData getData()
		{
			FurnitureObjectData fd = new FurnitureObjectData();
			fd.name = string.Copy(Name);
			fd.a = getLength();
			fd.b = fd.t = getMaxDiametr();
			return fd;
		}

		public override bool equals(IFurnitureObject fObj)
		{
			StepCilinder other = fObj as StepCilinder;
			if (other == null)
				return false;

			if (!string.Equals(Name, other.Name) || !string.Equals(comment, other.comment))
				return false;
			if (stepNo != other.stepNo)
				return false;
			// Length is compared first as a cheap reject before the per-step check.
			if (other.getLength() != getLength())
				return false;

			int index = stepNo;
			bool equal = true;
			while (equal && --index >= 0)
			{
				equal = getStepBegin(index) == other.getStepBegin(index)
					 && getStepEnd(index) == other.getStepEnd(index)
					 && getStepLength(index) == other.getStepLength(index);


			}

			return equal;
		}

		public override bool equals(int objID)
		{
			bool retVal = false;
			StepCilinder sc = new StepCilinder(FurnitureObject._ctxt);
			if (sc.fromBCAD(objID))
				retVal = equals(sc);

			return retVal;
		}



		/* absolute half contour with backface depends on direction */
		public virtual double[] absHalfContour(double[] bp, int direction)
		{
			// set x - line: 0, y - line: 1, z - line: 2
			int coord_1 = 0, coord_2 = 1, coord_3 = 2;

			// reverce half contour
			sbyte r = 1;
			// Flags 2, 4 and 32 flip the profile to the negative side of the base point.
			if ((direction & 4) > 0 || (direction & 2) > 0 || (direction & 32) > 0)
				r = -1;

			// Flags 1 and 2 build along Y with the radius on X; 16 and 32 along Z with the radius
			// on X.
			if ((direction & 1) > 0 || (direction & 2) > 0)			// x ?
			{
				coord_1 = 1; coord_2 = 0; coord_3 = 2;
			}
			else if ((direction & 16) > 0 || (direction & 32) > 0)	// z ?
			{
				coord_1 = 2; coord_2 = 1; coord_3 = 0;
			}

			// One axis vertex at each end plus two per step.
			double[] vert = new double[6 * (stepNo + 1)];
			int stepIndV = 0;	// begin index for all vertieces of Step

			// 1 vertex across
			double currX = _offset;
			vert[coord_1] = bp[coord_1] + currX * r;
			vert[coord_2] = bp[coord_2];
			vert[coord_3] = bp[coord_3];
			int index;
			for (index = 0; index < stepNo; index++)
			{
				// 2 vertex across
				stepIndV = (index * 2 + 1) * 3;	// vertex index allways from the new step-line
				vert[stepIndV + coord_1] = bp[coord_1] + currX * r;
				vert[stepIndV + coord_2] = bp[coord_2] + getStepBegin(index) / 2 * r;
				vert[stepIndV + coord_3] = bp[coord_3] + 0;

				// 3 vertex across
				stepIndV += 3;	// vertex index allways from the new step-line
				currX += getStepLength(index);
				vert[stepIndV + coord_1] = bp[coord_1] + currX * r;
				vert[stepIndV + coord_2] = bp[coord_2] + getStepEnd(index) / 2 * r;
				vert[stepIndV + coord_3] = bp[coord_3];

			}// FOR
			// 4 vertex across
			stepIndV = vert.Length - 3;
			vert[stepIndV + coord_1] = bp[coord_1] + currX * r;
			vert[stepIndV + coord_2] = bp[coord_2];
			vert[stepIndV + coord_3] = bp[coord_3];

			return vert;
		}

		/* make transparent black image for half of the screw */
		private bool createTransparentImage()
		{
			try
			{
				SupportClass.File file = SupportClass.File.Create(PATH + BLACK_POINT_FILE);
				System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(1, 1);
				bmp.SetPixel(0, 0, System.Drawing.Color.Black);
				bmp.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
				file.Close();
			}
			catch (System.IO.IOException)
			{
				return false;
			}
			return true;
		}


		private void setBlackTransparent(int id)
		{
			// Make transparent half 
			bool ex;
			string path;
			MATERIAL mat;

			path = PATH + BLACK_POINT_FILE;

			// test file exist
			ex = System.IO.File.Exists(path);
			if (!ex)
			{
				//  if directory not exist create it 
				if (!System.IO.Directory.Exists(PATH))
					System.IO.Directory.CreateDirectory(PATH);
				// create file
				if (!createTransparentImage())
					return;
			}


			mat = MATERIAL.attach((bCAD)_ctxt, id);
			// black fully transparent
			mat.Pigm = new PIGM();
			mat.Pigm.Apply = 1;
			mat.Pigm.Type = PIGM.BMT_IMAGE;
			mat.Pigm.Mmode = PIGM.TMM_PLANAR;
			mat.Pigm.tform = new Tform();
			mat.Pigm.Image = new IMAGE();
			// load picture 
			IMAGE.loadMaterialPattern((bCAD)_api, path);
			mat.Pigm.Image.patt = BLACK_POINT_FILE;
			mat.Pigm.Image.TileU = 1;
			mat.Pigm.Image.TileV = 1;
			mat.Pigm.Image.Angle = 0;
			// mode linear
			mat.Pigm.Image.Imode = IMAGE.IIM_LINE;
			mat.Pigm.Image.Flags |= IMAGE.IAF_BLACK;
			mat.apply((bCAD)_ctxt);
		}

		/*create the 3D form of the screw and calc reverce transformation */
		private int createBase3D(double[] bp, int nSeg, int direction, SupportClass.MemoryStream data)
		{   // In this function bp is an absolute coordinat
			double[] vert;
			double[] e1, e2;
			double oldOffset;
			int id;
			int oldColor;
			Tform tform;

			vert = absHalfContour(bp, direction);

			e1 = new double[] { bp[0], bp[1], bp[2] };
			e2 = new double[] { vert[vert.Length - 3], vert[vert.Length - 2], vert[vert.Length - 1] };
			oldOffset = _offset;
			// If the contour ends back on the base point there is no revolve axis, so the offset
			// is cleared and the first vertex becomes the axis end.
			if (FurUtil.vertEquals(e2, e1))
			{
				_offset = 0;
				Vectmatr.vectCopy(e2, vert);
			}

			oldColor = bCAD.setColor(clr3D);
			id = bCAD.createRevolve(vert, e1, e2, 0, 360, nSeg);
			bCAD.setColor(oldColor);

			// On failure the offset is restored and nothing is written to data.
			if (id == -1)
			{
				_offset = oldOffset;
				return id;
			}

			// sets a black image in case StepCilinderType
			if (_type == (int)StepCilinderTypeEnum.ST_BLACK_TRANSPARENT)
				setBlackTransparent(id);

			tform = bCAD.getTform();
			// set reverse Matrix from basePoints
			tform.tformVector(e1, e1, true);
			tform.tformVector(e2, e2, true);

			// recalc in relative coordinats
			Vectmatr.vectCopy(basePoints, e1);
			Vectmatr.vectCopy(basePoints, e2, 3, 0);
			// Serialised while _offset may still be cleared to 0, so the stored offset matches the
			// geometry just built.
			data.WriteBytes(dataToByte());
			_offset = oldOffset;

			return id;
		}


		/*  Axises for a simple long Step screw*/
		public virtual int[] createBaseAxises(double[] bp, int direction)
		{
			// set x - line: 0, y - line: 1, z - line: 2
			int coord_1 = 0, coord_2 = 1, coord_3 = 2;

			// reverce half contour
			sbyte r = 1;
			if ((direction & 4) > 0 || (direction & 2) > 0 || (direction & 32) > 0)
				r = -1;

			if ((direction & 1) > 0 || (direction & 2) > 0)			// x ?
			{
				coord_1 = 1; coord_2 = 0; coord_3 = 2;
			}
			else if ((direction & 16) > 0 || (direction & 32) > 0)	// z ?
			{
				coord_1 = 2; coord_2 = 1; coord_3 = 0;
			}

			int[] axis = new int[3];
			int oldColor = bCAD.setColor(clrAxis);
			double[] a = new double[3] { bp[0], bp[1], bp[2] };
			double[] b = new double[3] { bp[0], bp[1], bp[2] };
			// With no steps maxhigh stays at MinValue and the cross lines are meaningless.
			double maxhigh = double.MinValue;
			double sumLen = 0;
			int index;
			for (index = 0; index < stepNo; index++)
			{
				maxhigh = Math.Max(maxhigh, getStepBegin(index));
				maxhigh = Math.Max(maxhigh, getStepEnd(index));
				sumLen += getStepLength(index);
			}
			a[coord_2] += maxhigh / 2 * r;
			b[coord_2] -= maxhigh / 2 * r;

			setAxisPattern(a, b);

			// axis lines are drawn with zero line width
			double oldWidth = bCAD.setLineWidth(0);
			axis[0] = bCAD.createLine(a, b);
			// change Extremties
			a[coord_3] += maxhigh / 2 * r;
			b[coord_3] -= maxhigh / 2 * r;
			a[coord_2] = b[coord_2] = bp[coord_2];
			axis[1] = bCAD.createLine(a, b);
			// change Extremties
			a[coord_3] = b[coord_3] = bp[coord_3];
			// The long axis covers from the base point or a negative offset start up to the far
			// end of the last step.
			a[coord_1] += Math.Min(_offset, 0) * r;
			b[coord_1] += Math.Max(sumLen + _offset, 0) * r;
			setAxisPattern(a, b);
			axis[2] = bCAD.createLine(a, b);

			// The previous width and colour are restored before the null check so a failed line
			// does not leave them changed.
			bCAD.setLineWidth(oldWidth);
			bCAD.setColor(oldColor);
			if (axis[0] == -1 || axis[1] == -1 || axis[2] == -1)
				return null;
			return axis;
		}


		/* Create Screw 3D and sets it in the context   */
		public virtual int createBaseCilinder(double[] bp, int nSeg, bool axes, int direction)
		{
			int[] axis = null;

			if (axes)
				axis = new int[4];

			SupportClass.MemoryStream data = new SupportClass.MemoryStream();

			int id = createBase3D(bp, nSeg, direction, data);

			if (id != -1)
			{
				if (axes)
				{
					int[] a = createBaseAxises(bp, direction);
					if (a != null)
					{
						axis[0] = a[0];
						axis[1] = a[1];
						axis[2] = a[2];
						// The solid goes last in the group after the three axis lines.
						axis[3] = id;
						id = bCAD.makeGroup(0, axis);
					}
					else
						id = -1;
				}
			}

			if (id != -1)
			{
				bCAD.setObjectKind(id, Name);
				// The basepoints and data records attached here are what isThisType and fromBCAD
				// look for.
				bCAD.setObjectVertices(id, StdGuids.ScrewBasepointsGuid, basePoints);
				data.Position = 0;
				bCAD.setObjectData(id, StdGuids.ScrewGuid, data.ReadBytes((int)data.Length));
				FurUtil.setSameObjectCommentName((bCAD)_ctxt, id, Name);
			}

			return id;
		}

		public virtual int StepCilinderType
		{
			get { return _type; }
			set { _type = value; }
		}


		/* calculate the boundaries for the axis by giving a {low,high} to
		   obtain the boundries */
		public virtual void axisBounds(double[] low, double[] high)
		{
			double tmp;
			axisPoints(low, high);
			// reoder points
			if (low[0] > high[0])
			{
				tmp = low[0];
				low[0] = high[0];
				high[0] = tmp;
			}
			if (low[1] > high[1])
			{
				tmp = low[1];
				low[1] = high[1];
				high[1] = tmp;
			}
			if (low[2] > high[2])
			{
				tmp = low[2];
				low[2] = high[2];
				high[2] = tmp;
			}
		}

		/* calculate the start and exit point for the axis by giving 
		 int {st,end}
		 to obtain the points*/
		public virtual void axisPoints(double[] st, double[] end)
		{
			// copy the last points to end
			Vectmatr.vectCopy(end, basePoints, 0, 3);
			// build direction using the firste 3 points
			double[] dir = new double[] { basePoints[0] - basePoints[3], basePoints[1] - basePoints[4], basePoints[2] - basePoints[5] };
			// scalar clculate
			Vectmatr.setLength(dir, getLength());
			st[0] = dir[0] + end[0];
			st[1] = dir[1] + end[1];
			st[2] = dir[2] + end[2];

		}

		public static void checkError(int objID, StepCilinder clndr)
		{
			// Only objects with a non-zero offset are realigned.
			if (clndr._offset != 0)
			{
				double len = clndr.getLength();
				double[] bp1 = new double[] {clndr.basePoints[0], clndr.basePoints[1], clndr.basePoints[2]};
				double[] bp2 = new double[] {clndr.basePoints[3], clndr.basePoints[4], clndr.basePoints[5]};
				double[] bp3 = new double[] {bp1[0], bp1[1], bp1[2]};
				double[] bp4 = new double[] {bp2[0] - bp1[0], bp2[1] - bp1[1], bp2[2] - bp1[2]};
				Tform tform = new Tform();
				
				// Moves the points into a frame whose Z runs along the axis, so their distance is
				// a plain Z difference.
				Tform.matrNmatr(tform.dir, bp3, bp4[0], bp4[1], bp4[2], false);
				tform.tformVector(bp1, bp1);
				tform.tformVector(bp2, bp2);
				// The basepoints are moved only when they lie exactly one body length apart,
				// within 0.001.
				if (Math.Abs(Math.Abs(bp2[2] - bp1[2]) - len) < 0.001)
				{
					if (bp2[2] > bp1[2])
					{
						// recalc
						bp1[2] = bp2[2] - clndr._offset - len;

						Tform.matrNmatr(tform.inv, bp3, bp4[0], bp4[1], bp4[2], true);
						tform.tformVector(bp1, bp1, true);
						tform.tformVector(bp2, bp2, true);

						Vectmatr.vectCopy(clndr.basePoints, bp1);
						Vectmatr.vectCopy(clndr.basePoints, bp2, 3, 0);
						// The corrected basepoints are written back to the drawing object as well.
						bCAD.setObjectVertices(objID, StdGuids.ScrewBasepointsGuid, clndr.basePoints);

					}
					else
					{
						bp1[2] += clndr._offset;
						//inverse
						Tform.matrNmatr(tform.inv, bp3, bp4[0], bp4[1], bp4[2], true);
						tform.tformVector(bp1, bp1, true);
						tform.tformVector(bp2, bp2, true);

						Vectmatr.vectCopy(clndr.basePoints, bp1);
						Vectmatr.vectCopy(clndr.basePoints, bp2, 3, 0);
						bCAD.setObjectVertices(objID, StdGuids.ScrewBasepointsGuid, clndr.basePoints);
					}
				}

			}
		}

		/* get price */
		public override double getPrice()
		{
			return m_price;
		}

		/* setup CommonBinding for this ohject*/
		public virtual CommonBinding getCommonBinding(ListMat currency)
		{
			CommonBinding cb = new CommonBinding();
			cb.creator = this;
			if (m_currency != null && currency != null)
			{
				ListObject l = currency.findObject(m_currency);
				if (l != null)
					cb.currency = (CurrencyProp)l;
				else
					cb.currency = null;
			}
			else
				cb.currency = null;

			cb.price = m_price;
			cb.Name = Name;
			cb.code = Code;
			cb.comment = comment;
			cb.type = _type;
			cb.drawAxis = drawAxis;
			return cb;
		}

		private void changePos(double[] vert, int pos1, int pos2)
		{
			double tmp = vert[pos1];
			vert[pos1] = vert[pos2];
			vert[pos2] = tmp;
		}

		/* rotate the object around the x axis */
		public virtual void rotate()
		{
			/* 0 1 2
			   3 4 5
			   => basePoints:                        */
			int x;
			int max = 3;
			for (x = 0; x < max; x++)
				changePos(basePoints, x, x + 3);

			/*0 1 2
			  3 4 5   --> steps
			  ...
                  0 1 2*/
			max = stepNo;
			int next;
			for (x = 0; x < max; x++)
			{
				next = x * 3;
				// Swap begin and end diameter of each step so the step reads the other way round.
				changePos(steps, next + 1, next + 2);
			}

			/* 0 1 2 --> steps (reverse order)
			   3 4 5
			   ...
			   0 1 2   */
			int index = max * 3 - 3;
			// Reverse the step order by swapping pairs from both ends; a middle step of an odd
			// count stays put.
			max = max / 2;
			for (x = 0; x < max; x++)
			{
				next = x * 3;
				changePos(steps, next, index);
				changePos(steps, next + 1, index + 1);
				changePos(steps, next + 2, index + 2);
				index -= 3;
			}
		}

		/// <summary>
		/// Read a List of Objects from a array of objId into a list of Steps
		/// </summary>
		///
		/// <param name="objID">
		/// An array of object IDs.
		/// </param>
		///
		/// <returns>
		/// A List of steps or empty list.
		/// </returns>
		public static List<StepCilinder> createListObjectsFromArray(bCADEditor ctxt, int[] objID)
		{
			List<StepCilinder> stepCilinders = new List<StepCilinder>();
			if (objID == null)
				return stepCilinders;

			byte[][] data = bCAD.getObjectsData(objID, StdGuids.ScrewGuid);
			double[][] bases = bCAD.getObjectsVertices(objID, StdGuids.ScrewBasepointsGuid);

			for (int i = 0; i < objID.Length; i++)
			{
				// Objects missing either record, or whose data fails to read, are left out without
				// an error.
				if (data[i] != null && data[i].Length != 0 && bases[i] != null && bases[i].Length != 0)
				{
					StepCilinder sc = new StepCilinder(ctxt);
					sc.ObjID = objID[i];
					sc.basePoints = bases[i];
					sc.drawAxis = (bCAD.getObjectType(objID[i]) == bCAD.typeGroup);
					if (sc.byteToData(data[i]))
					{
						checkError(objID[i], sc);
						stepCilinders.Add(sc);

					}
				}
			}
			return stepCilinders;
		}

		/// <summary>
		/// Read a Array of Objects from a array of objId into a array of Steps
		/// </summary>
		///
		/// <param name="objID">
		/// An array of object IDs.
		/// </param>
		///
		/// <returns>
		/// A array of steps or null.
		/// </returns>
		public static StepCilinder[] createObjectsFromArray(bCADEditor ctxt, int[] objID)
		{
			if (objID == null)
				return null;

			List<StepCilinder> stepCilinders = createListObjectsFromArray(ctxt, objID);
			// Unlike the list version, no readable objects give null rather than an empty array.
			if (stepCilinders.Count != 0)
				return stepCilinders.ToArray();
			else
				return null;
		}
	} //end class StepCilinder



}

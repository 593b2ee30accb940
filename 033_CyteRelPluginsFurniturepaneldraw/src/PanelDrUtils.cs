/*
 * Static helpers for panel drawing: small vector operations on three-component arrays, mirroring
 * between the main and reverse views, dimension sizing, coordinate text with optional step
 * counting, int streams, and edge lookup for a simplified board's corners. Several helpers read or
 * write static settings in PanelDrConst, so their results depend on values set there before. The
 * private constructor keeps the class from being created.
 */
using System;
using fo.util;
using System.IO;
using fo.material;
using fo;
using CyteRel.bCAD4;

using drarebex.geom;
using drarebex.util;
using dim;


namespace CyteRel.Plugins.Furniture.paneldrawing
{
	public class PanelDrUtils
	{
		private PanelDrUtils()
		{
		}
		
		/// <summary>
		/// Points are stored flat as x, y, z triples, so idx 2 reads src[6] to src[8].
		/// </summary>
		public static double[] getPoint(double[] src, int idx)
		{
			int offset = idx * 3;
			return new double[] {src[offset], src[offset + 1], src[offset + 2]};
		}
		
		/// <summary>
		/// The loop runs over res.Length, so p1 and p2 must be at least that long; the same holds
		/// for min in setMinMax.
		/// </summary>
		public static void  setMin(double[] res, double[] p1, double[] p2)
		{
			for(int i = 0; i < res.Length; i++)
			{
				res[i] = System.Math.Min(p1[i], p2[i]);
			}
		}
		
		public static void  setMax(double[] res, double[] p1, double[] p2)
		{
			for(int i = 0; i < res.Length; i++)
			{
				res[i] = System.Math.Max(p1[i], p2[i]);
			}
		}
		
		public static void  setMinMax(double[] min, double[] max, double[] p1, double[] p2)
		{
			for(int i = 0; i < min.Length; i++)
			{
				min[i] = System.Math.Min(p1[i], p2[i]);
				max[i] = System.Math.Max(p1[i], p2[i]);
			}
		}
		
		/// <summary>
		/// Puts each pair in order in place over the shorter length: min {5, 1} and max {2, 4}
		/// become {2, 1} and {5, 4}.
		/// </summary>
		public static void  setMinMax(double[] min, double[] max)
		{
			int length = System.Math.Min(min.Length, max.Length);
			for(int i = 0; i < length; i++)
			{
				double mi = System.Math.Min(min[i], max[i]);
				double ma = System.Math.Max(min[i], max[i]);
				min[i] = mi;
				max[i] = ma;
			}
		}
		
		public static void  tformVector(double[] dst, double[] src, Tform tf, bool inverse)
		{
			// Does nothing unless both arrays exist and have exactly three entries.
			if((dst == null) || (src == null) || (src.Length != dst.Length) || (dst.Length != 3))
			{
				return ;
			}
			tf.tformVector(dst, src, inverse);
		}
		
		/// <summary>
		/// Divides the dot product by the lengths, which lenght has already rounded; a zero-length
		/// vector makes the divisor zero, giving a non-finite result.
		/// </summary>
		public static double getCos(double[] a, double[] b)
		{
			double result = (a[0] * b[0] + a[1] * b[1] + a[2] * b[2]);
			result /= lenght(a) * lenght(b);
			return result;
		}
		
		public static double lenght(double[] vec)
		{
			double result = System.Math.Sqrt(vec[0] * vec[0] + vec[1] * vec[1] + vec[2] * vec[2]);
			return Round.roundDoubleDraft(result);
		}

		/// <summary>
		/// A NaN axis leaves that coordinate as it is; otherwise mirror(30, 100) gives 70.
		/// </summary>
		public static double mirror(double coord, double doubleAxis)
		{
			if (Double.IsNaN(doubleAxis))
			{
				return coord;
			}
			return (doubleAxis - coord);
		}

		public static void mirrorHoleCoord(double[] coord, double sizeX, double sizeY, double sizeZ)
		{
			coord[0] = PanelDrUtils.mirror(coord[0], sizeX);
			coord[1] = PanelDrUtils.mirror(coord[1], sizeY);
			coord[2] = PanelDrUtils.mirror(coord[2], sizeZ);
		}

		/// <summary>
		/// In the reverse view, the base and the direction's end point are mirrored about half the
		/// board's X size, and the direction is rebuilt as end minus base so it flips with the
		/// base. The base is then scaled and shifted by bp; base_Renamed and dir are changed in
		/// place.
		/// </summary>
		public static void getHolePoints(double[] bp, double[] base_Renamed, double[] dir, double scale, double sizeX, bool mainView)
		{
			if (!mainView)
			{
				double[] endDir = Vectmatr.Vsum(base_Renamed, dir);
				double sizeXhalf = sizeX / 2.0;
				BoardUtil.mirrorAxis(base_Renamed, 0, sizeXhalf, false);
				BoardUtil.mirrorAxis(endDir, 0, sizeXhalf, false);
				Vectmatr.Vsub(dir, endDir, base_Renamed);
			}
			Vectmatr.vectMulconst(base_Renamed, scale);
			Vectmatr.Vsum(base_Renamed, base_Renamed, bp);
		}
		
		/// <summary>
		/// Reads from position 0 as many ints as whole 4-byte groups fit, so trailing bytes are
		/// ignored; a stream under 4 bytes gives null.
		/// </summary>
		public static int[] getInts(SupportClass.MemoryStream ms)
		{
			if (ms.Length < 4)
			{
				return null;
			}
			ms.Position = 0;
			return ms.ReadInts(((int)ms.Length) / 4);
		}
		
		/// <summary>
		/// Anything that is not an array fails the cast and counts as length 0.
		/// </summary>
		public static int getArrLen(System.Object arr)
		{
			if(arr == null)
			{
				return 0;
			}
			int result = 0;
			try
			{
				result = ((System.Array)arr).Length;
			}
			catch(System.Exception)
			{
				result = 0;
			}
			return result;
		}
		
		public static void getMinDimOut(DimensionParam dimP, int maxCharCount)
		{
			double sizeArr = dimP.dimArr * 0.70710678 / 2;
			const double add = 3;
			double arrSizeLeft;
			// Arrow styles 0 to 2 set the space one arrow needs and let sizeArr take the larger of
			// that and its start value; styles 3 and 4, like unknown styles, only set arrSizeLeft.
			switch(dimP.arrow)
			{
				case 0:
				{
					arrSizeLeft = dimP.dimArr * 0.17632713;
					sizeArr = System.Math.Max(arrSizeLeft, sizeArr);
					break;
				}
				
				case 1:
				{
					arrSizeLeft = dimP.dimArr * 0.17632713;
					sizeArr = System.Math.Max(arrSizeLeft, sizeArr);
					break;
				}
				
				case 2:
				{
					arrSizeLeft = 4.0 * dimP.dimW;
					sizeArr = System.Math.Max(arrSizeLeft, sizeArr);
					break;
				}
				
				case 3:
				{
					arrSizeLeft = dimP.dimArr * 0.70710678;
					break;
				}
				
				case 4:
				{
					arrSizeLeft = 0.0;
					break;
				}
				
				default:
				{
					arrSizeLeft = 0.0;
					break;
				}
				
			}
			double arrSizeRight = arrSizeLeft;
			double horLeft;
			double horRight;
			double verLeft;
			double verRight;
			// Text style 0 splits the text evenly, half its width and half its height on each
			// side; other styles reserve dim_h on one side only.
			if(dimP.textStyle == 0)
			{
				horLeft = horRight = maxCharCount * dimP.dim_w / 2.0;
				verLeft = verRight = dimP.dim_h / 2.0;
			}
			else
			{
				horLeft = 0.0;
				horRight = dimP.dim_h;
				verLeft = 0.0;
				verRight = dimP.dim_h;
			}
			// Results go into static PanelDrConst fields, each the larger need plus 3: verRight 2
			// and arrSizeRight 1.5 give MIN_DIM_OUT_H_B = 5.
			PanelDrConst.MIN_DIM_OUT_H_B = System.Math.Max(verRight, arrSizeRight) + add;
			PanelDrConst.MIN_DIM_OUT_H_T = System.Math.Max(verLeft, arrSizeLeft) + add;
			PanelDrConst.MIN_DIM_OUT_V_L = System.Math.Max(horLeft, arrSizeLeft) + add;
			PanelDrConst.MIN_DIM_OUT_V_R = System.Math.Max(horRight, arrSizeRight) + add;
			PanelDrConst.MIN_DIM_OUT_FUR = sizeArr + add;
		}
		
		private static void  setDimArrowType(DimensionParam dimP, double dimVal)
		{
			// Spans shorter than 1.5 arrow lengths get style 3; with dimArr 4, a span of 5 is
			// below 6.
			if(dimVal < 1.5 * dimP.dimArr)
			{
				dimP.arrow = 3;
			}
			else
			{
				dimP.arrow = PanelDrConst.ARROW_TYPE;
			}
		}
		
		public static int createFurDim(double[] t1, double[] t2, double[] t3, LineOrientation type, DimensionDraw dimD, DimensionParam dimP, bool addStartZero, bool addDotInBase, bool zeroInBase)
		{
			int offset = (type == LineOrientation.HORIZ)?0:1;
			double dimVal = System.Math.Abs(t2[offset] - t1[offset]);
			setDimArrowType(dimP, dimVal);
			// The arrow length is halved only for the call to new_fur_dim and then restored, so
			// dimP keeps its length but keeps the arrow style chosen here.
			double curDimArr = dimP.dimArr;
			if(dimP.arrow == 3)
			{
				dimP.dimArr /= 2.0;
			}
			int res = dimD.new_fur_dim(t1, t2, t3, type, addStartZero, addDotInBase, zeroInBase);
			dimP.dimArr = curDimArr;
			return res;
		}
		
		public static double getRealCoord(double coord, double boardVal, bool mainView)
		{
			if(mainView)
			{
				return coord;
			}
			return boardVal - coord;
		}
		
		/// <summary>
		/// Without USE_STEP the plain value is written; stepDiv 0 writes the value in whole steps;
		/// otherwise the value is rounded up to the next 1/stepDiv of a step. With STEP_VALUE 32,
		/// stepDiv 2 and value 40: step 16, ceil(40 / 16) = 3, 3 / 2 = 1.5 steps, over = 48 - 40 =
		/// 8, giving (+8)[1.5] before number formatting.
		/// </summary>
		public static string getStepString(double coord, double boardVal, bool mainView, int stepDiv)
		{
			double curVal = getRealCoord(coord, boardVal, mainView);
			char delim = Round.delimeter();
			if(!PanelDrConst.USE_STEP)
			{
				return Round.round(curVal, DimensionConst.DimensionPrec, delim, true);
			}
			if(stepDiv == 0)
			{
				return Round.round(curVal / PanelDrConst.STEP_VALUE, DimensionConst.DimensionPrec, delim, true);
			}
			curVal = Round.roundDoubleDraft(curVal);
			double step = PanelDrConst.STEP_VALUE / stepDiv;
			double stepCount = System.Math.Ceiling(curVal / step) / stepDiv;
			double over = stepCount * PanelDrConst.STEP_VALUE - curVal;
			string result = System.String.Empty;
			if(System.Math.Abs(over) > 0.001)
			{
				result += "(+" + Round.round(over, DimensionConst.DimensionPrec, delim, true) + ')';
			}
			result = result + '[' + Round.round(stepCount, DimensionConst.DimensionPrec, delim, true) + ']';
			return result;
		}
		
		public static void  addInt(SupportClass.MemoryStream stream, int id)
		{
			// Ids of zero or below are not written.
			if(id > 0)
			{
				stream.WriteInt(id);
			}
		}
		
		public static void  addInts(SupportClass.MemoryStream stream, int[] id)
		{
			if(id == null)
			{
				return ;
			}
			for(int i = 0; i < id.Length; i++)
			{
				addInt(stream, id[i]);
			}
		}
		
		private static int getTrue(bool val)
		{
			return val?1:0;
		}
		
		public static int getTrueCount(bool val1, bool val2, bool val3, bool val4)
		{
			return getTrue(val1) + getTrue(val2) + getTrue(val3) + getTrue(val4);
		}
		
		public static TableItem findTableItem(System.Collections.Generic.List<TableItem> items, int num)
		{
			if(items == null)
			{
				return null;
			}
			for(int i = 0; i < items.Count; i++)
			{
				if(items[i].Index == num)
				{
					return items[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Plane 2 keeps the view as given, plane 1 reverses it, so plane 1 is mirrored in the main
		/// view; any other plane throws.
		/// </summary>
		public static double getZCoord(int basePlane, double curZ, double boardT, bool mainView)
		{
			if (basePlane == 2)
			{
				return getRealCoord(curZ, boardT, mainView);
			}
			else if (basePlane == 1)
			{
				return getRealCoord(curZ, boardT, !mainView);
			}
			throw new ApplicationException("Unknown base plane");
		}

		/// <summary>
		/// Walks BoardEdges from index 1; each corner always uses up one index and one more when
		/// its state is nonzero. If all four corners are set, edges 1, 3, 5 and 7 are taken;
		/// corners with state 0 get null.
		/// </summary>
		public static Edge[] getSmpBoardCornerEdge(SmpBoard board)
		{
			Edge[] boardEdge = board.BoardEdges;
			Edge[] smpEdge = new Edge[4];
			int curEdge = 1;
			if (board.cnLB.ObjState != 0)
			{
				smpEdge[0] = new Edge(boardEdge[curEdge]);
				curEdge ++;
			}
			else
			{
				smpEdge[0] = null;
			}
			curEdge ++;
			if (board.cnLT.ObjState != 0)
			{
				smpEdge[1] = new Edge(boardEdge[curEdge]);
				curEdge ++;
			}
			else
			{
				smpEdge[1] = null;
			}
			curEdge ++;
			if (board.cnRT.ObjState != 0)
			{
				smpEdge[2] = new Edge(boardEdge[curEdge]);
				curEdge ++;
			}
			else
			{
				smpEdge[2] = null;
			}
			curEdge ++;
			if (board.cnRB.ObjState != 0)
			{
				smpEdge[3] = new Edge(boardEdge[curEdge]);
				curEdge ++;
			}
			else
			{
				smpEdge[3] = null;
			}
			return smpEdge;
		}
		
		/// <summary>
		/// Null, empty and whitespace-only strings all count as bad.
		/// </summary>
		public static bool isBadNameOrCode(String str)
		{
			return (str == null || str.Trim().Length == 0);
		}
	}
}

/*
 * Holds the settings and skeleton polylines of a kinematic surface and converts them to and from a
 * stored form. The polylines are kept in two groups, object lines in index 0 and slider lines in
 * index 1. skelinf holds the vertex count of each polyline, and v_data holds all their coordinates
 * joined in the same order. GetByteRep writes only the header and the counts as ';'-separated
 * text, and the byte constructor reads that text back and slices a separate vertex array into
 * polylines.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Text;
using drarebex.util;
using CyteRel.Works.Core;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Surfaces.Editors;

#endregion


namespace CyteRel.Plugins.Standard.Surfaces
{
	public class SurfaceData
	{
		public SurfaceData()
		{
		}

		public SurfaceData(KinematicSurface s)
		{
			obj_dim = s.ObjectDimention;
			sld_dim = s.SliderDimention;
			omf = s.ObjectVisibility;
			smf = s.SliderVisibility;
			surface_type = s.surface_type;
			steplen = s.steplen;
			tolerance = s.tolerance;

			skelet = (PolyLine[][])s.netdata.Clone();

			// Vertices of every object line and then every slider line are appended in one pass,
			// so v_data follows the order of skelinf.
			PolyLine totalLn = new PolyLine();
			skelinf = new int[2][];
			skelinf[0] = new int[oid = skelet[0].Length];
			skelinf[1] = new int[sid = skelet[1].Length];
			int i;
			for (i = 0; i < skelet[0].Length; i++)
			{
				skelinf[0][i] = skelet[0][i]._dim;
				totalLn.AddPointsToEnd(skelet[0][i].GetVertices());
			}
			for (i = 0; i < skelet[1].Length; i++)
			{
				skelinf[1][i] = skelet[1][i]._dim;
				totalLn.AddPointsToEnd(skelet[1][i].GetVertices());
			}

			v_data = totalLn.GetVertices(); 
		}
		
		public SurfaceData(SurfaceData d)
		{
			surface_type = d.surface_type;
			obj_dim = d.obj_dim;
			sld_dim = d.sld_dim;
			steplen = d.steplen;
			tolerance = d.tolerance;
			omf = d.omf;
			smf = d.smf;
			oid = d.oid;
			sid = d.sid;
			skelinf = (int[][])d.skelinf.Clone();
			skelet = (PolyLine[][])d.skelet.Clone();
			v_data = new Double[d.v_data.Length];
			d.v_data.CopyTo(this.v_data, 0);
		}

		public SurfaceData(byte[] data, Double[] verts)
		{
			// On failure the constructor leaves error set and the rest unfilled; error stays 0
			// when reading succeeds.
			if (data == null)
			{
				error = no_data_error;
				return;
			}

			Double[] vert;
			SupportClass.Tokenizer tok = new SupportClass.Tokenizer(new String( 
				SupportClass.ToCharArray(data)), head_tok, false);

			int version;
			version = Int32.Parse(tok.NextToken());
			// Only data written with the current dataversion (3) is accepted.
			if (version != dataversion)
			{
				error = version_error; 
				return;
			}

			// Fields are read in exactly the order that GetByteRep writes them.
			surface_type = Int32.Parse(tok.NextToken());
			obj_dim = Int32.Parse(tok.NextToken());
			sld_dim = Int32.Parse(tok.NextToken());
			omf = Int32.Parse(tok.NextToken());
			smf = Int32.Parse(tok.NextToken());
			tolerance = drarebex.DigitalParser.ParseDouble(tok.NextToken());
			steplen = Int32.Parse(tok.NextToken());
			oid = Int32.Parse(tok.NextToken());
			sid = Int32.Parse(tok.NextToken());

			skelinf = new int[2][];
			skelet = new PolyLine[2][];
			skelinf[0] = new int[oid];
			skelinf[1] = new int[sid];
			skelet[0] = new PolyLine[oid];
			skelet[1] = new PolyLine[sid];
			
			int i;
			for (i=0; i < oid; ++i)
			{
				skelinf[0][i] = Int32.Parse(tok.NextToken());
			}
			for (i=0; i < sid; ++i)
			{
				skelinf[1][i] = Int32.Parse(tok.NextToken());
			}
			
			int j, cur;
			cur = 0;
			// Each polyline takes skelinf*3 doubles, one triple per vertex, in sequence. With
			// object counts 3 and 4 and one slider count of 2, verts needs 27 values: 0–8, 9–20
			// and 21–26.
			v_data = (Double[])verts.Clone();
			
			for (i=0; i < oid; ++i)
			{
				skelet[0][i] = new PolyLine();
				vert = new Double[skelinf[0][i]*3];
				for (j=0; j<vert.Length; ++j)
				{
					vert[j] = v_data[cur+j];
				}
				cur += vert.Length;
				skelet[0][i].Create(vert);
			}
			for (i=0; i < sid; ++i)
			{
				skelet[1][i] = new PolyLine();
				vert = new Double[skelinf[1][i]*3];
				for (j=0; j<vert.Length; ++j)
				{
					vert[j] = v_data[cur+j];
				}
				cur += vert.Length;
				skelet[1][i].Create(vert);
			}
		}

		/// <summary>
		/// Every value, including the last, is followed by ';'. The vertex coordinates are not
		/// included.
		/// </summary>
		public virtual byte[] GetByteRep()
		{
			System.Text.StringBuilder knd = new System.Text.StringBuilder();

			knd.Append(dataversion);
			knd.Append(head_tok);
			knd.Append(surface_type);
			knd.Append(head_tok);
			knd.Append(obj_dim);
			knd.Append(head_tok);
			knd.Append(sld_dim);
			knd.Append(head_tok);
			knd.Append(omf);
			knd.Append(head_tok);
			knd.Append(smf);
			knd.Append(head_tok);
			knd.Append(tolerance);
			knd.Append(head_tok);
			knd.Append(steplen);
			knd.Append(head_tok);
			knd.Append(oid);
			knd.Append(head_tok);
			knd.Append(sid);
			knd.Append(head_tok);
			int i;
			for (i=0; i < oid; ++i)
			{
				knd.Append(skelinf[0][i]);
				knd.Append(head_tok);
			}
			for (i=0; i < sid; ++i)
			{
				knd.Append(skelinf[1][i]);
				knd.Append(head_tok);
			}

			return SupportClass.ToByteArray(knd.ToString());
		}

		public static int version_error = 1;
		public static int no_data_error = 2;

		private static int dataversion = 3;
		private const String head_tok = ";";

		public int error;

		public int omf; //object mesh flag
		public int smf; //slider mesh flag
		public int surface_type;
		public int steplen;
		public int obj_dim;
		public int sld_dim;
		public int oid;
		public int sid;
		public double tolerance;

		internal int[][] skelinf;
		internal Double[] v_data;

		internal PolyLine[][] skelet;

		public const int simple = 0;
		public const int multi = 1;
		public const int shape = 2;
		public const int closed = 3;
		public const int end = 4;
		public const int birails = 5;
		public const int pointobj = 6;
	}
}

/*
 * Builds a surface from a net of curves as a grid of patches. CreateSurface makes and builds one
 * SurfacePatch for each master/envelope cell. GetTVertices joins the patch bodies into full-length
 * lines, transposes them twice and passes them to SplineMath.CreateMesh. CreateSurface must run
 * before GetTVertices, because CreatePatch reads _patches.
 */
using System.Collections.Generic;
using CyteRel.Plugins.Standard.Surfaces;
using CyteRel.Plugins.Standard.Surfaces.Geometry;

namespace CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces
{
	public class MultilineSurface : KinematicSurface
	{
		readonly int _patchType;
		double[][] _idents;
		SurfaceFormativeNet _curveNet;
		SurfacePatch[] _patches;
		
		internal MultilineSurface(SurfaceFormativeNet net, ICoonsGenerationInfo info) : 
		base(info)
		{
			_curveNet = net;
			// Patch type 2 when WideScaling is set, otherwise 1; it is passed unchanged to every
			// SurfacePatch.
			_patchType = info.WideScaling ? 2 : 1;
			// Two rows of four zeros. HasIdents reports true as soon as any entry is nonzero, and
			// only then does CreateMesh get them.
			_idents = new[] { new double[4], new double[4] };
		}
		
		public override void CreateSurface()
		{
			int nmaster = _curveNet.MasterDim;
			int nenvelop = _curveNet.EnvelopDim;
			
			_patches = new SurfacePatch[nmaster * nenvelop];
			
			for (int i = 0; i < nmaster; i++) {
				for (int j = 0; j < nenvelop; j++) {
					List<MLine> paralLines = new List<MLine>();
					List<MLine> perendLines = new List<MLine>();

					_curveNet.GetRag(i, j, paralLines, perendLines);
					
					// Row-major index: with nenvelop = 3, cell i = 1, j = 2 lands at 5.
					// CreatePatch reads the patches back in the same order.
					_patches[nenvelop * i + j] = new SurfacePatch(paralLines, perendLines, ObjectDimention, SliderDimention, _patchType);
					_patches[nenvelop * i + j].BuildSurface();
				}
			}
		}
		
		protected override double[] GetTVertices()
		{
			MLine[] pLines = GetParallelLines();
			
			return HasIdents() ? 
				SplineMath.CreateMesh(pLines, ObjectDimention, SliderDimention, _idents) :
				SplineMath.CreateMesh(pLines, ObjectDimention, SliderDimention);
		}
		
		/// <summary>
		/// Each call rebuilds the joined lines from the patches.
		/// </summary>
		MLine[] GetParallelLines() => getParLRep(CreatePatch());
		
		MLine[] GetPerpendicularLines() => getPerpLRep(CreatePatch());
		
		bool HasIdents()
		{
			for (int i = 0; i < 2; i++) {
				for (int j = 0; j < 4; j++) {
					if (_idents[i][j] != 0f)
						return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// ChangeLineAp changes the body lines in place to ap1 vertices. Then vertex i of every
		/// body forms line i, which is brought to ap2 vertices.
		/// </summary>
		MLine[] getPerpLRep(MLine[] body)
		{
			int ap1 = SliderDimention;
			int ap2 = ObjectDimention;
			
			MLine[] lines = new MLine[ap1];
			
			for (int i = 0; i < body.Length; ++i) {
				body[i].ChangeLineAp(ap1, false);
			}
			
			for (int i = 0; i < ap1; ++i) {
				lines[i] = new MLine(body.Length);
				
				for (int j = 0; j < body.Length; ++j) {
					lines[i].InitVertex(body[j].GetVertex(i), j);
				}
				lines[i].ChangeLineAp(ap2, false);
			}
			
			return lines;
		}
		
		MLine[] getParLRep(MLine[] body)
		{
			int ap1 = SliderDimention;
			int ap2 = ObjectDimention;
			
			// Transposes the perpendicular lines again, giving ap2 lines of ap1 vertices each.
			MLine[] perpLines = getPerpLRep(body);
			MLine[] lines = new MLine[ap2];
						
			for (int i = 0; i < ap2; ++i) {
				lines[i] = new MLine(ap1);
				
				for (int j = 0; j < ap1; ++j) {
					lines[i].InitVertex(perpLines[j].GetVertex(i), j);
				}
			}
			
			return lines;
		}
		
		/// <summary>
		/// For each master row, body line j of every envelope patch is appended in order into one
		/// line of capacity nenvelop * a2. With nmaster = 2 and a1 = 3, this returns 6 lines.
		/// </summary>
		MLine[] CreatePatch()
		{	
			MLine line;
			MLine[] bodies;
			MLine[][] set; //hilfs set
			int pos = 0;
			int nmaster = _curveNet.MasterDim;
			int nenvelop = _curveNet.EnvelopDim;
			
			int a1 = SliderDimention;
			int a2 = ObjectDimention;
			
			set = new MLine[nenvelop][];
			bodies = new MLine[a1 * nmaster];

			for (int i = 0; i < nmaster; i++) {
				for (int j = 0; j < nenvelop; j++) {
					set[j] = _patches[nenvelop * i + j].GetBody();	
				}
				
				for (int j = 0; j < a1; j++) {
					line = new MLine(nenvelop * a2);
					int next = 0;
					
					for (int k = 0; k < set.Length; k++) {
						next = line.Append(set[k][j], next);
					}
					bodies[pos++] = line;
				}
			}
			return bodies;
		}
		
	}
}

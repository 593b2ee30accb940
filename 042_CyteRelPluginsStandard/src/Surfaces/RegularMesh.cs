/*
 * Treats an attached mesh as a regular grid whose per-extent M and N counts are recorded in info
 * at construction. It rewrites edge visibility so only every nof-th line one way and every nsf-th
 * the other stay visible, plus the last line each way. SetEdgesVisibility needs six face entries
 * per grid cell, laid out cell by cell and row by row, and clears the extent's M and N afterward.
 */
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.Standard.Surfaces
{
	public class RegularMesh : IrregularMesh
	{
		/// <summary>
		/// Per extent: M count at index M and N count at index N.
		/// </summary>
		int[][] info;
		bCAD _api;
		public RegularMesh(bCAD api, int object_Renamed)
			: base(api, object_Renamed)
		{
			if (!IsCreated()) { return; }
			_api = api;
			if (external_mesh.Exts[0].M == 0 || external_mesh.Exts[0].N == 0)
			{
				created = false;
			}
			InitGeometry();
		}
		/// <summary>
		/// Overrides extent 0's counts with cd-1 and ld-1 and limits work to that single extent.
		/// </summary>
		public RegularMesh(bCAD api, int object_Renamed, int cd, int ld)
			: base(api, object_Renamed)
		{
			if (!IsCreated()) { return; }
			_api = api;

			external_mesh.Exts[0].M = (cd-1);
			external_mesh.Exts[0].N = (ld-1);
			forceCutExt = 1;
			InitGeometry();
		}
		public virtual void InitGeometry()
		{
			if(!IsCreated()){return; }
			info = new int[forceCutExt][];

			for (int i = 0; i < forceCutExt; i++)
			{
				info[i] = new int[3];
			}
			for (int i = 0; i < info.Length; i++)
			{
				info[i][0] = external_mesh.Exts[i].M;
				info[i][1] = external_mesh.Exts[i].N;
			}
		}

		/// <summary>
		/// When v is true, steps are the stored counts divided by the requested numbers; for
		/// example M = 12 with cvcnt = 3 makes every 4th line visible. The method returns 1 on the
		/// first layout mismatch.
		/// </summary>
		public virtual int ChangeVFactor(int cvcnt, int lvcnt, bool v)
		{
			if (external_mesh.Exts.Length > forceCutExt) { return 1; }
			if (!v) { return ChangeVFactor(cvcnt, lvcnt); }

			for (int i = 0; i < forceCutExt; i++)
			{
				SetExt(i);
				if (info[i][0] != 0 && info[i][1] != 0)
				{
					int cd = info[i][0] / cvcnt;
					int ld = info[i][1] / lvcnt;
					if (SetEdgesVisibility(cd, ld) == 1) { return 1; }
					Apply(_api);
				}
			}

			return 0;
		}

		public virtual int ChangeVFactor(int nof, int nsf)
		{
			for (int i = 0; i < external_mesh.Exts.Length; i++)
			{
				SetExt(i);
				SetEdgesVisibility(nof, nsf);
			}
			Apply(_api);
			return 0;
		}
		public virtual int SetEdgesVisibility(int nof, int nsf)
		{

			EXT3D is_cmsh = external_mesh.Exts[current_ext];
			int[] nctrl = new int[info[current_ext][M] + 1];
			int[] npptrl = new int[info[current_ext][N] + 1];

			nof = (nof == 0) ? 1 : nof;
			nsf = (nsf == 0) ? 1 : nsf;
			int i;
			for (i = 0; i < nctrl.Length; i++)
			{

				nctrl[i] = (i % nof == 0) ? visible : invisible;
			}
			for (i = 0; i < npptrl.Length; i++)
			{
				npptrl[i] = (i % nsf == 0) ? visible : invisible;

			}
			// The closing line in each direction is always kept visible.
			nctrl[nctrl.Length - 1] = visible;
			npptrl[npptrl.Length - 1] = visible;

			// Face entries must equal M times N cells times 6; otherwise nothing is changed and 1
			// is returned.
			if (is_cmsh.faces.Length != ((nctrl.Length - 1) * (npptrl.Length - 1) * 6)) { return 1; }
			int j = 0, t = 0;

			int i1 = 0;
			while (i1 < is_cmsh.faces.Length)
			{
				// After M cells, j wraps to 0 and t moves to the next row.
				if (j == nctrl.Length - 1)
				{

					j = 0;
					t++;
				}
				_edges[(_faces[i1] * 3) + 2] = nctrl[j];
				_edges[(_faces[i1 + 1] * 3) + 2] = npptrl[t + 1];
				_edges[(_faces[i1 + 2] * 3) + 2] = invisible;
				_edges[(_faces[i1 + 3] * 3) + 2] = invisible;
				_edges[(_faces[i1 + 4] * 3) + 2] = nctrl[j + 1];
				_edges[(_faces[i1 + 5] * 3) + 2] = npptrl[t];
				i1 += 6;
				j++;
			}
			is_cmsh.M = 0;
			is_cmsh.N = 0;

			return 0;
		}
		public int GetCrossDim()
		{
			return info[current_ext][M];
		}
		public int GetLengthDim()
		{
			return info[current_ext][N];
		}
		private const int M = 0, N = 1;
	}
}

/*
 * Keeps private copies of three coordinate systems (shelving, insert and screen view) plus fantom
 * data. The setters copy the dir and inv arrays element by element into Tforms created in the
 * constructor, so later edits to the caller's Tform do not reach this object.
 */
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.editors
{
	public class Transformer
	{
		private Tform csTf;
		private Tform insTf;
		private Tform scrTf;
		private FantomData m_fd;

		public Transformer()
		{
			csTf = new Tform();
			insTf = new Tform();
			scrTf = new Tform();
		}

		public virtual void setFantomData(FantomData val)
		{
			m_fd = val;
		}

		/// <summary>
		/// Copies as many entries as dst.dir holds; src must have at least that many in both
		/// arrays.
		/// </summary>
		private void copyTform(Tform dst, Tform src)
		{
			for (int i = 0; i < dst.dir.Length; i++) {
				dst.dir[i] = src.dir[i];
				dst.inv[i] = src.inv[i];
			}
		}
		public virtual void setShelvingCoordSystem(Tform tf)
		{
			copyTform(csTf, tf);
		}

		public virtual void setInsertCoordSystem(Tform tf)
		{
			copyTform(insTf, tf);
		}

		public virtual void setScreenViewCoordSystem(Tform tf)
		{
			copyTform(scrTf, tf);
		}

		public virtual Fantom getFantom()
		{
			return null;
		}
		private Tform getCommonTform()
		{
			return null;
		}
	}
}

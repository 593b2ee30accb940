/*
 * Collects blocks by name and writes them, in the order they were added, as the body of the BLOCKS
 * section.
 */
namespace drarebex.dxf
{
	using drarebex.dxf.blocks;
	using static SupportClass;

	public class BLOCKS : SectionBase
	{
		private System.Collections.ArrayList m_blocks;

		public BLOCKS() : base("BLOCKS")
		{
			m_blocks = new System.Collections.ArrayList();
		}
		public virtual Block find(string name)
		{
			System.Collections.IEnumerator it = m_blocks.GetEnumerator();
			it.Reset();
			while (it.MoveNext())
			{
				Block pb = (Block) it.Current;
				if (pb.getName().Equals(name))
				{
					return pb;
				}
			}
			return null;
		}
		/// <summary>
		/// Adding a name that is already present keeps the first block and returns it, so callers
		/// should continue with the returned instance.
		/// </summary>
		public virtual Block add(Block b)
		{
			Block pbExist = find(b.getName());
			if (pbExist == null)
			{
				m_blocks.Add(b);
				return b;
			}
			return pbExist;
		}
		protected internal override void writeBody(DataStream stream)
		{
			System.Collections.IEnumerator it = m_blocks.GetEnumerator();
			it.Reset();
			while (it.MoveNext())
			{
				((Block) it.Current).write(stream);
			}
		}
	}
}

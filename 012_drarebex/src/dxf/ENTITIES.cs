/*
 * Collects entity items in insertion order and writes them one after another as the body of the
 * ENTITIES section.
 */
namespace drarebex.dxf
{
	
	using DataStream = SupportClass.DataStream;
	
	using EntityItem = drarebex.dxf.entities.EntityItem;
	
	
	public class ENTITIES:SectionBase
	{
		
		private System.Collections.ArrayList m_items;
		
		public ENTITIES():base("ENTITIES")
		{
			m_items = new System.Collections.ArrayList();
		}
		
		public virtual void  add(EntityItem item)
		{
			m_items.Add(item);
		}
		
		/// <summary>
		/// Output order matches the order of add calls; an empty list writes nothing.
		/// </summary>
		protected internal override void  writeBody(DataStream stream)
		{
			
			System.Collections.IEnumerator iter = m_items.GetEnumerator();
			iter.Reset();
			while (iter.MoveNext())
			{
				((EntityItem) iter.Current).write(stream);
			}
		}
	}
}

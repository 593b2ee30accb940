namespace drarebex.xml
{
	/// <summary>
	/// An element holding a list of like elements. writeNomber marks a list whose items are
	/// numbered (their object ids are written with them).
	/// </summary>
	public class ListSimple : ComplexType
	{
		protected internal bool writeNomber;

		public ListSimple() : base()
		{
		}

		public ListSimple(string tag) : base(tag)
		{
		}

		public ListSimple(string tag, int qtty) : base(tag, qtty)
		{
		}

		/// <summary>
		/// The first item whose content compares equal to co (compareContent gives 0), or null.
		/// </summary>
		public virtual ElementXML getByContent(IObjectID co)
		{
			if (sequence == null)
				return null;
			foreach (object obj in sequence)
			{
				ElementXML content = ((SeqElement)obj).content;
				if (content.compareContent(co) == 0)
					return content;
			}
			return null;
		}
	}
}

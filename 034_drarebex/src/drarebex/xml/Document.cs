namespace drarebex.xml
{
	/// <summary>
	/// The root element of an XML export.
	/// </summary>
	public class Document : ComplexType
	{
		public Document(string tag) : base(tag)
		{
		}
	}
}

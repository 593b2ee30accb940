/*
 * Base for text exporters, adding CRLF line writing on top of DataStream; subclasses implement
 * write.
 */
namespace drarebex.exp
{
	using static SupportClass;

	public abstract class DocExport
	{
		public DocExport()
		{
		}
		public virtual void writeln(DataStream stream, string str)
		{
			// Null or empty text writes nothing, not even the line break.
			if (str != null && str.Length > 0)
			{
				stream.writeStringCharsAnsi(str);
				writeln(stream);
			}
		}
		public virtual void writeln(DataStream stream)
		{
			stream.writeStringCharsAnsi("\r\n");
		}
		public abstract void write(DataStream stream);

	}
}

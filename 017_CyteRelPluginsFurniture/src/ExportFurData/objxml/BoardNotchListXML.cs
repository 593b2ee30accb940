using drarebex.util;
using fo;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
/// <summary>
/// Xml help class for a notch define in holelist.
/// </summary>
public class BoardNotchListXML : ElementXML
{
	public int qty;
	public BoardNotchXML[] notch;

	/// <summary>
	/// Construcor with a holelist.
	/// </summary>
	/// <param name="arr">BoardHole array.</param>
	public BoardNotchListXML(fo.BoardHole[] arr)
	{
		// A null array gives qty 0 and no notches, so writeBody emits only QTY.
		if (arr == null)
		{
			this.qty = 0;
			this.notch = null;
		}
		else
		{
			this.qty = arr.Length;
			this.notch = new BoardNotchXML[this.qty];
			for (int i=0; i < this.notch.Length; i++)
			{
				// Each notch receives its position in the array as its index.
				this.notch[i] = new BoardNotchXML(arr[i],i);
			}
		}
		ElementName = "NOTCH";
	}

	/// <summary>
	/// Writes the element.
	/// </summary>
	/// <param name="indent">The indent.</param>
	/// <param name="stream">The stream.</param>
	public override void writeElement(string indent, SupportClass.DataStream stream)
	{
		// An empty or unset m_xmlName falls back to BOARDNOTCHLIST.
		string tagName = (m_xmlName == null || m_xmlName == "") ? "BOARDNOTCHLIST" : m_xmlName;
		writeBeginTag(indent,tagName,stream,true);
		writeBody(indent,stream);
		writeEndTag(indent,tagName,stream,true);
	}

	/// <summary>
	/// Writes the body.
	/// </summary>
	/// <param name="indent">The indent.</param>
	/// <param name="stream">The stream.</param>
	public override void writeBody(string indent, SupportClass.DataStream stream)
	{
		string body = indent + INDENTSTR;

		writeElement(body,stream,"QTY",qty);
		
		// The loop runs to qty rather than notch.Length; the constructor always keeps the two
		// equal.
		for(int i=0; i < qty; i++)
			notch[i].writeElement(body,stream);

	}
}
}

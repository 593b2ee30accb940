using System;
using drarebex.util;
using DataStream = SupportClass.DataStream;


namespace drarebex.xml
{
	/*
	* Описывает элемент XML
	*/
	public class ComplexType:ElementXML
	{
		//Содержимое
		protected internal ListElementXML sequence;
		
		//Последний номер элемента sequence
		protected internal int maxSeqNo;

		/// <summary>
		/// Starts with no tag and no sequence; maxSeqNo of -1 makes the first auto-numbered element
		/// get number 0.
		/// </summary>
		public ComplexType()
		{
			//Тег элемента
			m_xmlTag = null;
			//Содержимое элемента
			sequence = null;
			//Последний номер элемента sequence
			maxSeqNo = -1;
		}

		public ComplexType(System.String tag)
		{
			//Содержимое элемента
			sequence = null;
			//Последний номер элемента sequence
			maxSeqNo = -1;
			//Тег элемента
			m_xmlTag = tag;
		}

		/// <summary>
		/// cnt sets only the initial list capacity; maxSeqNo still starts at -1.
		/// </summary>
		public ComplexType(System.String tag, int cnt)
		{
			//Последний номер элемента sequence
			maxSeqNo = -1;
			//Тег элемента
			m_xmlTag = tag;
			//Содержимое элемента
			sequence = new ListElementXML(cnt, 16);
		}

		/// <summary>
		/// A null array still leaves an empty list, so the element is written as an empty-object
		/// tag.
		/// </summary>
		public ComplexType(System.String tag, ElementXML[] elements):this(tag)
		{
			if (elements != null)
				addElements(elements);
			else
				sequence = new ListElementXML(16, 16);
		}

		/// <summary>Этот конструктор создает элемент tag и помещает в него набор внутренних элементов elements sequence = seqNo.</summary>
		/// <param name="tag">Тег создаваемого элемента.</param>
		/// <param name="elements">Элементы, помещаемые в содержимое элемента.</param>
		/// <param name="seqNo">Номер, присваиваемый всем помещаемым элементам.</param>
		public ComplexType(System.String tag, ElementXML[] elements, int seqNo):this(tag)
		{
			if (elements != null)
				addElements(elements, seqNo);
			else
				sequence = new ListElementXML(16, 16);
		}

		/// <summary>
		/// Shares the source's sequence list, so adding to either object changes both; maxSeqNo is
		/// not taken from the source and restarts at -1.
		/// </summary>
		public ComplexType(ComplexType src):base(src)
		{
			sequence = src.sequence;
		}

		/// <summary>
		/// A complex copy of any element: the tag and comment, and the sequence when src has one.
		/// </summary>
		public ComplexType(ElementXML src):base(src)
		{
			if (src is ComplexType)
				sequence = ((ComplexType) src).sequence;
		}

		/// <summary>
		/// Auto-numbers from maxSeqNo: after elements numbered 0 and 5, the next one gets 6. A null
		/// element is ignored and uses up no number.
		/// </summary>
		public virtual void  addElement(ElementXML new_elem)
		{
			if (sequence == null)
				sequence = new ListElementXML(16, 16);
			if (new_elem != null)
				sequence.Add(new SeqElement(new_elem, maxSeqNo = maxSeqNo + 1));
		}

		/// <summary>
		/// An explicit number may repeat an existing one; maxSeqNo only rises, so later
		/// auto-numbered elements still follow the highest number used.
		/// </summary>
		public virtual void  addElement(ElementXML new_elem, int seqNo)
		{
			if (sequence == null)
				sequence = new ListElementXML(16, 16);
			if (new_elem != null)
			{
				sequence.Add(new SeqElement(new_elem, seqNo));
				if (maxSeqNo < seqNo)
					maxSeqNo = seqNo;
			}
		}

		public virtual void  addElement(System.String tag, System.String value_Renamed)
		{
			addElement(new SimpleType(tag, value_Renamed));
		}

		public virtual void  addElement(System.String tag, System.String value_Renamed, int seqNo)
		{
			addElement(new SimpleType(tag, value_Renamed), seqNo);
		}

		public virtual void addElement(System.String tag, bool value_Renamed)
		{
			addElement(new SimpleType(tag, value_Renamed));
		}

		public virtual void addElement(String tag, bool value_Renamed, int seqNo)
		{
			addElement(new SimpleType(tag, value_Renamed), seqNo);
		}

		public virtual void  addElement(System.String tag, int value_Renamed)
		{
			addElement(new SimpleType(tag, value_Renamed));
		}

		public virtual void  addElement(System.String tag, int value_Renamed, int seqNo)
		{
			addElement(new SimpleType(tag, value_Renamed), seqNo);
		}

		public virtual void  addElement(System.String tag, double value_Renamed)
		{
			addElement(new SimpleType(tag, value_Renamed));
		}

		public virtual void  addElement(System.String tag, double value_Renamed, int seqNo)
		{
			addElement(new SimpleType(tag, value_Renamed), seqNo);
		}

		/// <summary>
		/// A non-null array replaces the whole existing sequence instead of appending to it.
		/// maxSeqNo is not advanced, so a later addElement call starts numbering from the old
		/// maximum.
		/// </summary>
		public virtual void  addElements(ElementXML[] new_elem)
		{
			if (sequence == null)
				sequence = new ListElementXML(16, 16);
			if (new_elem != null)
			{
				// Elements already added before this call are discarded here.
				sequence = new ListElementXML(new_elem.Length, 16);
				for (int i = 0; i < new_elem.Length; i++)
				{
					sequence.Add(new SeqElement(new_elem[i]));
				}
			}
		}

		/// <summary>
		/// Добавляет набор элементов с заранее определенным номером.
		/// </summary>
		/// <param name="new_elem">Элементы для добавления.</param>
		/// <param name="seqNo">Номер, присваиваемый всем добавляемым элементам.</param>
		public virtual void  addElements(ElementXML[] new_elem, int seqNo)
		{
			if (sequence == null)
				sequence = new ListElementXML(16, 16);
			if (new_elem != null)
			{
				sequence = new ListElementXML(new_elem.Length, 16);
				for (int i = 0; i < new_elem.Length; i++)
				{
					sequence.Add(new SeqElement(new_elem[i], seqNo));
				}
			}
		}

		public override void  writeBody(System.String indent, DataStream stream)
		{
			if (sequence != null)
				if (sequence.Count > 0)
				{
					// Sorts the list in place with the first element as the comparer, so writing
					// also reorders the stored sequence by sequence number.
					sequence.Sort((SeqElement) sequence[0]);
					for (int i = 0; i < sequence.Count; i++)
					{
						((SeqElement) (sequence[i])).content.writeElement(indent, stream);
					}
				}
		}

		public override void  writeElement(System.String indent, DataStream stream)
		{
			// The comment is written on its own line, with a blank line before it, above the
			// element's tag.
			if (m_comment != null)
			{
				ElementXML.writeLn(stream);
				stream.WriteString(indent);
				ElementXML.writeComment(m_comment, stream);
				ElementXML.writeLn(stream);
			}
			// A missing or empty sequence is written as a single empty-object tag, not as an open
			// and close pair.
			if (sequence == null || sequence.Count == 0)
			{
				writeNullObjectTag(indent, m_xmlTag, stream, true);
			}
			else
			{
				writeBeginTag(indent, m_xmlTag, stream);
				ElementXML.writeLn(stream);
				// Child elements get two more spaces of indent than the parent's tags.
				writeBody(indent + "  ", stream);
				writeEndTag(indent, m_xmlTag, stream);
			}
			ElementXML.writeLn(stream);
		}
	} // ComplexType
} // drarebex.xml

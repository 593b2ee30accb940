using System;
using drarebex.util;
//#######################################################################################################################
namespace drarebex.xml
{
	/// <summary> Базовый простейший элемент для xml- данных
	/// *
	/// класс удобен тем, что
	/// позволяет работать с типами данных без преобразования их к
	/// строковому формату
	/// </summary>
	public class SimpleType:ElementXML
	{
		/// <summary>
		/// Holds a string, bool, int or boxed double, or null for no value; the XML text is made
		/// from ToString of whatever is stored.
		/// </summary>
		public System.Object value_Renamed;
		
		public SimpleType(System.String name)
		{
			m_xmlTag = name;
			value_Renamed = null;
		}
		
		/// <summary>
		/// Each typed constructor first sets the tag through SimpleType(name), so the value is
		/// stored after the tag is known.
		/// </summary>
		public SimpleType(System.String name, System.String value_Renamed):this(name)
		{
			this.setValue(value_Renamed);
		}
		
		public SimpleType(System.String name, bool value_Renamed):this(name)
		{
			this.setValue(value_Renamed);
		}
		
		public SimpleType(System.String name, int value_Renamed):this(name)
		{
			this.setValue(value_Renamed);
		}
		
		public SimpleType(System.String name, double value_Renamed):this(name)
		{
			this.setValue(value_Renamed);
		}
		
		/// <summary>
		/// The value is shared, not copied, so the copy refers to the same object as the source.
		/// </summary>
		public SimpleType(SimpleType src):base(src)
		{
			this.value_Renamed = src.value_Renamed;
		}
		
		/// <summary> Устанавливает значение элемента
		/// *
		/// (пока нестойкая функция)
		/// </summary>
		public virtual void  setValue(System.String value_Renamed)
		{
			this.value_Renamed = value_Renamed;
		}
		
		/// <summary> Устанавливает значение элемента
		/// *
		/// (пока нестойкая функция)
		/// </summary>
		/// <seealso cref="setValue(String)">
		/// </seealso>
		public virtual void  setValue(bool value_Renamed)
		{
			this.value_Renamed = value_Renamed;
		}
		
		/// <summary> Устанавливает значение элемента
		/// *
		/// (пока нестойкая функция)
		/// </summary>
		/// <seealso cref="setValue(String)">
		/// </seealso>
		public virtual void  setValue(int value_Renamed)
		{
			this.value_Renamed = value_Renamed;
		}
		
		/// <summary> Устанавливает значение элемента
		/// *
		/// возможные ошибки округления действительного числа при записи
		/// в файл
		/// </summary>
		/// <seealso cref="setValue(String)">
		/// </seealso>
		public virtual void  setValue(double value_Renamed)
		{
			// ToString on the stored double depends on the current culture, so the decimal
			// separator written can vary between machines.
			this.value_Renamed = (System.Double) value_Renamed;
		}
		
		/// <summary> записывает значение элемента
		/// *
		/// внутренностей простого типа нет
		/// </summary>
		public override void  writeBody(System.String indent, SupportClass.DataStream stream)
		{
			if (value_Renamed != null)
			{
				stream.WriteString(value_Renamed.ToString());
			}
		}
		
		/// <summary> записывает элемент целиком: тег, значение и комментарий
		/// </summary>
		public override void  writeElement(System.String indent, SupportClass.DataStream stream)
		{
			// A null value and an empty string are both written as a null-object tag, so an empty
			// string is not kept as a separate value when written.
			if (value_Renamed == null || value_Renamed is System.String && ((System.String) value_Renamed).Length == 0)
			{
				writeNullObjectTag(indent, m_xmlTag, stream, true);
			}
			else
			{
				writeBeginTag(indent, m_xmlTag, stream);
				this.writeBody("", stream);
				writeEndTag("", m_xmlTag, stream);
			}
			// The comment, if any, goes on its own line after the element, indented like the
			// element.
			if (m_comment != null)
			{
				stream.WriteString(indent);
				ElementXML.writeComment(m_comment, stream);
			}
			ElementXML.writeLn(stream);
		}
	}
}

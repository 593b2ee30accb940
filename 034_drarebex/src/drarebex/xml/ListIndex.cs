/*
 * An XML list in which every element carries an object id. Any element still at -1 gets one before
 * it is stored, and numbering output (writeNomber) is switched on in every constructor.
 * getByObjectID then finds elements by id, and getContentID returns the id of an element matching
 * given content.
 */
using System;

namespace drarebex.xml
{
	
	public class ListIndex:ListSimple
	{
		public ListIndex():base()
		{
			this.writeNomber = true;
		}
		
		public ListIndex(System.String tag):base(tag)
		{
			this.writeNomber = true;
		}
		
		public ListIndex(System.String tag, int qtty):base(tag, qtty)
		{
			this.writeNomber = true;
		}
		
		/// <summary>
		/// Sizes the list from the array, then adds it through addElements so every element gets an
		/// id. elements must not be null, because its Length is read first.
		/// </summary>
		public ListIndex(System.String tag, ElementXML[] elements) : this(tag, elements.Length)
		{
			addElements(elements);
		}
		
		
		public override void  addElement(ElementXML new_elem)
		{
			// -1 means no id yet. An element that already has an id keeps it, so adding it again
			// does not renumber it.
			if (new_elem.getObjID() == - 1)
				new_elem.addObjID();
			
			
			base.addElement(new_elem);
		}
		
		
		public override void  addElement(ElementXML new_elem, int seqNo)
		{
			if (new_elem.getObjID() == - 1)
				new_elem.addObjID(); 
			
			base.addElement(new_elem, seqNo);
		}

		/// <summary>
		/// Builds the SimpleType itself, so a fresh id is always assigned. The list is created on
		/// first use, with the same (16, 16) arguments in each typed overload.
		/// </summary>
		public override void  addElement(System.String tag, System.String value_Renamed, int seqNo)
		{
			if (sequence == null)
				sequence = new ListElementXML(16, 16);
			
			SimpleType element = new SimpleType(tag, value_Renamed);
			element.addObjID();
			sequence.Add(new SeqElement(element, seqNo));
		}

		public override void  addElement(System.String tag, bool value_Renamed, int seqNo)
		{
			if (sequence == null)
				sequence = new ListElementXML(16, 16);
			
			SimpleType element = new SimpleType(tag, value_Renamed);
			element.addObjID();
			sequence.Add(new SeqElement(element, seqNo));
		}

		public override void  addElement(System.String tag, int value_Renamed, int seqNo)
		{
			if (sequence == null)
				sequence = new ListElementXML(16, 16);
			
			SimpleType element = new SimpleType(tag, value_Renamed);
			element.addObjID();
			sequence.Add(new SeqElement(element, seqNo));
		}

		public override void  addElement(System.String tag, double value_Renamed, int seqNo)
		{
			if (sequence == null)
				sequence = new ListElementXML(16, 16);
			
			SimpleType element = new SimpleType(tag, value_Renamed);
			element.addObjID();
			sequence.Add(new SeqElement(element, seqNo));
		}
		
		
		/// <summary>
		/// Ids are assigned before the base call, so the base class only receives elements that
		/// already have one. A null array skips this step and is passed on as it is.
		/// </summary>
		public override void  addElements(ElementXML[] new_elem)
		{
			if (new_elem != null)
				for (int i = 0; i < new_elem.Length; i++)
					if (new_elem[i].getObjID() == - 1)
						new_elem[i].addObjID();
			
			base.addElements(new_elem);
		}
		
		
		public override void  addElements(ElementXML[] new_elem, int seqNo)
		{
			if (new_elem != null)
				for (int i = 0; i < new_elem.Length; i++)
					if (new_elem[i].getObjID() == - 1)
						new_elem[i].addObjID();
			
			base.addElements(new_elem, seqNo);
		}
		
		
		/// <summary>
		/// Linear scan in list order that returns the first element whose id matches, or null. Each
		/// content is cast to IObjectID, and negative ids never match.
		/// </summary>
		public virtual ElementXML getByObjectID(int id)
		{
			System.Collections.IEnumerator enumerat = this.sequence.GetEnumerator();
			while (enumerat.MoveNext())
			{
				System.Object obj = enumerat.Current;
				int idCur = ((IObjectID) ((SeqElement) obj).content).getObjID();
				if (idCur > - 1)
					if (idCur == id)
						return ((SeqElement) obj).content;
			}
			return null;
		}
		
		
		/// <summary>
		/// Finds the stored element matching co through getByContent and returns its id, or -1 when
		/// nothing matches.
		/// </summary>
		public virtual int getContentID(IObjectID co)
		{
			IObjectID cur = (IObjectID) getByContent(co);
			if (cur != null)
				return cur.getObjID();
			return - 1;
		}
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;

namespace bCutter.View
{
	/// <summary>
	/// A document printed over pages. CalcPageLayout gives its Pagination the document's size;
	/// the layout then places it page by page, and PrintTo draws the part of the document that
	/// fell on a page.
	/// </summary>
	public abstract class PrintableDocument
	{
		private readonly Pagination _pagination = new Pagination();

		public Pagination Pagination
		{
			get { return _pagination; }
		}

		public abstract void CalcPageLayout(DrawingContext cntx);

		/// <summary>Lists the documents printed for this one, in order: by default itself.</summary>
		public virtual void EnlistDocuments(List<PrintableDocument> list)
		{
			list.Add(this);
		}

		/// <summary>Draws the part documentRect of the document into pageRect of the page.</summary>
		public abstract void PrintTo(DrawingContext cntx, RectangleF pageRect, RectangleF documentRect);
	}

	/// <summary>How a document's height is split over pages.</summary>
	public class Pagination
	{
		public SizeF Size;

		public bool IsEmpty
		{
			get { return Size.Width <= 0 || Size.Height <= 0; }
		}

		/// <summary>
		/// Places the document from docOffset.Height on in the room left on the page (viewRc below
		/// pageOffset.Y). pageRc gets the part placed, in document coordinates. True when the rest
		/// of the document fits; otherwise the page is full, and pageNumber and pageOffset move to
		/// the top of the next page.
		/// </summary>
		public bool LayoutOnPage(RectangleF viewRc, ref RectangleF pageRc, SizeF docOffset, ref uint pageNumber, ref PointF pageOffset)
		{
			float remaining = Size.Height - docOffset.Height;
			float free = Math.Max(0, viewRc.Height - pageOffset.Y);
			float height = Math.Min(remaining, free);
			pageRc = new RectangleF(0, docOffset.Height, Size.Width, height);
			if (height < remaining)
			{
				pageNumber++;
				pageOffset = PointF.Empty;
				return false;
			}
			pageOffset.Y += height;
			return true;
		}
	}
}

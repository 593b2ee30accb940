using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using CyteRel.WinApp;
using CyteRel.WinApp.Label;
using Label = CyteRel.WinApp.Label.Label;

namespace bCutter
{
	/// <summary>
	/// Prints labels and shows them before print. The preview window closes with Retry when
	/// its labels or page must be built anew; it is then opened again on the new document.
	/// </summary>
	internal class PrintManager
	{
		private readonly PageSettings _pageSettings = new PageSettings();
		private PrintLabelForm _preview;
		private LabelReportDocument _previewDocument;

		public void Preview(LabelReportDocument doc)
		{
			_previewDocument = doc;
			System.Windows.Forms.DialogResult result;
			do
			{
				_preview = new PrintLabelForm();
				_preview.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				_preview.Size = CyteRel.WinApp.Properties.Settings.Default.LabelPreviewSize;
				_preview.Location = CyteRel.WinApp.Properties.Settings.Default.LabelPreviewXY;
				_preview.LabelReportDoc = _previewDocument;
				_preview.Document = CreateDocument(_previewDocument);
				result = _preview.ShowDialog();
				_preview.Dispose();
				_preview = null;
			}
			while (result == System.Windows.Forms.DialogResult.Retry);
		}

		/// <summary>The document the preview shows when it opens again.</summary>
		public void SetPreviewDocument(LabelReportDocument doc)
		{
			_previewDocument = doc;
		}

		/// <summary>
		/// The page less its margins, in hundredths of an inch. With no printer installed the page
		/// has no settings to read, and an A4 sheet with 1 cm margins is taken.
		/// </summary>
		public RectangleF PrintableArea()
		{
			if (PrinterSettings.InstalledPrinters.Count == 0)
				return new RectangleF(39, 39, 827 - 78, 1169 - 78);
			PaperSize paper = _pageSettings.PaperSize;
			float width = _pageSettings.Landscape ? paper.Height : paper.Width;
			float height = _pageSettings.Landscape ? paper.Width : paper.Height;
			Margins m = _pageSettings.Margins;
			return new RectangleF(m.Left, m.Top, width - m.Left - m.Right, height - m.Top - m.Bottom);
		}

		public void ConfigurePageSettings()
		{
			using (System.Windows.Forms.PageSetupDialog dialog = new System.Windows.Forms.PageSetupDialog())
			{
				dialog.PageSettings = _pageSettings;
				dialog.ShowDialog();
			}
		}

		/// <summary>Prints the labels at once; without a printer the user is told so.</summary>
		public void Print(LabelReportDocument doc)
		{
			try
			{
				CreateDocument(doc).Print();
			}
			catch (InvalidPrinterException ex)
			{
				Report.Exception(ex);
			}
		}

		internal PrintDocument CreateDocument(LabelReportDocument doc)
		{
			PrintDocument document = new PrintDocument();
			if (PrinterSettings.InstalledPrinters.Count > 0)
				document.DefaultPageSettings = (PageSettings)_pageSettings.Clone();
			ICustomPrinter printer = new LabelSheetPrinter(doc, PrintableArea());
			document.BeginPrint += delegate { printer.BeginPrint(document); };
			document.PrintPage += delegate(object sender, PrintPageEventArgs e) { e.HasMorePages = printer.PrintPage(e.Graphics); };
			document.EndPrint += delegate { printer.EndPrint(document); };
			return document;
		}
	}

	/// <summary>
	/// Lays the labels of a report on pages: in rows from the top left of the printable area,
	/// with the horizontal and vertical gaps of the label settings between them.
	/// </summary>
	internal class LabelSheetPrinter : ICustomPrinter
	{
		private readonly List<Label> _labels = new List<Label>();
		private readonly RectangleF _area;
		private int _next;

		public LabelSheetPrinter(LabelReportDocument doc, RectangleF areaInHundredthsOfInch)
		{
			foreach (LabelDocument d in doc._labelDocument)
				foreach (DisplayLabel l in d._labels)
					_labels.Add(l.Template);
			float k = 25.4f / 100f;
			_area = new RectangleF(areaInHundredthsOfInch.X * k, areaInHundredthsOfInch.Y * k,
				areaInHundredthsOfInch.Width * k, areaInHundredthsOfInch.Height * k);
		}

		public void BeginPrint(PrintDocument document)
		{
			_next = 0;
		}

		public bool PrintPage(Graphics graphics)
		{
			// The page works in hundredths of an inch.
			float unitsPerMm = 100f / 25.4f;
			float gapX = CyteRel.WinApp.Properties.Settings.Default.LabelGapHorisontal;
			float gapY = CyteRel.WinApp.Properties.Settings.Default.LabelGapVertical;
			float x = _area.Left, y = _area.Top, rowHeight = 0;
			bool placed = false;
			while (_next < _labels.Count)
			{
				Label label = _labels[_next];
				SizeF size = label._dimension;
				if (placed && x + size.Width > _area.Right)
				{
					x = _area.Left;
					y += rowHeight + gapY;
					rowHeight = 0;
				}
				if (placed && y + size.Height > _area.Bottom)
					break;
				label.Draw(graphics, new PointF(x, y), unitsPerMm);
				placed = true;
				x += size.Width + gapX;
				rowHeight = Math.Max(rowHeight, size.Height);
				_next++;
			}
			return _next < _labels.Count;
		}

		public void EndPrint(PrintDocument document)
		{
		}
	}
}

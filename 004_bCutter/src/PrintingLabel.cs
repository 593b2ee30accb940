using CyteRel.WinApp.Label;
using CyteRel.Works.Manufacturing;
using Label = CyteRel.WinApp.Label.Label;

namespace bCutter
{
	/// <summary>Prints one label at once, for a part or an offcut that the saw has just freed.</summary>
	public class PrintingLabel
	{
		public void PrintDetail(CuttingDetail detail, uint mapNumber, Label template, ISawing operation)
		{
			Label label = new Label(template);
			label.FillLabel(detail, operation, (int)mapNumber);
			Print(label);
		}

		/// <summary>Offcuts are labelled with their number on the map.</summary>
		public void PrintScrap(Scrap scrap, int number, uint mapNumber, Label template, ISawing operation)
		{
			Label label = new Label(template);
			label.FillLabel(scrap, operation, (int)mapNumber);
			label._detail.Number = (uint)number;
			label.FillLabel();
			Print(label);
		}

		private void Print(Label label)
		{
			LabelDocument labelDoc = new LabelDocument();
			labelDoc.AddLabel(new DisplayLabel(label));
			LabelReportDocument doc = new LabelReportDocument();
			doc.AddLabelDocument(labelDoc);
			Program.PrintManager.Print(doc);
		}
	}
}

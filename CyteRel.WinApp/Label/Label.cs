using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CyteRel.Works.Manufacturing;
using ZXing;
using ZXing.Common;

namespace CyteRel.WinApp.Label
{
	/// <summary>What a label is for: a part (by its number) or an offcut, and the values it shows.</summary>
	public class LabelSubject
	{
		public uint Number;
		public bool IsScrap;
		public string Name = string.Empty;
		public string Code = string.Empty;
		public string Material = string.Empty;
		public string Edges = string.Empty;
		public uint Map;
		public uint Task;
	}

	/// <summary>
	/// A text or a Code 128 barcode of a label template, placed in millimetres from the label's
	/// corner. Its text may hold the fields {name}, {code}, {number}, {material}, {edges},
	/// {map} and {task}.
	/// </summary>
	public class LabelField
	{
		public bool Barcode;
		public float X, Y, W, H;
		public float Size = 8;
		public bool Bold;
		public string Text = string.Empty;
		public string Value = string.Empty;

		public LabelField Copy()
		{
			return (LabelField)MemberwiseClone();
		}
	}

	/// <summary>
	/// A label made from a template file of the form
	/// <code>
	/// &lt;label width="70" height="40"&gt;
	///   &lt;text x="2" y="2" size="10" bold="true"&gt;{name}&lt;/text&gt;
	///   &lt;barcode x="2" y="24" width="60" height="12"&gt;{task}.{number}&lt;/barcode&gt;
	/// &lt;/label&gt;
	/// </code>
	/// (millimetres), filled with a part or an offcut.
	/// </summary>
	public class Label
	{
		public LabelSubject _detail = new LabelSubject();
		/// <summary>Width and height of the label in millimetres.</summary>
		public SizeF _dimension;
		private List<LabelField> _fields = new List<LabelField>();

		public Label()
		{
		}

		/// <summary>A label of the template's size and fields, not yet filled.</summary>
		public Label(Label template)
		{
			ReplaceLabel(template);
		}

		/// <summary>Takes the template's size and fields; the subject stays.</summary>
		public void ReplaceLabel(Label template)
		{
			_dimension = template._dimension;
			_fields = new List<LabelField>();
			foreach (LabelField f in template._fields)
				_fields.Add(f.Copy());
		}

		/// <summary>Asks for a template file, starting where the given one lies; null when cancelled.</summary>
		public string OpenXml(string initialFile)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "XML (*.xml)|*.xml";
				dialog.CheckFileExists = true;
				if (!string.IsNullOrEmpty(initialFile))
				{
					string folder = Path.GetDirectoryName(initialFile);
					if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
						dialog.InitialDirectory = folder;
				}
				return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
			}
		}

		/// <summary>Reads the template; false (the label unchanged) when the file is not a label template.</summary>
		public bool LoadXml(string fileName)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(fileName);
				XmlElement root = doc.DocumentElement;
				if (root.Name != "label")
					return false;
				List<LabelField> fields = new List<LabelField>();
				foreach (XmlNode node in root.ChildNodes)
				{
					XmlElement e = node as XmlElement;
					if (e == null || (e.Name != "text" && e.Name != "barcode"))
						continue;
					LabelField f = new LabelField();
					f.Barcode = e.Name == "barcode";
					f.X = Number(e, "x", 0);
					f.Y = Number(e, "y", 0);
					f.W = Number(e, "width", 0);
					f.H = Number(e, "height", 0);
					f.Size = Number(e, "size", 8);
					f.Bold = e.GetAttribute("bold") == "true";
					f.Text = e.InnerText;
					fields.Add(f);
				}
				_dimension = new SizeF(Number(root, "width", 0), Number(root, "height", 0));
				_fields = fields;
				return _dimension.Width > 0 && _dimension.Height > 0;
			}
			catch (XmlException)
			{
				return false;
			}
			catch (IOException)
			{
				return false;
			}
			catch (System.FormatException)
			{
				return false;
			}
		}

		private static float Number(XmlElement e, string name, float fallback)
		{
			string s = e.GetAttribute(name);
			return s.Length == 0 ? fallback : float.Parse(s, CultureInfo.InvariantCulture);
		}

		/// <summary>Gives both labels the larger width and the larger height of the two, so they tile alike.</summary>
		public void MaxDimension(ref Label other)
		{
			SizeF max = new SizeF(Math.Max(_dimension.Width, other._dimension.Width),
				Math.Max(_dimension.Height, other._dimension.Height));
			_dimension = max;
			other._dimension = max;
		}

		public void FillLabel(CuttingDetail detail, ISawing operation, int mapNumber)
		{
			_detail = new LabelSubject();
			_detail.Number = detail.Number;
			_detail.Name = detail.Name;
			_detail.Code = detail.Code;
			_detail.Edges = (detail.EdgeLen + " " + detail.EdgeHig).Trim();
			Subject(detail.Billet, operation, mapNumber);
			FillLabel();
		}

		public void FillLabel(Scrap scrap, ISawing operation, int mapNumber)
		{
			_detail = new LabelSubject();
			_detail.IsScrap = true;
			_detail.Name = scrap.Comment;
			Subject(scrap.Billet, operation, mapNumber);
			FillLabel();
		}

		private void Subject(ISheetBillet billet, ISawing operation, int mapNumber)
		{
			if (billet == null)
				billet = operation.Billet;
			_detail.Material = billet != null ? billet.Material.Name : string.Empty;
			_detail.Map = (uint)mapNumber;
			_detail.Task = operation.TaskNumber;
		}

		/// <summary>Fills the fields again from the subject (after the template or the number changed).</summary>
		public void FillLabel()
		{
			foreach (LabelField f in _fields)
			{
				f.Value = f.Text.Replace("{name}", _detail.Name).Replace("{code}", _detail.Code)
					.Replace("{number}", _detail.Number.ToString("D4")).Replace("{material}", _detail.Material)
					.Replace("{edges}", _detail.Edges).Replace("{map}", _detail.Map.ToString("D4"))
					.Replace("{task}", _detail.Task.ToString("D4"));
			}
		}

		/// <summary>
		/// 0 when every barcode can be coded; 1 when one is empty, 2 when one holds a character
		/// Code 128 cannot code (outside space to '~').
		/// </summary>
		public int TestBarcodes()
		{
			foreach (LabelField f in _fields)
			{
				if (!f.Barcode)
					continue;
				if (f.Value.Length == 0)
					return 1;
				foreach (char c in f.Value)
					if (c < ' ' || c > '~')
						return 2;
			}
			return 0;
		}

		public void ShowBarcodeError(int result, uint number)
		{
			string reason = result == 1 ? "the barcode is empty" : "the barcode holds a character Code 128 cannot code";
			MessageBox.Show(string.Format("Label of part {0}: {1}.", number, reason), Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Draws the label with its top-left corner at the point (millimetres); unitsPerMm is how
		/// many units of the Graphics make a millimetre.
		/// </summary>
		public void Draw(Graphics g, PointF corner, float unitsPerMm)
		{
			float k = unitsPerMm;
			g.DrawRectangle(Pens.Gray, corner.X * k, corner.Y * k, _dimension.Width * k, _dimension.Height * k);
			foreach (LabelField f in _fields)
			{
				float x = (corner.X + f.X) * k, y = (corner.Y + f.Y) * k;
				if (f.Barcode)
				{
					if (TestBarcodes() != 0 || f.W <= 0 || f.H <= 0)
						continue;
					BarcodeWriter writer = new BarcodeWriter();
					writer.Format = BarcodeFormat.CODE_128;
					writer.Options = new EncodingOptions { Width = (int)(f.W * 8), Height = (int)(f.H * 8), Margin = 0, PureBarcode = true };
					using (Bitmap bars = writer.Write(f.Value))
						g.DrawImage(bars, x, y, f.W * k, f.H * k);
				}
				else
				{
					// The place is given by the transform: Mono scales the point of DrawString on a
					// printer's graphics by 100/72, not by the transform.
					GraphicsState state = g.Save();
					g.TranslateTransform(x, y);
					using (Font font = new Font(FontFamily.GenericSansSerif, f.Size, f.Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point))
						g.DrawString(f.Value, font, Brushes.Black, 0, 0);
					g.Restore(state);
				}
			}
		}
	}

	/// <summary>A label as shown in a report: the filled label it is made from.</summary>
	public class DisplayLabel
	{
		private readonly Label _template;

		public DisplayLabel(Label template)
		{
			_template = template;
		}

		public Label Template { get { return _template; } }
	}

	/// <summary>The labels printed on one label of the sheet.</summary>
	public class LabelDocument
	{
		public List<DisplayLabel> _labels = new List<DisplayLabel>();

		public void AddLabel(DisplayLabel label)
		{
			_labels.Add(label);
		}
	}

	/// <summary>All labels of a print: one document a label.</summary>
	public class LabelReportDocument
	{
		public List<LabelDocument> _labelDocument = new List<LabelDocument>();

		public void AddLabelDocument(LabelDocument document)
		{
			_labelDocument.Add(document);
		}
	}
}

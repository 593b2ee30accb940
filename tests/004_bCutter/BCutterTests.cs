/*
 * Drives the bCutter program from the task.xml and label templates that sit beside the test
 * assembly. Its tests cover opening the task, folding equal boards into maps, drawing a map and
 * the current-piece pane, and stepping through cuts with their fence values. They also cover
 * making labels and laying them out on pages, the settings dialog, demo mode without a dongle, and
 * Code 128 barcodes. Most checks reach private fields and methods by reflection through Field and
 * Call, so renaming a private member breaks the tests at run time, not at compile time. The tests
 * share Settings.Default: each sets the values it depends on, and some put them back at the end.
 * The counts, millimetre positions and fence texts asserted all come from the shipped task file
 * and change with it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using bCutter;
using bCutter.DongleSupport;
using bCutter.View;
using CyteRel.Barcodes;
using CyteRel.WinApp.Label;
using CyteRel.Works.Manufacturing;
using Xunit;
using Settings = bCutter.Properties.Settings;

namespace bCutter.Tests
{
    public class BCutterTests
    {
        /// <summary>
        /// task.xml and the Labels folder are looked up in this folder.
        /// </summary>
        static readonly string Dir = Path.GetDirectoryName(typeof(BCutterTests).Assembly.Location);

        static object Field(object o, string name)
        {
            // Finds public and non-public instance fields. For an unknown name GetField returns
            // null, and the chained GetValue then throws NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            // Finds only non-public instance methods, so a public method cannot be reached this
            // way. An unknown name ends in NullReferenceException, and an overloaded name in
            // AmbiguousMatchException.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>Reads the task file the way ViewControl.OnLoadXml does.</summary>
        static ManufacturingTask OpenTask(ViewControl view, string file)
        {
            ManufacturingTask task = new ManufacturingTask();
            // The sawing operation's type is identified by the GUID of the ISawing interface. The
            // same GUID creates the operation and adds it to the task, and GetOperation<ISawing>
            // later finds it.
            Guid sawingId = typeof(ISawing).GUID;
            using (Stream stream = File.OpenRead(file))
            {
                Guid operationId = view.ReadOperationId(stream);
                // The stream is read three times (operation id, document id, full load), so its
                // position is reset to 0 before each later read.
                stream.Position = 0;
                Guid documentId = view.ReadDocumentId(stream);
                WorkflowOperation operation = new WorkflowOperation(task, Guid.NewGuid(), sawingId, operationId);
                // The client operation is created for the document id read from the file, and its
                // InfoDocument then loads the whole stream.
                ISawing sawing = (ISawing)operation.CreateClientOperation(documentId);
                stream.Position = 0;
                ((IPersistent)sawing.InfoDocument).Load(stream);
                // The task number exists only after Load, so it is copied afterwards.
                task.Number = sawing.TaskNumber;
                task.AddChild(sawingId, operation);
            }
            return task;
        }

        static ISawing Sawing(ManufacturingTask task)
        {
            // Index 0 is the one sawing operation that OpenTask adds.
            return task.GetOperation<ISawing>(0).Operation;
        }

        static void UseShippedLabels()
        {
            // Points both template settings at the shipped templates and switches both kinds of
            // label printing on. The cutting test turns printing off again afterwards.
            string labels = Path.Combine(Dir, "Labels");
            Settings.Default.LabelTemplateDetailFile = Path.Combine(labels, "DetailLabel.xml");
            Settings.Default.LabelTemplateScrapFile = Path.Combine(labels, "ScrapLabel.xml");
            Settings.Default.PrintLabels = true;
            Settings.Default.PrintScrapsLabels = true;
        }

        [Fact]
        public void OpenedTask_FoldsItsTwoEqualBoardsIntoOneMap_AndDrawsItsParts()
        {
            ViewControl view = new ViewControl();
            ManufacturingTask task = OpenTask(view, Path.Combine(Dir, "task.xml"));
            ISawing sawing = Sawing(task);

            // For group 0 the two equal boards fold into one map with _num 2, while the group
            // still holds two tickets.
            List<ViewControl.DetailsList> maps = ViewControl.CalcMapDetails(sawing, 0);
            Assert.Single(maps);
            Assert.Equal(2u, maps[0]._num);
            Assert.Equal(2u, sawing.InfoDocument.TicketGroupsCount);

            CuttingTicket ticket = sawing.InfoDocument.GetGroupTicket(0, 0);
            DisplayDocument doc = new DisplayDocument(task, sawing, 0, ticket, 2, 1);
            doc.CreateTextFields(bCutter.Properties.DisplayPreferences.Instance, 1, 2, ticket.PatternStyle);
            // The header texts are put together from the resources, the numbers between them.
            Assert.Equal("ПЕРЕНО ЗАГОТОВКИ НА КАРТУ: 1 ИЗ 2 ", ((CyteRel.WinApp.Tables.StringRect)Field(doc, "_titleMap"))._value);
            Assert.Equal("КОЛ-ВО ЛИСТОВ:", ((CyteRel.WinApp.Tables.StringRect)Field(doc, "_titleSheet"))._value);
            using (Bitmap bmp = new Bitmap(900, 680))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    DrawingContext context = new DrawingContext(new Rectangle(0, 0, 900, 680), g);
                    // Layout must run before Draw; it is computed for the whole 900 by 680 view
                    // rectangle.
                    doc.RecalcLayout(context, context._viewRect);
                    doc.Draw(context);
                }
                // The middle of the second part of number 1 (720 x 560 at 0, 564.4) is part-coloured.
                Color part = Settings.Default.DetailColorScreen;
                // The loops sample 16 x-values (40 to 190) by 30 y-values (300 to 590), 480 points
                // in all. More than 50 of them must carry the on-screen part colour.
                int hits = 0;
                for (int x = 40; x < 200; x += 10)
                    for (int y = 300; y < 600; y += 10)
                        if (bmp.GetPixel(x, y).ToArgb() == part.ToArgb())
                            hits++;
                Assert.True(hits > 50, "part colour found " + hits + " times");
            }
        }

        /// <summary>The shipped task, changed, in a file of its own.</summary>
        static string TaskFile(Action<XElement> change)
        {
            XDocument doc = XDocument.Load(Path.Combine(Dir, "task.xml"));
            change(doc.Root);
            // The GUID makes each changed copy a separate temporary file, so tests cannot
            // overwrite one another's copies.
            string file = Path.Combine(Path.GetTempPath(), "task004-" + Guid.NewGuid() + ".xml");
            doc.Save(file);
            return file;
        }

        /// <summary>Shows the task in the view, as ViewControl.OnLoadXml does once the file is read.</summary>
        static List<DisplayDocument> Show(ViewControl view, string file)
        {
            // Puts the opened task straight into the private _task field, then builds the maps
            // from it and returns the view's private list of display documents.
            typeof(ViewControl).GetField("_task", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(view, OpenTask(view, file));
            view.FillDisplayDocuments();
            return (List<DisplayDocument>)Field(view, "_displayDocuments");
        }

        [Fact]
        public void Maps_ShowEveryLayoutOfAGroup_AndASecondJobOfSeveralMapsOffersNext()
        {
            // Both settings are fixed here so that splitting and ordering of maps left over from
            // other tests cannot change the list checked below.
            Settings.Default.MapsViewSplit = false;
            Settings.Default.SortMapsByQuantity = false;
            ViewControl view = new ViewControl();
            // Without its last ticket the task's second job has a single map and Next stays
            // disabled; with the full file it is enabled.
            Show(view, TaskFile(r => r.Elements("ticket").Last().Remove()));
            Assert.False(((Button)Field(view, "btnNextMap")).Enabled);
            Show(view, Path.Combine(Dir, "task.xml"));
            Assert.True(((Button)Field(view, "btnNextMap")).Enabled);

            // One group of four boards: the first differs from the others and is split off; the other three are
            // two layouts, the second board's lying between two of the third's.
            string mixed = TaskFile(r =>
            {
                // t[2] is copied into group 0 as b, and c is b without its last detail and its
                // last cut. t[1] becomes b, and t[2] becomes c followed by a second copy of b.
                XElement[] t = r.Elements("ticket").ToArray();
                XElement b = new XElement(t[2]);
                b.SetAttributeValue("group", "0");
                XElement c = new XElement(b);
                c.Elements("detail").Last().Remove();
                c.Elements("cut").Last().Remove();
                t[1].ReplaceWith(b);
                t[2].ReplaceWith(c, new XElement(b));
            });
            List<DisplayDocument> maps = Show(view, mixed);
            // Counts the parts on each resulting map by summing the details of its ticket's
            // blocks.
            Assert.Equal(new[] { 2, 1, 5 }, maps.ConvertAll(m => ((CuttingTicket)Field(m, "_ticket")).Blocks.Sum(bl => bl.Details.Count())));
        }

        [Fact]
        public void Cutting_StepsThroughTheStripesCuts_WithTheFencesEachNeeds()
        {
            UseShippedLabels();
            // Templates are set, but printing of both kinds is off, so stepping through the cuts
            // prints nothing.
            Settings.Default.PrintLabels = false;
            Settings.Default.PrintScrapsLabels = false;
            ViewControl view = new ViewControl();
            ManufacturingTask task = OpenTask(view, Path.Combine(Dir, "task.xml"));
            ISawing sawing = Sawing(task);
            CuttingTicket ticket = sawing.InfoDocument.GetGroupTicket(0, 0);
            DisplayDocument doc = new DisplayDocument(task, sawing, 0, ticket, 2, 1);
            doc.CreateTextFields(bCutter.Properties.DisplayPreferences.Instance, 1, 2, ticket.PatternStyle);

            CuttingControl cutting = new CuttingControl();
            cutting.FillDisplayDocument(doc, 1, task);
            // The cuts the control steps through, in order; cuts[0] is current once the document
            // is filled.
            List<ACut> cuts = (List<ACut>)Field(cutting, "_acuts");
            // The two rip cuts across the board, then the strips' crosscuts, the last strip first.
            Assert.Equal(7, cuts.Count);
            // Positions are compared in millimetres to 3 decimal places; the rip fence box shows
            // the first cut's 720.
            Assert.Equal(720.0, cuts[0]._cut.StartX.ToMillimeter, 3);
            Assert.True(cuts[0].ripFence);
            Assert.Equal("720", ((TextBox)Field(cutting, "txtRipFence")).Text);
            Assert.Equal(400.0, cuts[2]._cut.StartY.ToMillimeter, 3);
            Assert.False(cuts[2].ripFence);
            Assert.Equal(560.0, cuts[6]._cut.D0.ToMillimeter, 3);
            // Both usable offcuts are freed (the first lies at 1124.4 + 4.4), numbered as on the map.
            List<Scrap> freed = new List<Scrap>();
            // Only cuts that free an offcut carry _cut._scrap. GetScrapN must number the two found
            // 2 and 1, in cut order.
            foreach (ACut c in cuts)
                if (c._cut._scrap != null)
                    freed.Add(c._cut._scrap);
            Assert.Equal(2, freed.Count);
            Assert.Equal(new[] { 2, 1 }, freed.ConvertAll(sc => (int)Call(cutting, "GetScrapN", sc)));

            // The first cut runs across the board, so the current-piece pane shows its stripe turned, inside its outline.
            MapDrawingPanel pane = (MapDrawingPanel)Field(cutting, "CurrentTicketPane");
            // The pane draws the stripe of the current cut, which right after filling is cuts[0].
            Assert.Same(cuts[0]._stripedoc, pane._stripe);
            pane.Size = new Size(400, 540);
            using (Bitmap bmp = new Bitmap(700, 700))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                Call(pane, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 400, 540)));
                // The document view's TicketRect serves as the board outline. Every fourth pixel
                // of the 700 by 700 image is tested against it.
                RectangleF board = ((MapView)Field(doc, "_view")).TicketRect;
                int inside = 0, outside = 0;
                for (int x = 0; x < 700; x += 4)
                    for (int y = 0; y < 700; y += 4)
                        if (bmp.GetPixel(x, y).ToArgb() == Settings.Default.DetailColorScreen.ToArgb())
                        {
                            if (board.Contains(x, y)) inside++; else outside++;
                        }
                // A board taller than it is wide shows the stripe was drawn turned.
                Assert.True(board.Height > board.Width);
                Assert.True(inside > 100 && outside == 0, inside + " part pixels inside the board, " + outside + " outside");
            }

            // Two Next steps make cuts[2], the crosscut at 400, current, and its fence shows 400.
            // The first cut has by then been added to the document's _cuts. One Back step changes
            // the crosscut fence to 2052.
            Call(cutting, "OnNext", null, EventArgs.Empty);
            Call(cutting, "OnNext", null, EventArgs.Empty);
            Assert.Equal("400", ((TextBox)Field(cutting, "txtCrosscutFence")).Text);
            Assert.Contains(cuts[0]._cut, doc._cuts);
            Call(cutting, "OnBack", null, EventArgs.Empty);
            Assert.Equal("2052", ((TextBox)Field(cutting, "txtCrosscutFence")).Text);
        }

        [Fact]
        public void Labels_AreMadeForEveryPartAndUsableOffcut_AndLaidOnPages()
        {
            UseShippedLabels();
            bCutterForm form = new bCutterForm();
            ManufacturingTask task = OpenTask(new ViewControl(), Path.Combine(Dir, "task.xml"));
            // CreateLabels is private to the form and builds the report straight from the task.
            LabelReportDocument report = (LabelReportDocument)Call(form, "CreateLabels", task);
            // Map 1 twice: 5 parts and 2 usable offcuts each; map 2: 2 parts and 2 usable offcuts.
            Assert.Equal(18, report._labelDocument.Count);
            // The first label belongs to part 1 and uses a 70 by 40 template.
            CyteRel.WinApp.Label.Label first = report._labelDocument[0]._labels[0].Template;
            Assert.Equal(1u, first._detail.Number);
            Assert.Equal(new SizeF(70, 40), first._dimension);
            List<uint> scrapNumbers = new List<uint>();
            // Offcut labels are collected in report order; their numbers restart at 1 on each
            // board, giving 1, 2 three times.
            foreach (LabelDocument d in report._labelDocument)
                if (d._labels[0].Template._detail.IsScrap)
                    scrapNumbers.Add(d._labels[0].Template._detail.Number);
            Assert.Equal(new uint[] { 1, 2, 1, 2, 1, 2 }, scrapNumbers);

            // The sheet printer of PrintManager, on an A4 page less 1 cm margins.
            object printer = Activator.CreateInstance(typeof(bCutterForm).Assembly.GetType("bCutter.LabelSheetPrinter"),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { report, new RectangleF(39, 39, 749, 1091) }, null);
            using (Bitmap page = new Bitmap(827, 1169))
            using (Graphics g = Graphics.FromImage(page))
            {
                // BeginPrint is called first, as a print job would; PrintPage returns true while
                // more pages follow.
                printer.GetType().GetMethod("BeginPrint").Invoke(printer, new object[] { null });
                // Two labels a row and six rows a page take 12; the other 6 go on a second page.
                Assert.True((bool)printer.GetType().GetMethod("PrintPage").Invoke(printer, new object[] { g }));
                Assert.False((bool)printer.GetType().GetMethod("PrintPage").Invoke(printer, new object[] { g }));
            }
        }

        [Fact]
        public void SettingsDialog_StoresWhatItShows_WithFencesTypedAsExpressions()
        {
            Settings.Default.MapsViewSplit = false;
            // The dialog is given a checked split box, a fence typed as 1000+250 and language
            // index 0. OnOk must evaluate the fence to 1250 and store index 0 as en-US.
            SettingsBCutter dialog = new SettingsBCutter();
            ((CheckBox)Field(dialog, "chkViewSplitMaps")).Checked = true;
            ((TextBox)Field(dialog, "edtMaxRipFence")).Text = "1000+250";
            ((ComboBox)Field(dialog, "cmbLanguage")).SelectedIndex = 0;
            Call(dialog, "OnOk", null, EventArgs.Empty);
            Assert.True(Settings.Default.MapsViewSplit);
            Assert.Equal(1250.0, Settings.Default.AltendorfRipFence);
            Assert.Equal("en-US", Settings.Default.ProgramLanguage);
            // Puts the shared settings back to the values the other tests run with.
            Settings.Default.ProgramLanguage = "ru-RU";
            Settings.Default.MapsViewSplit = false;
            Settings.Default.AltendorfRipFence = 1300;
        }

        [Fact]
        public void WithoutADongle_TheProgramRunsAsDemo_AndHidesSizes()
        {
            // The shown dongle API answers DongleNotFound at login, so the licence read here is in
            // demo mode and lacks the bCutter feature.
            new LibViwer().ReadLicence();
            Licence licence = new Licence();
            Assert.True(licence.IsDemo());
            Assert.False(licence.HasFeature(Features.bCutter));
            string length = null, width = null;
            // In demo mode the formatter returns a fixed notice in place of the 720 by 560 sizes.
            new Formatter().GetLength(new CyteRel.Works.Core.Measures.MeasuredValue(720, CyteRel.Works.Core.Measures.MeasureSystem.Millimeter),
                new CyteRel.Works.Core.Measures.MeasuredValue(560, CyteRel.Works.Core.Measures.MeasureSystem.Millimeter), ref length, ref width);
            Assert.Equal("Ограничения демо-версии", length);
        }

        [Fact]
        public void Barcodes_CarryTheCode128Check_AndRefuseWhatTheyCannotCode()
        {
            // Start B (104) + sum of value * position, modulo 103: "AB" gives (104 + 33 + 68) % 103 = 102.
            string s = Code128.MakeBarcodeString("AB");
            // Start B (104) appears as char 204 and the check 102 as char 202, each 100 above its
            // value; the stop appears as char 206.
            Assert.Equal(new string(new[] { (char)204, 'A', 'B', (char)202, (char)206 }), s);
            // Cyrillic letters lie outside what Code128 can code, so the call throws.
            Assert.Throws<ArgumentException>(() => Code128.MakeBarcodeString("Полка"));

            CyteRel.WinApp.Label.Label label = new CyteRel.WinApp.Label.Label();
            Assert.True(label.LoadXml(Path.Combine(Dir, "Labels", "DetailLabel.xml")));
            CuttingDetail detail = new CuttingDetail();
            detail.Name = "Полка";
            ViewControl view = new ViewControl();
            // Filling a label whose part name cannot be coded must not throw, and TestBarcodes
            // must then give 0.
            label.FillLabel(detail, Sawing(OpenTask(view, Path.Combine(Dir, "task.xml"))), 3);
            Assert.Equal(0, label.TestBarcodes());
        }

        [Fact]
        public void LabelText_IsDrawnInItsFrame_OnAPageInMillimetres()
        {
            CyteRel.WinApp.Label.Label label = new CyteRel.WinApp.Label.Label();
            Assert.True(label.LoadXml(Path.Combine(Dir, "Labels", "ScrapLabel.xml")));
            label.FillLabel(new Scrap(), Sawing(OpenTask(new ViewControl(), Path.Combine(Dir, "task.xml"))), 1);
            using (Bitmap page = new Bitmap(700, 400))
            {
                // 254 dots an inch at 25.4 mm an inch is what makes 10 pixels a millimetre.
                page.SetResolution(254, 254);
                Graphics g = Graphics.FromImage(page);
                g.Clear(Color.White);
                g.PageUnit = GraphicsUnit.Millimeter;
                // 10 pixels a millimetre: the frame runs from 50 to 650 and 50 to 350. Under Mono the point
                // of DrawString does not follow the page unit here, as it does not on a printer's page.
                label.Draw(g, new PointF(5, 5), 1);
                g.Dispose();
                // Every pixel left of x 45 or above y 45, half a millimetre short of the frame,
                // must stay light (red above 128), so nothing is drawn outside it.
                for (int x = 0; x < 700; x++)
                    for (int y = 0; y < 400; y++)
                        if (x < 45 || y < 45)
                            Assert.True(page.GetPixel(x, y).R > 128, "ink at " + x + ", " + y);
            }
        }

        [Fact]
        public void AFileThatIsNoTaskDocument_IsRefusedBeforeAnythingIsRead()
        {
            ViewControl view = new ViewControl();
            using (MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(
                "<cutting><operation>9b2d3c1e-7a44-4e5f-8c21-6d0f4b7a9e10</operation></cutting>")))
            {
                // The operation id is found, but the document has no document id, so
                // ReadDocumentId throws XmlException. Nothing is loaded into the view, so its Task
                // stays null.
                Assert.NotEqual(Guid.Empty, view.ReadOperationId(stream));
                stream.Position = 0;
                Assert.Throws<XmlException>(() => view.ReadDocumentId(stream));
            }
            Assert.Null(view.Task);
        }
    }
}

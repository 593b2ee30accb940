/*
 * A main window that swaps two full-size child controls. The view control lists the task's maps,
 * and its Cut event fills and shows the cutting control. The cutting control's End event brings
 * the view back, and its Next and Prev events are forwarded to the view. Only one of the two is in
 * Controls at a time, docked to fill. Printing labels loads two XML templates, builds labels for
 * each sawing operation's scheduled details and usable scraps, and sends them to print preview.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.IO;

using CyteRel.WinApp;
using CyteRel.Works.Manufacturing;

using CyteRel.WinApp.Label;
using bCutter.View;
using bCutter.Properties;
using Label = CyteRel.WinApp.Label.Label;

namespace bCutter
{
    public partial class bCutterForm : Form
    {
        /// <summary>
        /// Both child controls are created once and reused, so the events wired here stay valid
        /// across every later swap.
        /// </summary>
        public bCutterForm()
        {
            InitializeComponent();

            _viewControl = new ViewControl();
            _cutControl = new CuttingControl();

            _viewControl.Cut += new ViewControl.CutDelegate(OnCut);
            _viewControl.DelegateLoad += new ViewControl.LoadDelegate(LabelsEnabled);

            _cutControl.End += new System.EventHandler(this.OnEnd);
            _cutControl.Next += new NotifyAction(OnNext);
            _cutControl.Prev += new NotifyAction(OnPrev);
            // Sets the labels button's first state; the view's DelegateLoad event recomputes it
            // later.
            LabelsEnabled();
        }


        /// <summary>
        /// Reads the licence before the view control is shown as the first page.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            LibViwer libViwer = new LibViwer();            
           
            libViwer.ReadLicence();
            RelayControls(_viewControl);            
        }

        public delegate void NotifyAction();

        /// <summary>
        /// Removes whichever child control is present, then docks and adds the given one. Layout is
        /// suspended so the swap happens in one layout pass.
        /// </summary>
        void RelayControls(Control control)
        {
            this.SuspendLayout();
            if (this.Controls.Contains(_viewControl))
            {
                this.Controls.Remove(_viewControl);
            }
            if (this.Controls.Contains(_cutControl))
            {
                this.Controls.Remove(_cutControl);
            }
            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);
            this.ResumeLayout(false);
            this.PerformLayout();

            if (control == _viewControl)
            {
                _viewControl.Focus();
            }

        }
        void LabelsEnabled()
        {
            // Both settings flags are read on each call, so changes made in the settings dialog
            // take effect when OnSettings calls this again.
            btnLabelsSettings.Enabled = (global::bCutter.Properties.Settings.Default.PrintLabels ||
                global::bCutter.Properties.Settings.Default.PrintScrapsLabels) && _viewControl.Task != null;

        }

        /// <summary>
        /// Fills the cutting control with the chosen document, its number n and the task before
        /// showing it. If filling throws, RelayControls is skipped and the view control stays on
        /// screen.
        /// </summary>
        void OnCut(DisplayDocument doc, uint n, ManufacturingTask task)
        {
            try
            {
                _cutControl.FillDisplayDocument(doc, n, task);
                RelayControls(_cutControl);
            }
            catch (Exception)
            {
            }

        }

        void OnEnd(Object sender, EventArgs e)
        {
            RelayControls(_viewControl);
        }


        void OnPrev()
        {
            _viewControl.Prev();
        }
        void OnNext()
        {
            _viewControl.Next();
        }

        void OnSettings(object sender, EventArgs e)
        {
            // The two view settings are captured before the dialog so the maps are refilled only
            // if one of them changed. For example, toggling only the label flags skips the refill
            // but still updates the labels button.
            Boolean mapViewSplit = Settings.Default.MapsViewSplit;
            Boolean sortMapsByQuantity = Settings.Default.SortMapsByQuantity;

            SettingsBCutter settings = new SettingsBCutter();
            settings.ShowDialog();
            if (mapViewSplit != Settings.Default.MapsViewSplit ||
                sortMapsByQuantity != Settings.Default.SortMapsByQuantity)
            {                
                _viewControl.FillDisplayDocuments();
            }

            LabelsEnabled();
        }


        /// <summary>
        /// Returns an empty report for a null task or when either template cannot be found or
        /// loaded. Otherwise it holds every operation's labels in operation order.
        /// </summary>
        LabelReportDocument CreateLabels(ManufacturingTask task)
        {
            LabelReportDocument reportDoc = new LabelReportDocument();

            if (task == null)
                return reportDoc;

            Label DetailTemplate = new Label();
            string fileName = global::bCutter.Properties.Settings.Default.LabelTemplateDetailFile;
            // A missing template file triggers a prompt, and OpenXml then supplies a path starting
            // from the stored one. An empty result abandons the whole report.
            if (!File.Exists(fileName))
            {
                MessageBox.Show(Strings.SetDetailTemlate, Strings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
                fileName = DetailTemplate.OpenXml(global::bCutter.Properties.Settings.Default.LabelTemplateDetailFile);
                if (String.IsNullOrEmpty(fileName))
                    return reportDoc;
            }

            if (!DetailTemplate.LoadXml(fileName))
            {
                MessageBox.Show("Не задан шаблон этикетки детали!", Strings.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return reportDoc;
            }
            // Stores the accepted path so the prompt is skipped next time. Settings are saved only
            // after both templates have loaded.
            global::bCutter.Properties.Settings.Default.LabelTemplateDetailFile = fileName;


            Label ScrapTemplate = new Label();
            fileName = global::bCutter.Properties.Settings.Default.LabelTemplateScrapFile;
            if (!File.Exists(fileName))
            {
                MessageBox.Show(Strings.SetScraplTemlate, Strings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
                fileName = DetailTemplate.OpenXml(global::bCutter.Properties.Settings.Default.LabelTemplateScrapFile);
                if (String.IsNullOrEmpty(fileName))
                    return reportDoc;
            }

            if (!ScrapTemplate.LoadXml(fileName))
            {
                MessageBox.Show("Не задан шаблон этикетки обрезка!", Strings.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return reportDoc;
            }
            // Runs only after both templates have loaded successfully.
            ScrapTemplate.MaxDimension(ref DetailTemplate);
            global::bCutter.Properties.Settings.Default.LabelTemplateScrapFile = fileName;
            global::bCutter.Properties.Settings.Default.Save();

            // Each sawing operation builds its own label list, so the barcode check below is per
            // operation.
            for (uint o = 0; o < task.GetOperationCount<ISawing>(); o++)
            {
                ISawing sawingOperation = task.GetOperation<ISawing>(o).Operation;
                ISawingInfoDoc infoDoc = sawingOperation.InfoDocument;
                List<Label> labelList = new List<Label>();
                for (uint g = 0; g < infoDoc.TicketGroupsCount; g++)
                {
                    for (uint d = 0; d < infoDoc.TicketsInGroup(g); d++)
                    {
                        CuttingTicket ticket = infoDoc.GetGroupTicket(g, d);
                        if (global::bCutter.Properties.Settings.Default.PrintLabels)
                        {
                            foreach (DetailBlock block in ticket.Blocks)
                            {
                                // Map numbers are one-based: group index g = 0 is printed as map
                                // 1.
                                CreateBlockLabels(block, labelList, DetailTemplate, sawingOperation, g + 1);
                            }
                        }
                        if (global::bCutter.Properties.Settings.Default.PrintScrapsLabels)
                        {
                            // Scrap numbering restarts for each ticket, because CreateScrapLabels
                            // starts its own counter at zero on every call.
                            CreateScrapLabels(ticket.Scraps, labelList, ScrapTemplate, sawingOperation, g + 1);
                        }
                    }
                }

                // Each label is wrapped in its own LabelDocument, so the report has one label per
                // document.
                for(int l = 0; l < labelList.Count; l++)
                {
                    LabelDocument labelDoc = new LabelDocument();
                    DisplayLabel label = new DisplayLabel(labelList[l]);

                    labelDoc.AddLabel(label);
                    reportDoc.AddLabelDocument(labelDoc);
                }

                // A barcode error is shown once per detail number within an operation. For
                // example, two failing labels for detail 7 produce one message.
                List<uint> numList = new List<uint>();
                for(int l = 0; l < labelList.Count; l++)
                {
                    Label label = labelList[l];
                    int result = label.TestBarcodes();
                    if (result != 0 &&
                        !numList.Contains(label._detail.Number))
                    {
                        numList.Add(label._detail.Number);
                        label.ShowBarcodeError(result, label._detail.Number);
                    }
                }

            }

            return reportDoc;

        }

        void CreateBlockLabels(DetailBlock block, List<Label> list, Label template,
           ISawing operation, uint mapNumber)
        {
            foreach (DetailBlock.DetailPlacement placement in block.Details)
            {
                CuttingDetail cuttingDetail = placement.Detail;
                // Only details found in the operation's detail schedule get a label; the others
                // are skipped with no message.
                DetailSchedule schedule = operation.DetailSchedule.FindSchedule(cuttingDetail);
                if (schedule != null)
                {
                    Label label = new Label(template);
                    // Sets the detail object's Billet to this operation's billet before the label
                    // is filled.
                    cuttingDetail.Billet = operation.Billet;
                    label.FillLabel(cuttingDetail, operation, (int)mapNumber);
                    list.Add(label);
                }
            }
        }

        void CreateScrapLabels(IEnumerable<Scrap> scraps, List<Label> list, Label template,
          ISawing operation, uint mapNumber)
        {
            // Skipped scraps do not consume a number, so the usable ones are numbered 1, 2, 3 in
            // enumeration order.
            uint number = 0;
            foreach (Scrap scrap in scraps)
            {
                // Only usable scraps are labelled, numbered as the map numbers them.
                if (scrap.Usable)
                {
                    Label label = new Label(template);
                    label.FillLabel(scrap, operation, (int)mapNumber);
                    // Replaces the number from the first fill with this per-ticket count before
                    // the second, parameterless FillLabel call.
                    label._detail.Number = ++number;
                    label.FillLabel();
                    list.Add(label);
                }
            }
        }


        /// <summary>
        /// Builds labels for the view's current task and always opens print preview, even when the
        /// report is empty.
        /// </summary>
        void OnLabels(object sender, EventArgs e)
        {
            ManufacturingTask task = _viewControl.Task;
            LabelReportDocument doc = CreateLabels(task);
            bCutter.Program.PrintManager.Preview(doc);
        }

        /// <summary>
        /// F1 and F10 are caught before normal dialog-key handling: they open help or settings and
        /// mark the key as handled. Other keys go to the base class.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                OnHelp(null, EventArgs.Empty);
                return true;
            }
            if (keyData == Keys.F10)
            {
                OnSettings(null, EventArgs.Empty);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}

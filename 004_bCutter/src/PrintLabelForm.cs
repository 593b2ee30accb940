/*
 * Shows a print preview of a label report document and lets the user page through it, print a
 * chosen page range, reload the detail or scrap label templates, change page settings and edit the
 * horizontal and vertical label gaps. The caller supplies two things through write-only
 * properties: the PrintDocument shown in the preview and the LabelReportDocument used for printing
 * and template reloading. The page counter is 1-based and the preview's StartPage is 0-based, and
 * two handlers keep them in step. Loading a template, changing the printable area size or changing
 * a gap all end in CloseForm. That method saves the window size and position and closes with
 * DialogResult.Retry instead of refreshing the preview in place.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using CyteRel.WinApp.Label;
using System.Reflection;
using Label = CyteRel.WinApp.Label.Label;

namespace bCutter
{
    public class PrintLabelForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set through LabelReportDoc and possibly null. OnPrint hands it to
        /// Program.PrintManager.CreateDocument, and both template handlers walk its _labelDocument
        /// entries before passing it to SetPreviewDocument.
        /// </summary>
        private LabelReportDocument _labelReportDoc; //!< докуимент для предварительного просмотра
        private System.ComponentModel.IContainer components;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.PrintPreviewControl printPreviewControl; //!< окно отображения документа для печати
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.NumericUpDown pageUpDown; //<! счетчик страниц документа
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label label1; //<! метка с надписью
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnPrint; //<! кнопка печати
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.ToolTip toolTip; //<! подсказка
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnExit; //<! кнопка выхода
        [Obfuscation(Exclude = true)]
        private PrintDialog               _printDialog;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnLoadDetailLabel; //<! кнопка загрузки шаблона для деталей
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnLoadScrapLabel; //<! кнопка загрузки шаблона для обрезков
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.PictureBox gapHorisontal; //<! расположение редактора зазоров по горизонтали
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.PictureBox pictureBox2;//<! расположение редактора зазоров по вертикали
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtGapHorisontal; //<! редактор зазора по горизонтали
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox edtGapVertical; //<! редактор зазора по вертикали
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnPageSettings; //<! кнопка выставления настроек печати
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.ErrorProvider            errorProvider;

        /**
         * \brief конструктор
         */
        public PrintLabelForm()
        {
            InitializeComponent();
            // Replaces the dialog built in InitializeComponent with one that offers both a page
            // range and the current page. OnPrint sets these flags again before each ShowDialog.
            _printDialog = new PrintDialog();
            _printDialog.AllowSomePages = true;
            _printDialog.UseEXDialog = true;
            _printDialog.AllowCurrentPage = true;
            // If this changes the value, ValueChanged runs PageNum, which moves the preview to
            // StartPage 0.
            pageUpDown.Value             = 1;
            // Gap values live in the CyteRel.WinApp settings, unlike the template paths, which are
            // in the bCutter settings. They are shown rounded to one decimal, so 2.46 appears as
            // "2.5". Assigning Text raises TextChanged, so OnGapChange validates the initial
            // values too.
            edtGapHorisontal.Text = Math.Round(CyteRel.WinApp.Properties.Settings.Default.LabelGapHorisontal, 1).ToString();
            edtGapVertical.Text = Math.Round(CyteRel.WinApp.Properties.Settings.Default.LabelGapVertical, 1).ToString();
        }
        /**
         * \brief обработчик нажатия на кнопку печати
         * запускает печать, запрашивая перед этим страницу для печати
         */
        private void OnPrint(object sender, System.EventArgs e)
        {
            // The dialog starts from the preview document's printer settings, with the range reset
            // to page 1 only.
            _printDialog.PrinterSettings = printPreviewControl.Document.PrinterSettings;
            _printDialog.PrinterSettings.FromPage = 1;
            _printDialog.PrinterSettings.ToPage = 1;
            _printDialog.AllowSomePages = true;
            _printDialog.AllowCurrentPage = true;

            DialogResult dr = _printDialog.ShowDialog();
            if (dr != DialogResult.OK)
                return;

            // When "current page" is chosen, the range is narrowed to the page in the counter. For
            // example, with a counter value of 3, FromPage and ToPage both become 3, which matches
            // the 1-based page numbers of PrinterSettings.
            if (_printDialog.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.CurrentPage)
            {
                _printDialog.PrinterSettings.FromPage = (int)pageUpDown.Value;
                _printDialog.PrinterSettings.ToPage = (int)pageUpDown.Value;
            }
            // Storing the chosen settings on the preview document means the next OnPrint opens the
            // dialog with them, because the first line of OnPrint reads them back.
            printPreviewControl.Document.PrinterSettings = _printDialog.PrinterSettings;
            // A document of its own: the preview's keeps the preview's print controller, and
            // printing it would print into the preview.
            PrintDocument document = Program.PrintManager.CreateDocument(_labelReportDoc);
            document.PrinterSettings = _printDialog.PrinterSettings;
            document.Print();
        }
        /**
         * \brief присваивает документ для печати в окно просмотра
         * \param [in] value - новый документ
         */
        public System.Drawing.Printing.PrintDocument Document
        {
            // There is only a setter. OnPrint reads PrinterSettings from this document, so it must
            // be assigned before the print button is used.
            set { printPreviewControl.Document = value; }
        }
        /**
         * \brief свойство доступа к полю "документ пользовательского формата"
         */
        public LabelReportDocument LabelReportDoc
        {
            // Write-only. Both OnPrint and the template handlers read the field behind it.
            set { _labelReportDoc = value; }
        }
        /**
         * \brief обработчик \a ValueChanged для поля \a pageUpDown
         * гарантирует корректность установки значения счетчika
         */
        private void PageNum(object sender, System.EventArgs e)
        {
            // Zero or less snaps back to 1. That assignment raises ValueChanged again, so PageNum
            // reruns and sets StartPage to 0. Otherwise a counter value of 4 shows StartPage 3.
            // The upper limit of 100000 comes from InitializeComponent.
            if (pageUpDown.Value <= 0)
            {
                pageUpDown.Value = 1;
                return;
            }
            printPreviewControl.StartPage = (int)pageUpDown.Value - 1;
        }
        /**
         * \brief обработчик событий виджета \a printPreviewControl - смена страницы просмотра
         * гарантирует корректность установки значения счетчика
         */
        private void PageChanged(object sender, System.EventArgs e)
        {
            // This is the reverse of PageNum: StartPage 2 gives a counter value of 3.
            // NumericUpDown raises ValueChanged only when the value really changes, so the
            // resulting PageNum call sets StartPage to the value it already has.
            pageUpDown.Value = (decimal)(printPreviewControl.StartPage + 1);
        }
        /**
         * \brief обработчик нажатия на кнопку загрузки/перезагрузки шаблонов
         * для деталей
         */
        private void OnLoadDetailLabelsTemplate(object sender, System.EventArgs e)
        {
            //Если файл пуст - значит нажата кнопка отмены, то выходим.
            Label labelDetail = new Label();
            // OpenXml is seeded with the last detail template path. A null or empty result means
            // the user cancelled, and nothing changes.
            string filename = labelDetail.OpenXml(bCutter.Properties.Settings.Default.LabelTemplateDetailFile);
            if (string.IsNullOrEmpty(filename))
                return;

            // Если файл не загружается - то тоже выходим
            if (!(labelDetail.LoadXml(filename)))
                return;

            // запоминаем последний загруженный файл
            bCutter.Properties.Settings.Default.LabelTemplateDetailFile = filename;
            // The path is remembered only after LoadXml succeeds, so a file that fails to load
            // never replaces the saved one.
            bCutter.Properties.Settings.Default.Save();

            //---Только для шаблона обрезка
            Label labelScrap = new Label();
            // The scrap template is read from its saved path only so that MaxDimension can be
            // applied with the detail label. If the file is missing or fails to load, labelScrap
            // stays a new Label, and its _dimension is still copied onto the scrap entries below.
            string scrapFilename = bCutter.Properties.Settings.Default.LabelTemplateScrapFile;
            if (System.IO.File.Exists(scrapFilename))
            {
                // Если файл не загружается - то выходим
                if (labelScrap.LoadXml(scrapFilename))
                    labelScrap.MaxDimension(ref labelDetail);
            }
            //---конец

            if (_labelReportDoc != null)
            {
                // First pass: only the first DisplayLabel of each non-empty entry is examined.
                // Detail entries are rebuilt from the new template, while scrap entries only take
                // the scrap dimension.
                for (int i = 0; i < _labelReportDoc._labelDocument.Count; i++)
                {
                    if (_labelReportDoc._labelDocument[i]._labels.Count > 0)
                    {
                        //Проверяем список этикетовок, которые хотим напечатать на одной этикетке
                        //вообще-то это массив с индексом 0. Если у нас нет всякой хитрости не очень понятно зачем это нужно.
                        DisplayLabel dl = _labelReportDoc._labelDocument[i]._labels[0];
                        //Достаточно проверить, а не является ли последний обрезком, потому убрали Anyway
                        if (!dl.Template._detail.IsScrap)
                        {
                            dl.Template.ReplaceLabel(labelDetail);
                            dl.Template.FillLabel();
                        }
                        else
                        {
                            //Теперь размер этикетки обрезка равняется размеру детали, если деталь больше.
                            dl.Template._dimension = labelScrap._dimension;
                        }
                    }
                }
                // Second pass: each detail whose TestBarcodes returns a nonzero code is reported
                // once by its number. A detail that appears on three pages therefore produces one
                // error, not three.
                System.Collections.Generic.List<uint> printedDetals =
                    new System.Collections.Generic.List<uint>();
                for (int i = 0; i < _labelReportDoc._labelDocument.Count; i++)
                {
                    if (_labelReportDoc._labelDocument[i]._labels.Count == 0)
                        continue;

                    //Проверяем список этикетовок, которые хотим напечатать на одной этикетке
                    DisplayLabel dl = _labelReportDoc._labelDocument[i]._labels[0];
                    if (!dl.Template._detail.IsScrap) //Достаточно проверить, а не является ли последний обрезком, потому убрали Anyway
                    {
                        Label l = dl.Template;
                        if (l != null)
                        {
                            int errorCode = l.TestBarcodes();
                            if ((errorCode != 0) && !printedDetals.Contains(l._detail.Number))
                            {
                                printedDetals.Add(l._detail.Number);
                                l.ShowBarcodeError(errorCode, l._detail.Number);
                            }
                        }
                    }
                }
            }
            // Runs even when _labelReportDoc is null. The form then closes with Retry.
            Program.PrintManager.SetPreviewDocument(_labelReportDoc);
            CloseForm();
        }
        /**
         * \brief закрытие формы с установкой необходимых параметров
         */
        void CloseForm()
        {
            // Retry sets these closes apart from btnExit, which closes with Cancel and skips
            // saving the size and location.
            this.DialogResult = DialogResult.Retry;
            CyteRel.WinApp.Properties.Settings.Default.LabelPreviewSize = this.Size;
            CyteRel.WinApp.Properties.Settings.Default.LabelPreviewXY = this.Location;
            CyteRel.WinApp.Properties.Settings.Default.Save();
            this.Close();
        }
    /**
     * \brief обработчик нажатия на кнопку загрузки/перезагрузки шаблонов
     * для обрезков
     */
    private void OnLoadScrapLabelsTemplate(object sender, System.EventArgs e)
        {
            //Если файл пуст - значит нажата кнопка отмены, то выходим.
            Label labelScrap = new Label();
            // Mirror of OnLoadDetailLabelsTemplate with the roles swapped. MaxDimension is still
            // called on labelScrap with labelDetail passed by ref.
            string filename = labelScrap.OpenXml(bCutter.Properties.Settings.Default.LabelTemplateScrapFile);
            if (string.IsNullOrEmpty(filename))
                return;

            // Если файл не загружается - то тоже выходим
            if (!(labelScrap.LoadXml(filename)))
                return;

            // запоминаем последний загруженный файл
            bCutter.Properties.Settings.Default.LabelTemplateScrapFile = filename;
            bCutter.Properties.Settings.Default.Save();

            Label labelDetail = new Label();
            string detailFilename = bCutter.Properties.Settings.Default.LabelTemplateDetailFile;
            if (System.IO.File.Exists(detailFilename))
            {
                // Если файл не загружается - то выходим
                if (labelDetail.LoadXml(detailFilename))
                    labelScrap.MaxDimension(ref labelDetail);
            }

            // Scrap entries get the new scrap template and are refilled, and detail entries take
            // the detail dimension. Unlike the detail handler, there is no barcode check pass.
            if (_labelReportDoc != null)
            {
                for (int i = 0; i < _labelReportDoc._labelDocument.Count; i++)
                {
                    if (_labelReportDoc._labelDocument[i]._labels.Count > 0)
                    {
                        //Проверяем список этикетовок, которые хотим напечатать на одной этикетке
                        //вообще-то это массив с индексом 0. Если у нас нет всякой хитрости не очень понятно зачем это нужно.
                        DisplayLabel dl = _labelReportDoc._labelDocument[i]._labels[0];
                        //Достаточно проверить, а не является ли последний обрезком, потому убрали Anyway
                        if (dl.Template._detail.IsScrap)
                        {
                            dl.Template.ReplaceLabel(labelScrap);
                            dl.Template.FillLabel();
                        }
                        else
                        {
                            //Теперь размер этикетки обрезка равняется размеру детали, если деталь больше.
                            dl.Template._dimension = labelDetail._dimension;
                        }
                    }
                }
            }
            Program.PrintManager.SetPreviewDocument(_labelReportDoc);
            CloseForm();
        }
        /**
         * \brief обработчик нажатия на кнопку настройки размеров страниц
         * если после настройки размер печатной области страницы изменился,
         * то форма закрывается
         */
        private void OnChangePageSettings(object sender, System.EventArgs e)
        {
            // Only the size of the printable area is compared before and after
            // ConfigurePageSettings. An area that moves but keeps its size leaves the form open.
            System.Drawing.RectangleF area0 = Program.PrintManager.PrintableArea();
            Program.PrintManager.ConfigurePageSettings();
            System.Drawing.RectangleF area = Program.PrintManager.PrintableArea();
            if (area0.Size != area.Size)
            {
                CloseForm();
            }
        }
        /// <summary>
        /// Runs on every text change in either gap box. Text that fails to parse is treated as -1.
        /// A negative value shows the formatted message beside the box, and any other value clears
        /// the error, because SetError with an empty string removes it.
        /// </summary>
        private void OnGapChange(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
                return;

            float gap = 0;
            try
            {
                // Every exception from the parser is caught, so typing a partial number such as
                // "-" or "," only shows the error icon.
                gap = (float)drarebex.DigitalParser.ParseDouble(tb.Text);
            }
            catch (Exception)
            {
                gap = -1;
            }

            string message = string.Empty;
            if (gap < 0)
            {
                message = string.Format(bCutter.Properties.Strings.EVI_L1R1, 0, 10);
            }

            this.errorProvider.SetError(tb, message);
        }
        /// <summary>
        /// When a gap box loses focus, an invalid or negative entry is left as typed: the setting
        /// is not touched and the error icon from OnGapChange stays.
        /// </summary>
        private void OnLeaveEdtGap(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null)
                return;

            float gap = 0;
            try
            {
                gap = (float)drarebex.DigitalParser.ParseDouble(tb.Text);
            }
            catch (Exception)
            {
                gap = -1;
            }

            if (gap < 0)
                return;

            bool is_modified = false;
            // Both boxes share this handler, so the sender is identified by reference.
            if (tb == edtGapHorisontal)
            {
                if (CyteRel.WinApp.Properties.Settings.Default.LabelGapHorisontal != gap)
                {
                    CyteRel.WinApp.Properties.Settings.Default.LabelGapHorisontal = gap;
                    is_modified = true;
                }
            }
            else if (tb == edtGapVertical)
            {
                if (CyteRel.WinApp.Properties.Settings.Default.LabelGapVertical != gap)
                {
                    CyteRel.WinApp.Properties.Settings.Default.LabelGapVertical = gap;
                    is_modified = true;
                }
            }

            // The text is re-rounded to one decimal, so "3.14" shows as "3.1", while the setting
            // keeps the unrounded 3.14. This assignment raises TextChanged, and OnGapChange clears
            // the error.
            tb.Text = Math.Round(gap, 1).ToString();
            // The form closes only when a setting actually changed. Retyping the current gap saves
            // nothing and keeps the form open.
            if (is_modified)
            {
                CyteRel.WinApp.Properties.Settings.Default.Save();
                CloseForm();
            }
        }

        /// <summary>
        /// components holds the tooltip and the error provider, and they are disposed along with
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the handlers: the preview's StartPageChanged goes to PageChanged and the counter's
        /// ValueChanged goes to PageNum. Both gap boxes share OnGapChange for TextChanged and
        /// OnLeaveEdtGap for Leave. btnExit is both the CancelButton and a DialogResult.Cancel
        /// button, so Escape or Exit closes the form without going through CloseForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintLabelForm));
            this.printPreviewControl = new System.Windows.Forms.PrintPreviewControl();
            this.pageUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnExit = new System.Windows.Forms.Button();
            this.btnLoadDetailLabel = new System.Windows.Forms.Button();
            this.btnLoadScrapLabel = new System.Windows.Forms.Button();
            this.edtGapHorisontal = new System.Windows.Forms.TextBox();
            this.edtGapVertical = new System.Windows.Forms.TextBox();
            this.btnPageSettings = new System.Windows.Forms.Button();
            this.gapHorisontal = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this._printDialog = new System.Windows.Forms.PrintDialog();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pageUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gapHorisontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            //
            // printPreviewControl
            //
            this.printPreviewControl.AccessibleDescription = null;
            this.printPreviewControl.AccessibleName = null;
            resources.ApplyResources(this.printPreviewControl, "printPreviewControl");
            this.printPreviewControl.BackgroundImage = null;
            this.errorProvider.SetError(this.printPreviewControl, resources.GetString("printPreviewControl.Error"));
            this.printPreviewControl.Font = null;
            this.errorProvider.SetIconAlignment(this.printPreviewControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("printPreviewControl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.printPreviewControl, ((int)(resources.GetObject("printPreviewControl.IconPadding"))));
            this.printPreviewControl.Name = "printPreviewControl";
            this.toolTip.SetToolTip(this.printPreviewControl, resources.GetString("printPreviewControl.ToolTip"));
            this.printPreviewControl.StartPageChanged += new System.EventHandler(this.PageChanged);
            //
            // pageUpDown
            //
            this.pageUpDown.AccessibleDescription = null;
            this.pageUpDown.AccessibleName = null;
            resources.ApplyResources(this.pageUpDown, "pageUpDown");
            this.errorProvider.SetError(this.pageUpDown, resources.GetString("pageUpDown.Error"));
            this.pageUpDown.Font = null;
            this.errorProvider.SetIconAlignment(this.pageUpDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pageUpDown.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pageUpDown, ((int)(resources.GetObject("pageUpDown.IconPadding"))));
            this.pageUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.pageUpDown.Name = "pageUpDown";
            this.toolTip.SetToolTip(this.pageUpDown, resources.GetString("pageUpDown.ToolTip"));
            this.pageUpDown.ValueChanged += new System.EventHandler(this.PageNum);
            //
            // label1
            //
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.Font = null;
            this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            //
            // btnPrint
            //
            this.btnPrint.AccessibleDescription = null;
            this.btnPrint.AccessibleName = null;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.BackgroundImage = null;
            this.errorProvider.SetError(this.btnPrint, resources.GetString("btnPrint.Error"));
            this.btnPrint.Font = null;
            this.errorProvider.SetIconAlignment(this.btnPrint, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnPrint.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnPrint, ((int)(resources.GetObject("btnPrint.IconPadding"))));
            this.btnPrint.Image = bCutter.Properties.Resources.Print_x32;
            this.btnPrint.Name = "btnPrint";
            this.toolTip.SetToolTip(this.btnPrint, resources.GetString("btnPrint.ToolTip"));
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.OnPrint);
            //
            // btnExit
            //
            this.btnExit.AccessibleDescription = null;
            this.btnExit.AccessibleName = null;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.BackgroundImage = null;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.btnExit, resources.GetString("btnExit.Error"));
            this.btnExit.Font = null;
            this.errorProvider.SetIconAlignment(this.btnExit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnExit.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnExit, ((int)(resources.GetObject("btnExit.IconPadding"))));
            this.btnExit.Image = bCutter.Properties.Resources.delete_32;
            this.btnExit.Name = "btnExit";
            this.toolTip.SetToolTip(this.btnExit, resources.GetString("btnExit.ToolTip"));
            this.btnExit.UseVisualStyleBackColor = true;
            //
            // btnLoadDetailLabel
            //
            this.btnLoadDetailLabel.AccessibleDescription = null;
            this.btnLoadDetailLabel.AccessibleName = null;
            resources.ApplyResources(this.btnLoadDetailLabel, "btnLoadDetailLabel");
            this.btnLoadDetailLabel.BackgroundImage = null;
            this.errorProvider.SetError(this.btnLoadDetailLabel, resources.GetString("btnLoadDetailLabel.Error"));
            this.btnLoadDetailLabel.Font = null;
            this.errorProvider.SetIconAlignment(this.btnLoadDetailLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnLoadDetailLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnLoadDetailLabel, ((int)(resources.GetObject("btnLoadDetailLabel.IconPadding"))));
            this.btnLoadDetailLabel.Image = bCutter.Properties.Resources.LoadDetail;
            this.btnLoadDetailLabel.Name = "btnLoadDetailLabel";
            this.toolTip.SetToolTip(this.btnLoadDetailLabel, resources.GetString("btnLoadDetailLabel.ToolTip"));
            this.btnLoadDetailLabel.UseVisualStyleBackColor = true;
            this.btnLoadDetailLabel.Click += new System.EventHandler(this.OnLoadDetailLabelsTemplate);
            //
            // btnLoadScrapLabel
            //
            this.btnLoadScrapLabel.AccessibleDescription = null;
            this.btnLoadScrapLabel.AccessibleName = null;
            resources.ApplyResources(this.btnLoadScrapLabel, "btnLoadScrapLabel");
            this.btnLoadScrapLabel.BackgroundImage = null;
            this.errorProvider.SetError(this.btnLoadScrapLabel, resources.GetString("btnLoadScrapLabel.Error"));
            this.btnLoadScrapLabel.Font = null;
            this.errorProvider.SetIconAlignment(this.btnLoadScrapLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnLoadScrapLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnLoadScrapLabel, ((int)(resources.GetObject("btnLoadScrapLabel.IconPadding"))));
            this.btnLoadScrapLabel.Image = bCutter.Properties.Resources.LoadScrap;
            this.btnLoadScrapLabel.Name = "btnLoadScrapLabel";
            this.toolTip.SetToolTip(this.btnLoadScrapLabel, resources.GetString("btnLoadScrapLabel.ToolTip"));
            this.btnLoadScrapLabel.UseVisualStyleBackColor = true;
            this.btnLoadScrapLabel.Click += new System.EventHandler(this.OnLoadScrapLabelsTemplate);
            //
            // edtGapHorisontal
            //
            this.edtGapHorisontal.AccessibleDescription = null;
            this.edtGapHorisontal.AccessibleName = null;
            resources.ApplyResources(this.edtGapHorisontal, "edtGapHorisontal");
            this.edtGapHorisontal.BackgroundImage = null;
            this.errorProvider.SetError(this.edtGapHorisontal, resources.GetString("edtGapHorisontal.Error"));
            this.edtGapHorisontal.Font = null;
            this.errorProvider.SetIconAlignment(this.edtGapHorisontal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtGapHorisontal.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtGapHorisontal, ((int)(resources.GetObject("edtGapHorisontal.IconPadding"))));
            this.edtGapHorisontal.Name = "edtGapHorisontal";
            this.toolTip.SetToolTip(this.edtGapHorisontal, resources.GetString("edtGapHorisontal.ToolTip"));
            this.edtGapHorisontal.TextChanged += new System.EventHandler(this.OnGapChange);
            this.edtGapHorisontal.Leave += new System.EventHandler(this.OnLeaveEdtGap);
            //
            // edtGapVertical
            //
            this.edtGapVertical.AccessibleDescription = null;
            this.edtGapVertical.AccessibleName = null;
            resources.ApplyResources(this.edtGapVertical, "edtGapVertical");
            this.edtGapVertical.BackgroundImage = null;
            this.errorProvider.SetError(this.edtGapVertical, resources.GetString("edtGapVertical.Error"));
            this.edtGapVertical.Font = null;
            this.errorProvider.SetIconAlignment(this.edtGapVertical, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtGapVertical.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtGapVertical, ((int)(resources.GetObject("edtGapVertical.IconPadding"))));
            this.edtGapVertical.Name = "edtGapVertical";
            this.toolTip.SetToolTip(this.edtGapVertical, resources.GetString("edtGapVertical.ToolTip"));
            this.edtGapVertical.TextChanged += new System.EventHandler(this.OnGapChange);
            this.edtGapVertical.Leave += new System.EventHandler(this.OnLeaveEdtGap);
            //
            // btnPageSettings
            //
            this.btnPageSettings.AccessibleDescription = null;
            this.btnPageSettings.AccessibleName = null;
            resources.ApplyResources(this.btnPageSettings, "btnPageSettings");
            this.btnPageSettings.BackgroundImage = null;
            this.errorProvider.SetError(this.btnPageSettings, resources.GetString("btnPageSettings.Error"));
            this.btnPageSettings.Font = null;
            this.errorProvider.SetIconAlignment(this.btnPageSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnPageSettings.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnPageSettings, ((int)(resources.GetObject("btnPageSettings.IconPadding"))));
            this.btnPageSettings.Image = bCutter.Properties.Resources.page_settings_x32;
            this.btnPageSettings.Name = "btnPageSettings";
            this.toolTip.SetToolTip(this.btnPageSettings, resources.GetString("btnPageSettings.ToolTip"));
            this.btnPageSettings.UseVisualStyleBackColor = true;
            this.btnPageSettings.Click += new System.EventHandler(this.OnChangePageSettings);
            //
            // gapHorisontal
            //
            this.gapHorisontal.AccessibleDescription = null;
            this.gapHorisontal.AccessibleName = null;
            resources.ApplyResources(this.gapHorisontal, "gapHorisontal");
            this.gapHorisontal.BackgroundImage = null;
            this.errorProvider.SetError(this.gapHorisontal, resources.GetString("gapHorisontal.Error"));
            this.gapHorisontal.Font = null;
            this.errorProvider.SetIconAlignment(this.gapHorisontal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gapHorisontal.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.gapHorisontal, ((int)(resources.GetObject("gapHorisontal.IconPadding"))));
            this.gapHorisontal.ImageLocation = null;
            this.gapHorisontal.Name = "gapHorisontal";
            this.gapHorisontal.TabStop = false;
            this.toolTip.SetToolTip(this.gapHorisontal, resources.GetString("gapHorisontal.ToolTip"));
            //
            // pictureBox2
            //
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackgroundImage = null;
            this.errorProvider.SetError(this.pictureBox2, resources.GetString("pictureBox2.Error"));
            this.pictureBox2.Font = null;
            this.errorProvider.SetIconAlignment(this.pictureBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pictureBox2, ((int)(resources.GetObject("pictureBox2.IconPadding"))));
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            //
            // _printDialog
            //
            this._printDialog.UseEXDialog = true;
            //
            // errorProvider
            //
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            //
            // PrintLabelForm
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btnExit;
            this.Controls.Add(this.btnPageSettings);
            this.Controls.Add(this.edtGapVertical);
            this.Controls.Add(this.edtGapHorisontal);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.gapHorisontal);
            this.Controls.Add(this.btnLoadScrapLabel);
            this.Controls.Add(this.btnLoadDetailLabel);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pageUpDown);
            this.Controls.Add(this.printPreviewControl);
            this.DoubleBuffered = true;
            this.MinimizeBox = false;
            this.Name = "PrintLabelForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.pageUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gapHorisontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Presents a fixed dialog that edits persisted application settings. It copies values from
 * Settings.Default, plus five edge-underline indices from the CyteRel.WinApp settings, into its
 * controls, and it writes them back. The constructor builds the controls and then loads them, so
 * every combo box already holds its items when an index is assigned. OK writes the controls back
 * to both settings stores, saves them, refreshes display colors and closes; Cancel closes without
 * writing. The load and save buttons move the whole Settings.Default property collection through
 * an XML file, and loading refreshes the controls afterwards without saving to disk.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Configuration;

using CyteRel.WinApp;
using CyteRel.Works.Core.Measures;

using bCutter.Properties;

namespace bCutter
{
    /// <summary>
    ///  Класс настройки параметров построения раскроя, печати и отображения
    /// </summary>
    public class SettingsBCutter : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Screen group: six color buttons paired with hatch combo boxes of ten items each, plus
        /// one dash-style combo of three items.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox _cmbDefectScreen;
        private ColorButton _defectScreen;
        private System.Windows.Forms.Label label16;
        private ColorButton _scrapScreen;
        private System.Windows.Forms.ComboBox _cmbCrossCutScreen;
        private ColorButton _cutLineScreen;
        private System.Windows.Forms.ComboBox _cmbWaneScreen;
        private ColorButton _blockScreen;
        private System.Windows.Forms.ComboBox _cmbWasteScreen;
        private ColorButton _waneScreen;
        private System.Windows.Forms.ComboBox _cmbScrapScreen;
        private ColorButton _wasteScreen;
        private System.Windows.Forms.ComboBox _cmbDetailScreen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Group for the "Sawn" output: three colors, a three-item dash combo and two ten-item
        /// hatch combos.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private ColorButton _scrapSawn;
        private System.Windows.Forms.ComboBox cmbCrossCutSawn;
        private ColorButton _cutLineSawn;
        private ColorButton _blockSawn;
        private System.Windows.Forms.ComboBox cmbSawnScraps;
        private System.Windows.Forms.ComboBox cmbSawnDetails;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Group for the "Sawed" output, with the same layout as the "Sawn" group and its own set
        /// of settings.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        private ColorButton _scrapSawed;
        private System.Windows.Forms.ComboBox cmbCrossCutSawed;
        private ColorButton _cutLineSawed;
        private ColorButton _blockSawed;
        private System.Windows.Forms.ComboBox cmbSawedScraps;
        private System.Windows.Forms.ComboBox cmbSawedDetails;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnLoadSettings;
        private System.Windows.Forms.Button btnSaveSettings;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Group for the rip-fence value and the two ratios, which are typed as free text and
        /// parsed as arithmetic on save.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBoxRatioWW;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Shows and returns a value in millimetres; the stored setting is the plain number of
        /// millimetres.
        /// </summary>
        private drarebex.ui.UnNamedValueEditor edtMaxRipFence;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxRatio;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Group for the minimum and maximum left-fence values, both handled in millimetres like
        /// the rip fence.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label17;
        private drarebex.ui.UnNamedValueEditor edtLeftFenceMax;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private drarebex.ui.UnNamedValueEditor edtLeftFenceMin;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Item 0 stands for "en-US"; any other index is saved as "ru-RU".
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.Label txtLanguage;
        private System.Windows.Forms.CheckBox chkViewSplitMaps;
        private System.Windows.Forms.CheckBox chkSortMapsByQuantity;
        private System.Windows.Forms.GroupBox grpPrint;
        private System.Windows.Forms.CheckBox chkScrapsLabels;
        private System.Windows.Forms.CheckBox chkPrintLabels;
        /// <summary>
        /// Holds the printer DPI as text; on save it is parsed and truncated to an unsigned
        /// integer.
        /// </summary>
        private System.Windows.Forms.TextBox txtDPI;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox11;
        /// <summary>
        /// These three radio buttons map to LabelBackCode values 2, 1 and 0 in the order
        /// rbtLabelBackCodeB, rbtLabelBackCode__B, rbtLabelBackCode_B.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtLabelBackCodeB;
        private System.Windows.Forms.RadioButton rbtLabelBackCode__B;
        private System.Windows.Forms.RadioButton rbtLabelBackCode_B;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox edtLabelBackEnding;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox edtLabelFaceEnding;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox chkCutPackages;
        /// <summary>
        /// Group of five six-item combo boxes whose selected indices are kept in the CyteRel.WinApp
        /// settings, not in Settings.Default.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxUnderline;
        private System.Windows.Forms.ComboBox _cmb1_5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox _cmb2mm;
        private System.Windows.Forms.ComboBox _cmb1mm;
        private System.Windows.Forms.ComboBox _cmbLow1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox _cmbNoEdge;
        #region Constructor

        /// <summary>
        /// Инициализирует экземпляр класса SettingsBCutter
        /// </summary>
        public SettingsBCutter()
        {
            // Controls and their item lists must exist before LoadSettings assigns SelectedIndex
            // values.
            InitializeComponent();
            LoadSettings();
        }

        #endregion

        /// <summary>
        /// Обновляет область свойств, связанных с наклейками
        /// </summary>
        /// <param name="load">Если true - загружает данные из свойств в контролы. Иначе - наоборот</param>
        private void UpdateLabelSettings(bool load)
        {
            // Label text and back-code live in Settings.Default, while the edge-underline indices
            // live in the separate CyteRel.WinApp store, and each store is saved on its own.
            Settings settings = Settings.Default;
            CyteRel.WinApp.Properties.Settings _WappSettings = CyteRel.WinApp.Properties.Settings.Default;
            if (load)
            {
                edtLabelFaceEnding.Text = settings.LabelFaceEnding;
                edtLabelBackEnding.Text = settings.LabelBackEnding;

                // A stored code outside 0..2 leaves all three radio buttons unchecked.
                uint bC = settings.LabelBackCode;
                rbtLabelBackCode_B.Checked  = (bC == 0);
                rbtLabelBackCode__B.Checked = (bC == 1);
                rbtLabelBackCodeB.Checked   = (bC == 2);
                // ComboBox throws if a stored index is at least six, the item count; unlike the
                // dash styles, these values are not clamped first.
                _cmbNoEdge.SelectedIndex = _WappSettings.EdgeUnderlineNo;
                _cmb1mm.SelectedIndex = _WappSettings.EdgeUnderline1;
                _cmb2mm.SelectedIndex = _WappSettings.EdgeUnderline2;
                _cmbLow1.SelectedIndex = _WappSettings.EdgeUnderlineLow1;
                _cmb1_5.SelectedIndex = _WappSettings.EdgeUnderline1_5;
            }
            else
            {
                // Surrounding whitespace is trimmed before storing; loading puts the text back
                // unchanged.
                settings.LabelFaceEnding = edtLabelFaceEnding.Text.Trim();
                settings.LabelBackEnding = edtLabelBackEnding.Text.Trim();

                // If no radio button is checked, the code falls back to 0.
                uint bC = 0;
                if (rbtLabelBackCode_B.Checked) { bC = 0; }
                else if (rbtLabelBackCode__B.Checked) { bC = 1; }
                else if (rbtLabelBackCodeB.Checked) { bC = 2; }
                settings.LabelBackCode = bC;
                // This save covers only Settings.Default; the edge-underline values that follow
                // are saved separately by the second store at the end.
                settings.Save();
                _WappSettings.EdgeUnderlineNo = _cmbNoEdge.SelectedIndex;
                _WappSettings.EdgeUnderline1 = _cmb1mm.SelectedIndex;
                _WappSettings.EdgeUnderline1_5 = _cmb1_5.SelectedIndex;
                _WappSettings.EdgeUnderline2 = _cmb2mm.SelectedIndex;
                _WappSettings.EdgeUnderlineLow1 = _cmbLow1.SelectedIndex;
                _WappSettings.Save();
            }
        }

        /// <summary>
        /// Обновляет значения свойств  / Обновляет контролы
        /// </summary>
        /// <param name="load">Если true - загружает данные из свойств в контролы. Иначе - наоборот</param>
        private void UpdateSettings(bool load)
        {
            // With load true, values flow from Settings.Default into the controls; with false,
            // they flow from the controls into the settings and are saved. The label and
            // edge-underline part is handled last, in both directions.
            Settings settings = Settings.Default;
            if (load)
            {
                chkPrintLabels.Checked = settings.PrintLabels;
                chkScrapsLabels.Checked = settings.PrintScrapsLabels;
                // Коэффициенты для алтендорфа
                edtMaxRipFence.Value = new MeasuredValue((double)settings.AltendorfRipFence, MeasureSystem.Millimeter);
                edtLeftFenceMin.Value = new MeasuredValue((double)settings.LeftFenceMin, MeasureSystem.Millimeter);
                edtLeftFenceMax.Value = new MeasuredValue((double)settings.LeftFenceMax, MeasureSystem.Millimeter);
                // "{0:f}" gives two decimals in the current culture, so a ratio of 1.5 is shown as
                // "1.50".
                textBoxRatio.Text = String.Format("{0:f}", settings.AltendorfLWRatio);
                textBoxRatioWW.Text = String.Format("{0:f}", settings.AltendorfWWRatio);
                // Настройка принтера
                txtDPI.Text = String.Format("{0:F0}", settings.PrinterDPI);
                // Цвета
                // вывод на монитор
                _cutLineScreen.Color = settings.CutLineColorScreen;
                _blockScreen.Color = settings.DetailColorScreen;
                _scrapScreen.Color = settings.ScrapColorScreen;
                _waneScreen.Color = settings.WaneColorScreen;
                _wasteScreen.Color = settings.WasteColorScreen;
                _defectScreen.Color = settings.DefectColorScreen;
                // прерывистые линии
                if (settings.CrossCutDashScreen >= _cmbCrossCutScreen.Items.Count)
                {
                    settings.CrossCutDashScreen = 0;
                }
                _cmbCrossCutScreen.SelectedIndex = settings.CrossCutDashScreen;
                // штриховки
                _cmbDetailScreen.SelectedIndex = settings.DetailHatchScreen;
                _cmbScrapScreen.SelectedIndex = settings.ScrapHatchScreen;
                _cmbWaneScreen.SelectedIndex = settings.WaneHatchScreen;
                _cmbWasteScreen.SelectedIndex = settings.WasteHatchScreen;
                _cmbDefectScreen.SelectedIndex = settings.DefectHatchScreen;
                // вывод на печать
                _cutLineSawn.Color = settings.CutLineColorSawn;
                _blockSawn.Color = settings.DetailColorSawn;
                _scrapSawn.Color = settings.ScrapColorSawn;
                // прерывистые линии
                if (settings.CrossCutDashSawn >= cmbCrossCutSawn.Items.Count)
                {
                    settings.CrossCutDashSawn = 0;
                }
                cmbCrossCutSawn.SelectedIndex = settings.CrossCutDashSawn;
                // штриховки
                cmbSawnDetails.SelectedIndex = settings.DetailHatchSawn;
                cmbSawnScraps.SelectedIndex = settings.ScrapHatchSawn;
                // вывод на печать с торцовками
                _cutLineSawed.Color = settings.CutLineColorSawed;
                _blockSawed.Color = settings.DetailColorSawed;
                _scrapSawed.Color = settings.ScrapColorSawed;
                // прерывистые линии
                if (settings.CrossCutDashSawed >= cmbCrossCutSawed.Items.Count)
                {
                    settings.CrossCutDashSawed = 0;
                }
                cmbCrossCutSawed.SelectedIndex = settings.CrossCutDashSawed;
                // штриховки
                cmbSawedDetails.SelectedIndex = settings.DetailHatchSawed;
                cmbSawedScraps.SelectedIndex = settings.ScrapHatchSawed;

                chkViewSplitMaps.Checked = settings.MapsViewSplit;
                chkSortMapsByQuantity.Checked = settings.SortMapsByQuantity;
                chkCutPackages.Checked = settings.CutPackages;
            }
            else
            {
                settings.PrintLabels = chkPrintLabels.Checked;
                settings.PrintScrapsLabels = chkScrapsLabels.Checked;
                // Коэффициенты для алтендорфа
                settings.AltendorfRipFence = edtMaxRipFence.DoubleValue;
                settings.LeftFenceMin = edtLeftFenceMin.DoubleValue;
                settings.LeftFenceMax = edtLeftFenceMax.DoubleValue;
                // One parser instance serves all three text fields; each field is parsed on its
                // own.
                drarebex.ui.ArithmeticParser ap = new drarebex.ui.ArithmeticParser();
                settings.AltendorfLWRatio = ap.Parse(textBoxRatio.Text);
                settings.AltendorfWWRatio = ap.Parse(textBoxRatioWW.Text);
                // Настройка принтера
                settings.PrinterDPI = (uint)ap.Parse(txtDPI.Text);
                // Цвета
                // вывод на монитор
                settings.CutLineColorScreen = this._cutLineScreen.Color;
                settings.DetailColorScreen = this._blockScreen.Color;
                settings.ScrapColorScreen = this._scrapScreen.Color;
                settings.WaneColorScreen = this._waneScreen.Color;
                settings.WasteColorScreen = this._wasteScreen.Color;
                settings.DefectColorScreen = this._defectScreen.Color;
                // прерывистые линии
                settings.CrossCutDashScreen = _cmbCrossCutScreen.SelectedIndex;
                // штриховки
                settings.DetailHatchScreen = _cmbDetailScreen.SelectedIndex;
                settings.ScrapHatchScreen = _cmbScrapScreen.SelectedIndex;
                settings.WaneHatchScreen = _cmbWaneScreen.SelectedIndex;
                settings.WasteHatchScreen = _cmbWasteScreen.SelectedIndex;
                settings.DefectHatchScreen = _cmbDefectScreen.SelectedIndex;
                // вывод на печать
                settings.CutLineColorSawn = this._cutLineSawn.Color;
                settings.DetailColorSawn = this._blockSawn.Color;
                settings.ScrapColorSawn = this._scrapSawn.Color;
                // прерывистые линии
                settings.CrossCutDashSawn = cmbCrossCutSawn.SelectedIndex;
                // штриховки
                settings.DetailHatchSawn = cmbSawnDetails.SelectedIndex;
                settings.ScrapHatchSawn = cmbSawnScraps.SelectedIndex;
                // вывод на печать с торцовками
                settings.CutLineColorSawed = this._cutLineSawed.Color;
                settings.DetailColorSawed = this._blockSawed.Color;
                settings.ScrapColorSawed = this._scrapSawed.Color;
                // прерывистые линии
                settings.CrossCutDashSawed = cmbCrossCutSawed.SelectedIndex;
                // штриховки
                settings.DetailHatchSawed = cmbSawedDetails.SelectedIndex;
                settings.ScrapHatchSawed = cmbSawedScraps.SelectedIndex;
                // карты раскроя
                settings.MapsViewSplit = chkViewSplitMaps.Checked;
                settings.SortMapsByQuantity = chkSortMapsByQuantity.Checked;
                settings.CutPackages = chkCutPackages.Checked;
                // This persists the control values before UpdateLabelSettings runs its own saves
                // below.
                settings.Save();
            }
            // Runs in the same direction as the main block, so a load fills the label controls and
            // a store writes and saves both settings stores.
            UpdateLabelSettings(load);
        }

        /// <summary>
        /// Закрывает окно настроек
        /// </summary>
        /// <param name="sender">Кнопка отмены</param>
        /// <param name="e">Параметры события</param>
        private void OnCancel(object sender, System.EventArgs e)
        {
            // Nothing is written back, so the persisted settings keep their values. btnCancel also
            // carries DialogResult.Cancel and is the form's CancelButton.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Cохранить все изменения
        /// </summary>
        private void OnSaveChanges()
        {
            Settings settings = Settings.Default; 
            // Only index 0 maps to "en-US"; index 1, or no selection (-1), maps to "ru-RU".
            settings.ProgramLanguage = (cmbLanguage.SelectedIndex == 0) ? "en-US" : "ru-RU"; 
            // Writes every control value into the settings; the final Save also persists
            // ProgramLanguage set just above.
            UpdateSettings(false);
            settings.Save();
        }

        /// <summary>
        /// Закрывает окно настроек с сохранением
        /// </summary>
        /// <param name="sender">Кнопка OK</param>
        /// <param name="e">Параметры события</param>
        private void OnOk(object sender, EventArgs e)
        {
            // Saving comes first so that the color refresh below runs after the new values are
            // stored.
            OnSaveChanges();
            this.DialogResult = DialogResult.OK;
            // Called only on OK, after the settings have been written; Cancel does not call it.
            bCutter.Properties.DisplayPreferences.UpdateColors();
            Close();
        }

        /// <summary>
        /// Загрузка параметров из xml файла
        /// </summary>
        /// <param name="sender">Кнопка загрузки настроек</param>
        /// <param name="e">Параметры события</param>
        private void OnLoadSettings(object sender, System.EventArgs e)
        {
            // The dialog accepts only an existing single file, filtered by the localized XML
            // filter, and restores the working directory afterwards.
            OpenFileDialog fd = new OpenFileDialog();
            fd.InitialDirectory = "c:\\\\";
            fd.Filter = bCutter.Properties.Strings.XmlOnlyDialogFilter;
            fd.RestoreDirectory = true;
            fd.SupportMultiDottedExtensions = true;
            fd.CheckFileExists = true;
            fd.CheckPathExists = true;
            fd.ValidateNames = true;
            fd.Multiselect = false;
            fd.Title = bCutter.Properties.Strings.LoadSettingsPrompt;
            // A dismissed dialog leaves the settings and the controls untouched.
            if (fd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The cursor is captured so that the finally block restores it on success, on error
            // and on the early return below.
            Cursor oldCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // This returns null when no file is selected; the check below ends the load
                // quietly.
                System.IO.Stream fstream = fd.OpenFile();
                if (fstream == null)
                {
                    return;
                }
                using (fstream)
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // With CloseInput set, disposing the reader also closes the file stream.
                    settings.CloseInput = true;
                    using (XmlReader reader = XmlReader.Create(fstream, settings))
                    {
                        // IsStartElement skips to the first content node and requires it to be
                        // "bcut_settings"; any other root raises an XmlException, which is shown
                        // by the catch below.
                        if (!reader.IsStartElement(XML.settings))
                        {
                            throw new XmlException("NOLOC:Некорректное определение типа документа в исходном xml.");
                        }
                        reader.MoveToContent();
                        // The root depth bounds the loop: reading stops at the root's end tag, so
                        // only its descendants are visited.
                        int d = reader.Depth;
                        while (reader.Read() && d < reader.Depth)
                        {
                            // Only "bcutter" elements are handed on; ReadPropertySettings consumes
                            // their children into Settings.Default.PropertyValues, and other
                            // elements are passed over.
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == XML.bcutter_base)
                            {
                                ReadPropertySettings(reader, Settings.Default.PropertyValues);
                            }
                        }
                        // Refreshes the controls from Settings.Default, which now holds the file's
                        // values. Nothing is saved to disk here; the values persist once a later
                        // save, such as the one in OnOk, runs.
                        LoadSettings();
                    }
                }
            }
            catch (Exception eFileError)
            {
                // Any failure reports the localized read-error text plus the exception message.
                // Properties assigned before the failure stay changed in memory, and the controls
                // are not refreshed.
                MessageBox.Show(Strings.FileReadError + eFileError.Message);
            }
            finally
            {
                this.Cursor = oldCursor;
            }
        }

        /// <summary>
        /// Сохранение заданных параметров в xml файл
        /// </summary>
        /// <param name="sender">Кнопка сохранения настроек</param>
        /// <param name="e">Параметры события</param>
        private void OnSaveSettings(object sender, System.EventArgs e)
        {
            // The dialog offers a default file name, adds the extension when missing, and asks
            // before overwriting an existing file.
            SaveFileDialog fd = new SaveFileDialog();
            fd.InitialDirectory = "c:\\\\";
            fd.Filter = bCutter.Properties.Strings.XmlOnlyDialogFilter;
            fd.FileName = bCutter.Properties.Strings.SaveSettingsDefaultName;
            fd.AddExtension = true;
            fd.RestoreDirectory = true;
            fd.CreatePrompt = false;
            fd.OverwritePrompt = true;
            fd.SupportMultiDottedExtensions = true;
            fd.Title = bCutter.Properties.Strings.SaveSettingsPrompt;
            if (fd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                // SaveFileDialog.OpenFile creates or truncates the chosen file.
                System.IO.Stream fstream = fd.OpenFile();
                if (fstream != null)
                {
                    using (fstream)
                    {
                        XmlWriterSettings settings = new XmlWriterSettings();
                        // Each nesting level is indented by one space, which also puts whitespace
                        // between the property elements.
                        settings.Indent = true;
                        settings.IndentChars = " ";
                        using (XmlWriter writer = XmlWriter.Create(fstream, settings))
                        {
                            // Writes an XML declaration marked standalone, then the
                            // "bcut_settings" root with one "bcutter" child. This is the same
                            // structure that OnLoadSettings checks for.
                            writer.WriteStartDocument(true);
                            writer.WriteStartElement(XML.settings);
                            writer.WriteStartElement(XML.bcutter_base);
                            WritePropertySettings(writer, Settings.Default.PropertyValues);
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                            writer.Flush();
                            writer.Close();
                        }
                    }
                }
            }
            catch (Exception eFileError)
            {
                // Write errors report the localized write-error text plus the exception message;
                // the file may be left partly written.
                MessageBox.Show(Strings.FileWriteError + eFileError.Message);
            }
        }

        #region Load/Write settings

        /// <summary>
        /// Загружает параметры в окно свойств приложения
        /// </summary>
        private void LoadSettings()
        {
            Settings settings = Settings.Default;
            // Both "en" and "en-US" select English; any other value, including an empty string,
            // selects index 1. The single "|" evaluates both comparisons, but the result is the
            // same as with "||".
            if (settings.ProgramLanguage == "en" | settings.ProgramLanguage == "en-US")
            {
                cmbLanguage.SelectedIndex = 0;
            }
            else
            {
                cmbLanguage.SelectedIndex = 1;
            }

            // LoadSettings runs from the constructor and again after an XML load, so the controls
            // always show what Settings.Default currently holds.
            UpdateSettings(true);
        }

        /// <summary>
        /// Чтение из xml параметров
        /// </summary>
        /// <param name="reader">XmlReader processor</param>
        /// <param name="val">Параметры</param>
        private void ReadPropertySettings(XmlReader reader, SettingsPropertyValueCollection val)
        {
            // With no properties, nothing is read here; the caller's loop then steps over the
            // children, since they are not "bcutter" elements.
            if (val.Count == 0)
            {
                return;
            }

            // Starting at the "bcutter" element, the loop reads only its descendants and returns
            // when the reader reaches that element's end tag.
            int d = reader.Depth;
            while (reader.Read() && d < reader.Depth)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    string name = reader.Name;
                    // A "Font" element carries the property name and the font data in seven
                    // attributes, each read in turn by moving to it. Example: FontSize "9.75" with
                    // FontBold "true" and the other flags "false" yields a 9.75-point bold font.
                    if (name == XML.FontType)
                    {
                        reader.MoveToAttribute(XML.Name);
                        string name1 = reader.ReadContentAsString();
                        reader.MoveToAttribute(XML.FontName);
                        string name2 = reader.ReadContentAsString();
                        reader.MoveToAttribute(XML.FontSize);
                        string sz = reader.ReadContentAsString();
                        double fs = new drarebex.ui.ArithmeticParser().Parse(sz);
                        FontStyle style = FontStyle.Regular;
                        reader.MoveToAttribute(XML.FontBold);
                        // ReadContentAsBoolean accepts XML boolean text such as "true", "false",
                        // "1" or "0"; the writer emits lowercase "true" or "false".
                        if (reader.ReadContentAsBoolean())
                        {
                            style |= FontStyle.Bold;
                        }
                        reader.MoveToAttribute(XML.FontItal);
                        if (reader.ReadContentAsBoolean())
                        {
                            style |= FontStyle.Italic;
                        }
                        reader.MoveToAttribute(XML.FontUnder);
                        if (reader.ReadContentAsBoolean())
                        {
                            style |= FontStyle.Underline;
                        }
                        reader.MoveToAttribute(XML.FontStrik);
                        if (reader.ReadContentAsBoolean())
                        {
                            style |= FontStyle.Strikeout;
                        }
                        // A font is built only for a property that exists in the collection;
                        // unknown names are dropped after their attributes have been read.
                        if (val[name1] != null)
                        {
                            // The Font constructor used here takes the size in points, which
                            // matches the SizeInPoints value written by WritePropertySettings.
                            Font ft = new Font(name2, (float)fs, style);
                            val[name1].PropertyValue = ft;
                        }
                    }
                    else if (name == XML.ColorType)
                    {
                        reader.MoveToAttribute(XML.Name);
                        string name1 = reader.ReadContentAsString();
                        reader.MoveToAttribute(XML.ColorR);
                        int r = reader.ReadContentAsInt();
                        reader.MoveToAttribute(XML.ColorG);
                        int g = reader.ReadContentAsInt();
                        reader.MoveToAttribute(XML.ColorB);
                        int b = reader.ReadContentAsInt();
                        reader.MoveToAttribute(XML.ColorA);
                        int a = reader.ReadContentAsInt();
                        // Each channel must lie in 0..255, or FromArgb throws and the catch in
                        // OnLoadSettings reports it. Example: R=255, G=0, B=0, A=255 gives opaque
                        // red.
                        Color col = Color.FromArgb(a, r, g, b);
                        if (val[name1] != null)
                        {
                            val[name1].PropertyValue = col;
                        }
                    }
                    else
                    {
                        // Any other element is matched to a property by its element name.
                        SettingsPropertyValue p = val[name];
                        if (p != null && p.Property != null)
                        {
                            // Guid properties are parsed from the lowercased element text.
                            if (p.Property.PropertyType.Name == "Guid")
                            {
                                string id = reader.ReadElementContentAsString().ToLower();
                                p.PropertyValue = new Guid(id);
                            }
                            else if (p.Property.Name == "ExportExcelSeparator")
                            {
                                // The separator keeps only the first character of the lowercased
                                // text, so ";" gives ';'. Empty text falls back to '.'.
                                string sep = reader.ReadElementContentAsString().ToLower();
                                if (!String.IsNullOrEmpty(sep))
                                {
                                    p.PropertyValue = sep[0];
                                }
                                else
                                {
                                    p.PropertyValue = '.';
                                }
                            }
                            else
                            {

                                // The text is converted to the property's own type through the
                                // reader's typed content conversion. This is why booleans are
                                // written in lowercase.
                                p.PropertyValue = reader.ReadElementContentAs(p.Property.PropertyType, null);
                            }
                        }
                        else
                        {
                            // Reading the content of an unmatched element consumes it, so the loop
                            // continues after it without assigning anything.
                            reader.ReadElementContentAsString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Запись в xml текущих параметров
        /// </summary>
        /// <param name="writer">XmlWriter processor</param>
        /// <param name="val">Параметры</param>
        private void WritePropertySettings(XmlWriter writer, SettingsPropertyValueCollection val)
        {
            // Each property's type name selects the form it is written in: Font and Color become
            // attribute-only elements named by the type, and every other type becomes an element
            // named after the property, holding its serialized text.
            foreach (SettingsPropertyValue p in val)
            {
                string name1 = p.Property.PropertyType.Name;
                if (name1 == XML.FontType)
                {
                    writer.WriteStartElement(XML.FontType);
                    writer.WriteAttributeString(XML.Name, p.Name);
                    // Writes the family name, the point size and four style flags in lowercase;
                    // ReadPropertySettings reads the same attributes back.
                    Font ft = p.PropertyValue as Font;
                    writer.WriteAttributeString(XML.FontName, ft.FontFamily.Name);
                    writer.WriteAttributeString(XML.FontSize, ft.SizeInPoints.ToString());
                    writer.WriteAttributeString(XML.FontBold, ft.Bold.ToString().ToLower());
                    writer.WriteAttributeString(XML.FontItal, ft.Italic.ToString().ToLower());
                    writer.WriteAttributeString(XML.FontUnder, ft.Underline.ToString().ToLower());
                    writer.WriteAttributeString(XML.FontStrik, ft.Strikeout.ToString().ToLower());
                    writer.WriteEndElement();
                }
                else if (name1 == XML.ColorType)
                {
                    writer.WriteStartElement(XML.ColorType);
                    writer.WriteAttributeString(XML.Name, p.Name);
                    // Channels are written as decimal bytes from 0 to 255, which is the range
                    // FromArgb accepts on load.
                    Color col = (Color)p.PropertyValue;
                    writer.WriteAttributeString(XML.ColorR, col.R.ToString());
                    writer.WriteAttributeString(XML.ColorG, col.G.ToString());
                    writer.WriteAttributeString(XML.ColorB, col.B.ToString());
                    writer.WriteAttributeString(XML.ColorA, col.A.ToString());
                    writer.WriteEndElement();
                }
                else if (name1 == XML.BoolType)
                {
                    // bool.ToString gives "True" or "False", which XML boolean conversion rejects;
                    // lowercasing makes the value readable by ReadElementContentAs on load.
                    writer.WriteElementString(p.Name, p.SerializedValue.ToString().ToLower());
                }
                else
                    writer.WriteElementString(p.Name, p.SerializedValue.ToString());
            }
        }

        /// <summary>
        /// Xml константы
        /// </summary>
        private static class XML
        {
            //element name
            public const string settings = "bcut_settings";
            /// <summary>
            /// Attribute on Font and Color elements that holds the settings property name, since
            /// those elements are named by type and not by property.
            /// </summary>
            public const string Name = "element_name";
            //font
            public const string FontName = "FontName";
            /// <summary>
            /// Attribute names for Font elements; reader and writer share them, so renaming one
            /// makes older files unreadable.
            /// </summary>
            public const string FontSize = "FontSize";
            public const string FontBold = "FontBold";
            public const string FontItal = "FontItal";
            public const string FontUnder = "FontUnder";
            public const string FontStrik = "FontStrik";
            /// <summary>
            /// Used both as an element name and as the type name compared with PropertyType.Name,
            /// which matches System.Drawing.Font.
            /// </summary>
            public const string FontType = "Font";
            //color
            public const string ColorType = "Color";
            /// <summary>
            /// Channel attribute names for Color elements; "Color" above matches the
            /// System.Drawing.Color type name the same way.
            /// </summary>
            public const string ColorR = "ColorR";
            public const string ColorG = "ColorG";
            public const string ColorB = "ColorB";
            public const string ColorA = "ColorA";
            //bool
            public const string BoolType = "Boolean";
            //other
            public const string bcutter_base = "bcutter";
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Освобождает все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources are released, and only when disposing is true and the
            // container exists; base.Dispose then releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsBCutter));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this._cmbDefectScreen = new System.Windows.Forms.ComboBox();
            this._defectScreen = new CyteRel.WinApp.ColorButton();
            this.label16 = new System.Windows.Forms.Label();
            this._scrapScreen = new CyteRel.WinApp.ColorButton();
            this._cmbCrossCutScreen = new System.Windows.Forms.ComboBox();
            this._cutLineScreen = new CyteRel.WinApp.ColorButton();
            this._cmbWaneScreen = new System.Windows.Forms.ComboBox();
            this._blockScreen = new CyteRel.WinApp.ColorButton();
            this._cmbWasteScreen = new System.Windows.Forms.ComboBox();
            this._waneScreen = new CyteRel.WinApp.ColorButton();
            this._cmbScrapScreen = new System.Windows.Forms.ComboBox();
            this._wasteScreen = new CyteRel.WinApp.ColorButton();
            this._cmbDetailScreen = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._scrapSawn = new CyteRel.WinApp.ColorButton();
            this.cmbCrossCutSawn = new System.Windows.Forms.ComboBox();
            this._cutLineSawn = new CyteRel.WinApp.ColorButton();
            this._blockSawn = new CyteRel.WinApp.ColorButton();
            this.cmbSawnScraps = new System.Windows.Forms.ComboBox();
            this.cmbSawnDetails = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._scrapSawed = new CyteRel.WinApp.ColorButton();
            this.cmbCrossCutSawed = new System.Windows.Forms.ComboBox();
            this._cutLineSawed = new CyteRel.WinApp.ColorButton();
            this._blockSawed = new CyteRel.WinApp.ColorButton();
            this.cmbSawedScraps = new System.Windows.Forms.ComboBox();
            this.cmbSawedDetails = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnLoadSettings = new System.Windows.Forms.Button();
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBoxRatioWW = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.edtMaxRipFence = new drarebex.ui.UnNamedValueEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxRatio = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.edtLeftFenceMax = new drarebex.ui.UnNamedValueEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.edtLeftFenceMin = new drarebex.ui.UnNamedValueEditor();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.txtLanguage = new System.Windows.Forms.Label();
            this.chkViewSplitMaps = new System.Windows.Forms.CheckBox();
            this.chkSortMapsByQuantity = new System.Windows.Forms.CheckBox();
            this.grpPrint = new System.Windows.Forms.GroupBox();
            this.txtDPI = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.chkScrapsLabels = new System.Windows.Forms.CheckBox();
            this.chkPrintLabels = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.rbtLabelBackCodeB = new System.Windows.Forms.RadioButton();
            this.rbtLabelBackCode__B = new System.Windows.Forms.RadioButton();
            this.rbtLabelBackCode_B = new System.Windows.Forms.RadioButton();
            this.label23 = new System.Windows.Forms.Label();
            this.edtLabelBackEnding = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.edtLabelFaceEnding = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.chkCutPackages = new System.Windows.Forms.CheckBox();
            this.groupBoxUnderline = new System.Windows.Forms.GroupBox();
            this._cmb1_5 = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this._cmb2mm = new System.Windows.Forms.ComboBox();
            this._cmb1mm = new System.Windows.Forms.ComboBox();
            this._cmbLow1 = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this._cmbNoEdge = new System.Windows.Forms.ComboBox();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.grpPrint.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBoxUnderline.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this._cmbDefectScreen);
            this.groupBox3.Controls.Add(this._defectScreen);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this._scrapScreen);
            this.groupBox3.Controls.Add(this._cmbCrossCutScreen);
            this.groupBox3.Controls.Add(this._cutLineScreen);
            this.groupBox3.Controls.Add(this._cmbWaneScreen);
            this.groupBox3.Controls.Add(this._blockScreen);
            this.groupBox3.Controls.Add(this._cmbWasteScreen);
            this.groupBox3.Controls.Add(this._waneScreen);
            this.groupBox3.Controls.Add(this._cmbScrapScreen);
            this.groupBox3.Controls.Add(this._wasteScreen);
            this.groupBox3.Controls.Add(this._cmbDetailScreen);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // _cmbDefectScreen
            // 
            resources.ApplyResources(this._cmbDefectScreen, "_cmbDefectScreen");
            this._cmbDefectScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbDefectScreen.FormattingEnabled = true;
            this._cmbDefectScreen.Items.AddRange(new object[] {
            resources.GetString("_cmbDefectScreen.Items"),
            resources.GetString("_cmbDefectScreen.Items1"),
            resources.GetString("_cmbDefectScreen.Items2"),
            resources.GetString("_cmbDefectScreen.Items3"),
            resources.GetString("_cmbDefectScreen.Items4"),
            resources.GetString("_cmbDefectScreen.Items5"),
            resources.GetString("_cmbDefectScreen.Items6"),
            resources.GetString("_cmbDefectScreen.Items7"),
            resources.GetString("_cmbDefectScreen.Items8"),
            resources.GetString("_cmbDefectScreen.Items9")});
            this._cmbDefectScreen.Name = "_cmbDefectScreen";
            // 
            // _defectScreen
            // 
            resources.ApplyResources(this._defectScreen, "_defectScreen");
            this._defectScreen.Color = System.Drawing.SystemColors.ActiveCaption;
            this._defectScreen.Name = "_defectScreen";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // _scrapScreen
            // 
            resources.ApplyResources(this._scrapScreen, "_scrapScreen");
            this._scrapScreen.Color = System.Drawing.SystemColors.ActiveCaption;
            this._scrapScreen.Name = "_scrapScreen";
            // 
            // _cmbCrossCutScreen
            // 
            resources.ApplyResources(this._cmbCrossCutScreen, "_cmbCrossCutScreen");
            this._cmbCrossCutScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbCrossCutScreen.FormattingEnabled = true;
            this._cmbCrossCutScreen.Items.AddRange(new object[] {
            resources.GetString("_cmbCrossCutScreen.Items"),
            resources.GetString("_cmbCrossCutScreen.Items1"),
            resources.GetString("_cmbCrossCutScreen.Items2")});
            this._cmbCrossCutScreen.Name = "_cmbCrossCutScreen";
            // 
            // _cutLineScreen
            // 
            resources.ApplyResources(this._cutLineScreen, "_cutLineScreen");
            this._cutLineScreen.Color = System.Drawing.SystemColors.ActiveCaption;
            this._cutLineScreen.Name = "_cutLineScreen";
            // 
            // _cmbWaneScreen
            // 
            resources.ApplyResources(this._cmbWaneScreen, "_cmbWaneScreen");
            this._cmbWaneScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbWaneScreen.FormattingEnabled = true;
            this._cmbWaneScreen.Items.AddRange(new object[] {
            resources.GetString("_cmbWaneScreen.Items"),
            resources.GetString("_cmbWaneScreen.Items1"),
            resources.GetString("_cmbWaneScreen.Items2"),
            resources.GetString("_cmbWaneScreen.Items3"),
            resources.GetString("_cmbWaneScreen.Items4"),
            resources.GetString("_cmbWaneScreen.Items5"),
            resources.GetString("_cmbWaneScreen.Items6"),
            resources.GetString("_cmbWaneScreen.Items7"),
            resources.GetString("_cmbWaneScreen.Items8"),
            resources.GetString("_cmbWaneScreen.Items9")});
            this._cmbWaneScreen.Name = "_cmbWaneScreen";
            // 
            // _blockScreen
            // 
            resources.ApplyResources(this._blockScreen, "_blockScreen");
            this._blockScreen.Color = System.Drawing.SystemColors.ActiveCaption;
            this._blockScreen.Name = "_blockScreen";
            // 
            // _cmbWasteScreen
            // 
            resources.ApplyResources(this._cmbWasteScreen, "_cmbWasteScreen");
            this._cmbWasteScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbWasteScreen.FormattingEnabled = true;
            this._cmbWasteScreen.Items.AddRange(new object[] {
            resources.GetString("_cmbWasteScreen.Items"),
            resources.GetString("_cmbWasteScreen.Items1"),
            resources.GetString("_cmbWasteScreen.Items2"),
            resources.GetString("_cmbWasteScreen.Items3"),
            resources.GetString("_cmbWasteScreen.Items4"),
            resources.GetString("_cmbWasteScreen.Items5"),
            resources.GetString("_cmbWasteScreen.Items6"),
            resources.GetString("_cmbWasteScreen.Items7"),
            resources.GetString("_cmbWasteScreen.Items8"),
            resources.GetString("_cmbWasteScreen.Items9")});
            this._cmbWasteScreen.Name = "_cmbWasteScreen";
            // 
            // _waneScreen
            // 
            resources.ApplyResources(this._waneScreen, "_waneScreen");
            this._waneScreen.Color = System.Drawing.SystemColors.ActiveCaption;
            this._waneScreen.Name = "_waneScreen";
            // 
            // _cmbScrapScreen
            // 
            resources.ApplyResources(this._cmbScrapScreen, "_cmbScrapScreen");
            this._cmbScrapScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbScrapScreen.FormattingEnabled = true;
            this._cmbScrapScreen.Items.AddRange(new object[] {
            resources.GetString("_cmbScrapScreen.Items"),
            resources.GetString("_cmbScrapScreen.Items1"),
            resources.GetString("_cmbScrapScreen.Items2"),
            resources.GetString("_cmbScrapScreen.Items3"),
            resources.GetString("_cmbScrapScreen.Items4"),
            resources.GetString("_cmbScrapScreen.Items5"),
            resources.GetString("_cmbScrapScreen.Items6"),
            resources.GetString("_cmbScrapScreen.Items7"),
            resources.GetString("_cmbScrapScreen.Items8"),
            resources.GetString("_cmbScrapScreen.Items9")});
            this._cmbScrapScreen.Name = "_cmbScrapScreen";
            // 
            // _wasteScreen
            // 
            resources.ApplyResources(this._wasteScreen, "_wasteScreen");
            this._wasteScreen.Color = System.Drawing.SystemColors.ActiveCaption;
            this._wasteScreen.Name = "_wasteScreen";
            // 
            // _cmbDetailScreen
            // 
            resources.ApplyResources(this._cmbDetailScreen, "_cmbDetailScreen");
            this._cmbDetailScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbDetailScreen.FormattingEnabled = true;
            this._cmbDetailScreen.Items.AddRange(new object[] {
            resources.GetString("_cmbDetailScreen.Items"),
            resources.GetString("_cmbDetailScreen.Items1"),
            resources.GetString("_cmbDetailScreen.Items2"),
            resources.GetString("_cmbDetailScreen.Items3"),
            resources.GetString("_cmbDetailScreen.Items4"),
            resources.GetString("_cmbDetailScreen.Items5"),
            resources.GetString("_cmbDetailScreen.Items6"),
            resources.GetString("_cmbDetailScreen.Items7"),
            resources.GetString("_cmbDetailScreen.Items8"),
            resources.GetString("_cmbDetailScreen.Items9")});
            this._cmbDetailScreen.Name = "_cmbDetailScreen";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this._scrapSawn);
            this.groupBox1.Controls.Add(this.cmbCrossCutSawn);
            this.groupBox1.Controls.Add(this._cutLineSawn);
            this.groupBox1.Controls.Add(this._blockSawn);
            this.groupBox1.Controls.Add(this.cmbSawnScraps);
            this.groupBox1.Controls.Add(this.cmbSawnDetails);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _scrapSawn
            // 
            resources.ApplyResources(this._scrapSawn, "_scrapSawn");
            this._scrapSawn.Color = System.Drawing.SystemColors.ActiveCaption;
            this._scrapSawn.Name = "_scrapSawn";
            // 
            // cmbCrossCutSawn
            // 
            resources.ApplyResources(this.cmbCrossCutSawn, "cmbCrossCutSawn");
            this.cmbCrossCutSawn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCrossCutSawn.FormattingEnabled = true;
            this.cmbCrossCutSawn.Items.AddRange(new object[] {
            resources.GetString("cmbCrossCutSawn.Items"),
            resources.GetString("cmbCrossCutSawn.Items1"),
            resources.GetString("cmbCrossCutSawn.Items2")});
            this.cmbCrossCutSawn.Name = "cmbCrossCutSawn";
            // 
            // _cutLineSawn
            // 
            resources.ApplyResources(this._cutLineSawn, "_cutLineSawn");
            this._cutLineSawn.Color = System.Drawing.SystemColors.ActiveCaption;
            this._cutLineSawn.Name = "_cutLineSawn";
            // 
            // _blockSawn
            // 
            resources.ApplyResources(this._blockSawn, "_blockSawn");
            this._blockSawn.Color = System.Drawing.SystemColors.ActiveCaption;
            this._blockSawn.Name = "_blockSawn";
            // 
            // cmbSawnScraps
            // 
            resources.ApplyResources(this.cmbSawnScraps, "cmbSawnScraps");
            this.cmbSawnScraps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSawnScraps.FormattingEnabled = true;
            this.cmbSawnScraps.Items.AddRange(new object[] {
            resources.GetString("cmbSawnScraps.Items"),
            resources.GetString("cmbSawnScraps.Items1"),
            resources.GetString("cmbSawnScraps.Items2"),
            resources.GetString("cmbSawnScraps.Items3"),
            resources.GetString("cmbSawnScraps.Items4"),
            resources.GetString("cmbSawnScraps.Items5"),
            resources.GetString("cmbSawnScraps.Items6"),
            resources.GetString("cmbSawnScraps.Items7"),
            resources.GetString("cmbSawnScraps.Items8"),
            resources.GetString("cmbSawnScraps.Items9")});
            this.cmbSawnScraps.Name = "cmbSawnScraps";
            // 
            // cmbSawnDetails
            // 
            resources.ApplyResources(this.cmbSawnDetails, "cmbSawnDetails");
            this.cmbSawnDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSawnDetails.FormattingEnabled = true;
            this.cmbSawnDetails.Items.AddRange(new object[] {
            resources.GetString("cmbSawnDetails.Items"),
            resources.GetString("cmbSawnDetails.Items1"),
            resources.GetString("cmbSawnDetails.Items2"),
            resources.GetString("cmbSawnDetails.Items3"),
            resources.GetString("cmbSawnDetails.Items4"),
            resources.GetString("cmbSawnDetails.Items5"),
            resources.GetString("cmbSawnDetails.Items6"),
            resources.GetString("cmbSawnDetails.Items7"),
            resources.GetString("cmbSawnDetails.Items8"),
            resources.GetString("cmbSawnDetails.Items9")});
            this.cmbSawnDetails.Name = "cmbSawnDetails";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this._scrapSawed);
            this.groupBox2.Controls.Add(this.cmbCrossCutSawed);
            this.groupBox2.Controls.Add(this._cutLineSawed);
            this.groupBox2.Controls.Add(this._blockSawed);
            this.groupBox2.Controls.Add(this.cmbSawedScraps);
            this.groupBox2.Controls.Add(this.cmbSawedDetails);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // _scrapSawed
            // 
            resources.ApplyResources(this._scrapSawed, "_scrapSawed");
            this._scrapSawed.Color = System.Drawing.SystemColors.ActiveCaption;
            this._scrapSawed.Name = "_scrapSawed";
            // 
            // cmbCrossCutSawed
            // 
            resources.ApplyResources(this.cmbCrossCutSawed, "cmbCrossCutSawed");
            this.cmbCrossCutSawed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCrossCutSawed.FormattingEnabled = true;
            this.cmbCrossCutSawed.Items.AddRange(new object[] {
            resources.GetString("cmbCrossCutSawed.Items"),
            resources.GetString("cmbCrossCutSawed.Items1"),
            resources.GetString("cmbCrossCutSawed.Items2")});
            this.cmbCrossCutSawed.Name = "cmbCrossCutSawed";
            // 
            // _cutLineSawed
            // 
            resources.ApplyResources(this._cutLineSawed, "_cutLineSawed");
            this._cutLineSawed.Color = System.Drawing.SystemColors.ActiveCaption;
            this._cutLineSawed.Name = "_cutLineSawed";
            // 
            // _blockSawed
            // 
            resources.ApplyResources(this._blockSawed, "_blockSawed");
            this._blockSawed.Color = System.Drawing.SystemColors.ActiveCaption;
            this._blockSawed.Name = "_blockSawed";
            // 
            // cmbSawedScraps
            // 
            resources.ApplyResources(this.cmbSawedScraps, "cmbSawedScraps");
            this.cmbSawedScraps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSawedScraps.FormattingEnabled = true;
            this.cmbSawedScraps.Items.AddRange(new object[] {
            resources.GetString("cmbSawedScraps.Items"),
            resources.GetString("cmbSawedScraps.Items1"),
            resources.GetString("cmbSawedScraps.Items2"),
            resources.GetString("cmbSawedScraps.Items3"),
            resources.GetString("cmbSawedScraps.Items4"),
            resources.GetString("cmbSawedScraps.Items5"),
            resources.GetString("cmbSawedScraps.Items6"),
            resources.GetString("cmbSawedScraps.Items7"),
            resources.GetString("cmbSawedScraps.Items8"),
            resources.GetString("cmbSawedScraps.Items9")});
            this.cmbSawedScraps.Name = "cmbSawedScraps";
            // 
            // cmbSawedDetails
            // 
            resources.ApplyResources(this.cmbSawedDetails, "cmbSawedDetails");
            this.cmbSawedDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSawedDetails.FormattingEnabled = true;
            this.cmbSawedDetails.Items.AddRange(new object[] {
            resources.GetString("cmbSawedDetails.Items"),
            resources.GetString("cmbSawedDetails.Items1"),
            resources.GetString("cmbSawedDetails.Items2"),
            resources.GetString("cmbSawedDetails.Items3"),
            resources.GetString("cmbSawedDetails.Items4"),
            resources.GetString("cmbSawedDetails.Items5"),
            resources.GetString("cmbSawedDetails.Items6"),
            resources.GetString("cmbSawedDetails.Items7"),
            resources.GetString("cmbSawedDetails.Items8"),
            resources.GetString("cmbSawedDetails.Items9")});
            this.cmbSawedDetails.Name = "cmbSawedDetails";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // btnLoadSettings
            // 
            resources.ApplyResources(this.btnLoadSettings, "btnLoadSettings");
            this.btnLoadSettings.Name = "btnLoadSettings";
            this.btnLoadSettings.UseVisualStyleBackColor = true;
            this.btnLoadSettings.Click += new System.EventHandler(this.OnLoadSettings);
            // 
            // btnSaveSettings
            // 
            resources.ApplyResources(this.btnSaveSettings, "btnSaveSettings");
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new System.EventHandler(this.OnSaveSettings);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnOk);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.textBoxRatioWW);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.edtMaxRipFence);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.textBoxRatio);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // textBoxRatioWW
            // 
            resources.ApplyResources(this.textBoxRatioWW, "textBoxRatioWW");
            this.textBoxRatioWW.Name = "textBoxRatioWW";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // edtMaxRipFence
            // 
            resources.ApplyResources(this.edtMaxRipFence, "edtMaxRipFence");
            this.edtMaxRipFence.DoubleValue = 2D;
            this.edtMaxRipFence.Name = "edtMaxRipFence";
            this.edtMaxRipFence.Precision = 1;
            this.edtMaxRipFence.ReadOnly = false;
            this.edtMaxRipFence.State = drarebex.ui.TDVR.SimpleValue;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // textBoxRatio
            // 
            resources.ApplyResources(this.textBoxRatio, "textBoxRatio");
            this.textBoxRatio.Name = "textBoxRatio";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.edtLeftFenceMax);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.edtLeftFenceMin);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // edtLeftFenceMax
            // 
            resources.ApplyResources(this.edtLeftFenceMax, "edtLeftFenceMax");
            this.edtLeftFenceMax.DoubleValue = 2D;
            this.edtLeftFenceMax.Name = "edtLeftFenceMax";
            this.edtLeftFenceMax.Precision = 1;
            this.edtLeftFenceMax.ReadOnly = false;
            this.edtLeftFenceMax.State = drarebex.ui.TDVR.SimpleValue;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // edtLeftFenceMin
            // 
            resources.ApplyResources(this.edtLeftFenceMin, "edtLeftFenceMin");
            this.edtLeftFenceMin.DoubleValue = 2D;
            this.edtLeftFenceMin.Name = "edtLeftFenceMin";
            this.edtLeftFenceMin.Precision = 1;
            this.edtLeftFenceMin.ReadOnly = false;
            this.edtLeftFenceMin.State = drarebex.ui.TDVR.SimpleValue;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cmbLanguage
            // 
            resources.ApplyResources(this.cmbLanguage, "cmbLanguage");
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Items.AddRange(new object[] {
            resources.GetString("cmbLanguage.Items"),
            resources.GetString("cmbLanguage.Items1")});
            this.cmbLanguage.Name = "cmbLanguage";
            // 
            // txtLanguage
            // 
            resources.ApplyResources(this.txtLanguage, "txtLanguage");
            this.txtLanguage.Name = "txtLanguage";
            // 
            // chkViewSplitMaps
            // 
            resources.ApplyResources(this.chkViewSplitMaps, "chkViewSplitMaps");
            this.chkViewSplitMaps.Name = "chkViewSplitMaps";
            this.chkViewSplitMaps.UseVisualStyleBackColor = true;
            // 
            // chkSortMapsByQuantity
            // 
            resources.ApplyResources(this.chkSortMapsByQuantity, "chkSortMapsByQuantity");
            this.chkSortMapsByQuantity.Name = "chkSortMapsByQuantity";
            this.chkSortMapsByQuantity.UseVisualStyleBackColor = true;
            // 
            // grpPrint
            // 
            resources.ApplyResources(this.grpPrint, "grpPrint");
            this.grpPrint.Controls.Add(this.txtDPI);
            this.grpPrint.Controls.Add(this.label21);
            this.grpPrint.Controls.Add(this.label22);
            this.grpPrint.Controls.Add(this.chkScrapsLabels);
            this.grpPrint.Controls.Add(this.chkPrintLabels);
            this.grpPrint.Name = "grpPrint";
            this.grpPrint.TabStop = false;
            // 
            // txtDPI
            // 
            resources.ApplyResources(this.txtDPI, "txtDPI");
            this.txtDPI.Name = "txtDPI";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // chkScrapsLabels
            // 
            resources.ApplyResources(this.chkScrapsLabels, "chkScrapsLabels");
            this.chkScrapsLabels.Name = "chkScrapsLabels";
            this.chkScrapsLabels.TabStop = false;
            this.chkScrapsLabels.UseVisualStyleBackColor = true;
            // 
            // chkPrintLabels
            // 
            resources.ApplyResources(this.chkPrintLabels, "chkPrintLabels");
            this.chkPrintLabels.Name = "chkPrintLabels";
            this.chkPrintLabels.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.Controls.Add(this.rbtLabelBackCodeB);
            this.groupBox11.Controls.Add(this.rbtLabelBackCode__B);
            this.groupBox11.Controls.Add(this.rbtLabelBackCode_B);
            this.groupBox11.Controls.Add(this.label23);
            this.groupBox11.Controls.Add(this.edtLabelBackEnding);
            this.groupBox11.Controls.Add(this.label24);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            // 
            // rbtLabelBackCodeB
            // 
            resources.ApplyResources(this.rbtLabelBackCodeB, "rbtLabelBackCodeB");
            this.rbtLabelBackCodeB.Name = "rbtLabelBackCodeB";
            this.rbtLabelBackCodeB.TabStop = true;
            this.rbtLabelBackCodeB.UseVisualStyleBackColor = true;
            // 
            // rbtLabelBackCode__B
            // 
            resources.ApplyResources(this.rbtLabelBackCode__B, "rbtLabelBackCode__B");
            this.rbtLabelBackCode__B.Name = "rbtLabelBackCode__B";
            this.rbtLabelBackCode__B.TabStop = true;
            this.rbtLabelBackCode__B.UseVisualStyleBackColor = true;
            // 
            // rbtLabelBackCode_B
            // 
            resources.ApplyResources(this.rbtLabelBackCode_B, "rbtLabelBackCode_B");
            this.rbtLabelBackCode_B.Name = "rbtLabelBackCode_B";
            this.rbtLabelBackCode_B.TabStop = true;
            this.rbtLabelBackCode_B.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // edtLabelBackEnding
            // 
            resources.ApplyResources(this.edtLabelBackEnding, "edtLabelBackEnding");
            this.edtLabelBackEnding.Name = "edtLabelBackEnding";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // groupBox10
            // 
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Controls.Add(this.edtLabelFaceEnding);
            this.groupBox10.Controls.Add(this.label25);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // edtLabelFaceEnding
            // 
            resources.ApplyResources(this.edtLabelFaceEnding, "edtLabelFaceEnding");
            this.edtLabelFaceEnding.Name = "edtLabelFaceEnding";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // chkCutPackages
            // 
            resources.ApplyResources(this.chkCutPackages, "chkCutPackages");
            this.chkCutPackages.Name = "chkCutPackages";
            this.chkCutPackages.UseVisualStyleBackColor = true;
            // 
            // groupBoxUnderline
            // 
            resources.ApplyResources(this.groupBoxUnderline, "groupBoxUnderline");
            this.groupBoxUnderline.Controls.Add(this._cmb1_5);
            this.groupBoxUnderline.Controls.Add(this.label26);
            this.groupBoxUnderline.Controls.Add(this._cmb2mm);
            this.groupBoxUnderline.Controls.Add(this._cmb1mm);
            this.groupBoxUnderline.Controls.Add(this._cmbLow1);
            this.groupBoxUnderline.Controls.Add(this.label27);
            this.groupBoxUnderline.Controls.Add(this.label28);
            this.groupBoxUnderline.Controls.Add(this.label29);
            this.groupBoxUnderline.Controls.Add(this.label30);
            this.groupBoxUnderline.Controls.Add(this._cmbNoEdge);
            this.groupBoxUnderline.Name = "groupBoxUnderline";
            this.groupBoxUnderline.TabStop = false;
            // 
            // _cmb1_5
            // 
            resources.ApplyResources(this._cmb1_5, "_cmb1_5");
            this._cmb1_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb1_5.FormattingEnabled = true;
            this._cmb1_5.Items.AddRange(new object[] {
            resources.GetString("_cmb1_5.Items"),
            resources.GetString("_cmb1_5.Items1"),
            resources.GetString("_cmb1_5.Items2"),
            resources.GetString("_cmb1_5.Items3"),
            resources.GetString("_cmb1_5.Items4"),
            resources.GetString("_cmb1_5.Items5")});
            this._cmb1_5.Name = "_cmb1_5";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // _cmb2mm
            // 
            resources.ApplyResources(this._cmb2mm, "_cmb2mm");
            this._cmb2mm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb2mm.FormattingEnabled = true;
            this._cmb2mm.Items.AddRange(new object[] {
            resources.GetString("_cmb2mm.Items"),
            resources.GetString("_cmb2mm.Items1"),
            resources.GetString("_cmb2mm.Items2"),
            resources.GetString("_cmb2mm.Items3"),
            resources.GetString("_cmb2mm.Items4"),
            resources.GetString("_cmb2mm.Items5")});
            this._cmb2mm.Name = "_cmb2mm";
            // 
            // _cmb1mm
            // 
            resources.ApplyResources(this._cmb1mm, "_cmb1mm");
            this._cmb1mm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmb1mm.FormattingEnabled = true;
            this._cmb1mm.Items.AddRange(new object[] {
            resources.GetString("_cmb1mm.Items"),
            resources.GetString("_cmb1mm.Items1"),
            resources.GetString("_cmb1mm.Items2"),
            resources.GetString("_cmb1mm.Items3"),
            resources.GetString("_cmb1mm.Items4"),
            resources.GetString("_cmb1mm.Items5")});
            this._cmb1mm.Name = "_cmb1mm";
            // 
            // _cmbLow1
            // 
            resources.ApplyResources(this._cmbLow1, "_cmbLow1");
            this._cmbLow1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbLow1.FormattingEnabled = true;
            this._cmbLow1.Items.AddRange(new object[] {
            resources.GetString("_cmbLow1.Items"),
            resources.GetString("_cmbLow1.Items1"),
            resources.GetString("_cmbLow1.Items2"),
            resources.GetString("_cmbLow1.Items3"),
            resources.GetString("_cmbLow1.Items4"),
            resources.GetString("_cmbLow1.Items5")});
            this._cmbLow1.Name = "_cmbLow1";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // _cmbNoEdge
            // 
            resources.ApplyResources(this._cmbNoEdge, "_cmbNoEdge");
            this._cmbNoEdge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbNoEdge.FormattingEnabled = true;
            this._cmbNoEdge.Items.AddRange(new object[] {
            resources.GetString("_cmbNoEdge.Items"),
            resources.GetString("_cmbNoEdge.Items1"),
            resources.GetString("_cmbNoEdge.Items2"),
            resources.GetString("_cmbNoEdge.Items3"),
            resources.GetString("_cmbNoEdge.Items4"),
            resources.GetString("_cmbNoEdge.Items5")});
            this._cmbNoEdge.Name = "_cmbNoEdge";
            // 
            // SettingsBCutter
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBoxUnderline);
            this.Controls.Add(this.chkCutPackages);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.grpPrint);
            this.Controls.Add(this.chkSortMapsByQuantity);
            this.Controls.Add(this.chkViewSplitMaps);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.txtLanguage);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnLoadSettings);
            this.Controls.Add(this.btnSaveSettings);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsBCutter";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.grpPrint.ResumeLayout(false);
            this.grpPrint.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBoxUnderline.ResumeLayout(false);
            this.groupBoxUnderline.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}

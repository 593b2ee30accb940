/*
 * Dialog for editing multi-line callout text and choosing one of four text styles. The constructor
 * loads the last saved text and style from DimSettings. Symbol buttons paste markup at the caret.
 * The four style check boxes act as one group through OnTopStyle, which stores 1 to 4 in topStyle
 * and redraws their images. Insert writes the text and style back to settings before closing with
 * OK, so CalloutText and TopStyle then match what was saved.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace CyteRel.Plugins.ESKD
{
    public partial class CalloutForm : Form
    {
        /// <summary>
        /// Chosen text style. After any style click it is 1 to 4, matching chkNoTop, chkAllTop,
        /// chkAllUnd and chkNoUnd in that order; before a click it holds whatever value the
        /// settings held.
        /// </summary>
        int topStyle;

        public CalloutForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            
            edtData.Text = string.Empty;
            
            // readINI assigns edtData.Text, which raises TextChanged when the new text differs
            // from the old. OnTextChanged then sets butInsert.Enabled to match the loaded text.
            readINI();
        }

        public int TopStyle
        {
            get { return topStyle; }
        }

        [Obfuscation(Exclude = true)]
        ToolStripButton toolStripButton1;
        [Obfuscation(Exclude = true)]
        ToolStripButton toolStripButton2;
        [Obfuscation(Exclude = true)]
        ToolStripButton toolStripButton3;
        [Obfuscation(Exclude = true)]
        ToolStripButton toolStripButton4;
        [Obfuscation(Exclude = true)]
        ToolStripButton toolStripButton5;
        [Obfuscation(Exclude = true)]
        ToolStripButton toolStripButton6;
        [Obfuscation(Exclude = true)]
        ToolStripButton toolStripButton7;
        [Obfuscation(Exclude = true)]
        ToolStripButton toolStripButton8;
        [Obfuscation(Exclude = true)]
        internal TextBox edtData;
        [Obfuscation(Exclude = true)]
        internal Button butExit;
        [Obfuscation(Exclude = true)]
        internal Button butInsert;
        
        /// <summary>
        /// Получает массив строк с таблицей для выноски
        /// </summary>
        public string[] CalloutText
        {
            get { return edtData.Lines; }
        }

        /// <summary>
        /// Settings are saved only here, so cancelling leaves the stored text and style unchanged.
        /// Setting DialogResult closes a form that was shown modally.
        /// </summary>
        void butInsert_click(object sender, EventArgs e)
        {
            writeINI();
            this.DialogResult = DialogResult.OK;
        }

        void butExit_click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Записывает настройки выноски в файл
        /// </summary>
        void writeINI()
        {
            Dimensions.DimSettings.Default.CalloutTextStyle = topStyle;
            Dimensions.DimSettings.Default.CalloutString = edtData.Text;
            Dimensions.DimSettings.Default.Save();
        }
        
        /// <summary>
        /// Читает настройки выноски из файла
        /// </summary>
        void readINI()
        {
            topStyle = Dimensions.DimSettings.Default.CalloutTextStyle;
            edtData.Text = Dimensions.DimSettings.Default.CalloutString;
            ButtonsImages();
        }

        /// <summary>
        /// Returns true as soon as any line has at least one character. Text made only of line
        /// breaks (two empty lines, for example) returns false, while a line holding only spaces
        /// returns true.
        /// </summary>
        bool LinesNotEmpty()
        {
            for (int i = 0; i < edtData.Lines.Length; i++)
            {
                if (!string.IsNullOrEmpty(edtData.Lines[i]))
                    return true;
            }
            return false;
        }

        void OnTextChanged(object sender, EventArgs e)
        {
            butInsert.Enabled = LinesNotEmpty();
        }
        
        void OnClear(object sender, EventArgs e)
        {
            edtData.Clear();
        }
        
        void OnSlash(object sender, EventArgs e)
        {
            // Paste replaces any selected text with the literal two backslashes and leaves the
            // caret after them.
            edtData.Paste("\\\\");
        }
        
        void OnPlusMinus(object sender, EventArgs e)
        {
            edtData.Paste("\\2");
        }
        
        void OnDiameter(object sender, EventArgs e)
        {
            edtData.Paste("\\0");
        }
        
        void OnDegree(object sender, EventArgs e)
        {
            edtData.Paste("°");
        }
        
        void OnRougness(object sender, EventArgs e)
        {
            edtData.Paste("\\3");
        }
        
        /// <summary>
        /// Resets all four images to their unchecked form, then swaps in the checked image for the
        /// box matching topStyle. A value outside 1 to 4 leaves all four unchecked.
        /// </summary>
        private void ButtonsImages()
        {
            chkNoTop.Image = Properties.Resources.btnNoTop;
            chkAllTop.Image = Properties.Resources.btnAllTop;
            chkAllUnd.Image = Properties.Resources.btnAllUnd;
            chkNoUnd.Image = Properties.Resources.btnNoUnd;
            if (topStyle == 1) chkNoTop.Image = Properties.Resources.btnNoTopChecked;
            if (topStyle == 2) chkAllTop.Image = Properties.Resources.btnAllTopChecked;
            if (topStyle == 3) chkAllUnd.Image = Properties.Resources.btnAllUndChecked;
            if (topStyle == 4) chkNoUnd.Image = Properties.Resources.btnNoUndChecked;
        }
        
        /// <summary>
        /// Clears all four boxes and checks only the clicked one, so at most one stays checked. Any
        /// box other than the first three maps to 4.
        /// </summary>
        void OnTopStyle(object sender, EventArgs e)
        {
            CheckBox button = sender as CheckBox;
            chkNoTop.Checked = false;
            chkAllTop.Checked = false;
            chkAllUnd.Checked = false;
            chkNoUnd.Checked = false; 
            button.Checked = true;
            if (button == chkNoTop) topStyle = 1;
            else if (button == chkAllTop) topStyle = 2;
            else if (button == chkAllUnd) topStyle = 3;
            else topStyle = 4;
            ButtonsImages();
        }
    }
}

/*
 * A combo box that keeps a history of typed entries, loads it from a text file in the ANSI
 * encoding that bCAD.encodingAnsi returns, and writes it back with the current text appended. The
 * history lives in _names, which both the full drop-down list and a prefix filter read. When
 * UseTextChanged is set, each edit refills Items with the history entries starting with the typed
 * text and opens the list. _canFind and _addAll pass state between OnTextChanged,
 * OnSelectedIndexChanged and OnDropDown, so nested text changes skip the filter and a filtered
 * list is not replaced when it opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using drarebex.util;
using drarebex.sys;
using CyteRel.bCAD4;

namespace fo.ui
{
    [ToolboxItem(true)]
    public class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// Filtering in OnTextChanged stays off until UseTextChanged is set to true.
        /// </summary>
        private bool _useTextChanged = false;
        private int MAX_SIZE = 100;
        private string _fileName = String.Empty;
        /// <summary>
        /// Kept oldest first and capped at MAX_SIZE entries; shareDropDownDataWith can make several
        /// boxes hold this same list instance.
        /// </summary>
        private List<string> _names = new List<string>();
        public bool firsTime = true;

        public ComboBoxEx()
            : base()
        {
            // Items are shown sorted whatever order _names keeps.
            base.Sorted = true;
            this.firsTime = true;
        }

        public virtual void setDropDownData(string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
                return;
            // The name is kept even when the file does not exist yet, so saveDropDownData can
            // still create it later.
            _fileName = String.Copy(fileName);
            if (!System.IO.File.Exists(_fileName))
                return;
            try
            {
                string[] names = System.IO.File.ReadAllLines(fileName, bCAD.encodingAnsi());
                if (names == null) return;
                _names.Clear();
                // The file is stored oldest first, as saveDropDownData writes it and as addString
                // keeps the list.
                _names.AddRange(names);
            }
            catch (Exception ex)
            {
                drarebex.sys.baseDir.traceErrorMessage(ex);
                _names.Clear();
            }
        }

        public virtual void saveDropDownData()
        {
            if (String.IsNullOrEmpty(_fileName))
                return;
            SupportClass.File sw = null;
            try
            {
                sw = SupportClass.File.Create(_fileName);
                sw.EncodingAnsi = bCAD.encodingAnsi();
                // The current text joins the history before writing, so it is saved if it is new.
                addString(this.Text);
                for (int i = 0; i < _names.Count; i++)
                    sw.writeStringCharsAnsi(_names[i] + "\r\n");
            }
            catch (Exception ex)
            {
                drarebex.sys.baseDir.traceErrorMessage(ex);
            }
            finally
            {
                if (sw != null)
                    sw.Close();
            }
        }

        public virtual void shareDropDownDataWith(ComboBoxEx cbo)
        {
            cbo._fileName = this._fileName;
            // Both boxes now hold one list, so an entry added through either box shows up in both.
            cbo._names = this._names;
            cbo.Items.Clear();
        }

        public virtual bool addString()
        {
            return addString(this.Text);
        }

        /// <summary>True when the name was new and is added.</summary>
        public virtual bool addString(string text)
        {
            // text must not be null, since Trim is called on it before any check.
            text = text.Trim();
            if (String.IsNullOrEmpty(text))
                return false;
            // The duplicate check is case-sensitive, so "Abc" and "ABC" are both kept.
            if (_names.Contains(text))
                return false;
            int n = _names.Count;
            // With 100 entries, adding a new one drops index 0, the oldest, and appends the new
            // one at index 99, so the count stays at 100.
            if (n == MAX_SIZE)
            {
                _names.RemoveAt(0);
            }
            _names.Add(text);
            return true;
        }


        public void UpdateItems()
        {
            // Text's getter calls this, so reading Text puts a single space item into an empty
            // list.
            if (this.Items.Count > 0)
                return;
            this.BeginUpdate();
            this.Items.Add(" ");
            this.EndUpdate();
        }

        private bool _canFind = true;
        /// <summary>
        /// Marks text changes caused by picking an item so OnTextChanged passes them through
        /// without refiltering; a pick made by the filter itself leaves its guard set.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            bool old = _canFind;
            _canFind = false;
            base.OnSelectedIndexChanged(e);
            _canFind = old;
        }
        public bool UseTextChanged
        {
            set { _useTextChanged = value; }
        }

        public override String Text
        {
            get
            {
                UpdateItems();
                return base.Text;
            }
            set
            {
                // Restoring the flag after the assignment undoes any change a TextChanged handler
                // makes to UseTextChanged.
                bool old = _useTextChanged;
                base.Text = value;
                _useTextChanged = old;
            }
        }

        private void RecalcDropList()
        {
            float MaxWidth = 0, TotalHeight = 0, MaxHeight = 0;
            Graphics gph = this.CreateGraphics();
            Font fnt = this.Font;
            // This measures every history entry, not only the filtered Items.
            for (int i = 0; i < _names.Count; i++)
            {
                string item = _names[i];
                SizeF sz = gph.MeasureString(item, fnt);
                if (sz.Width > MaxWidth)
                    MaxWidth = sz.Width;
                TotalHeight += sz.Height;
                // This is reset on each pass, so the cap is 20 times the height of the last entry
                // measured.
                MaxHeight = sz.Height * 20;
            }
            if (TotalHeight > MaxHeight)
            {
                // For example, 30 entries 15 units tall give 450, which is capped at 300; the
                // width also grows by twice the font height.
                TotalHeight = MaxHeight;
                MaxWidth += fnt.Height * 2;
            }
            if (this.Width < MaxWidth)
                DropDownWidth = (int)MaxWidth;
            else
                DropDownWidth = this.Width;

            if (TotalHeight > 0)
                DropDownHeight = (int)TotalHeight;
        }

        public void emptyDropDown()
        {
            OnDropDown(EventArgs.Empty);
        }

        private bool _addAll = true;
        protected override void OnDropDown(EventArgs e)
        {
            int pos, len;
            pos = this.SelectionStart;
            len = this.SelectionLength;
            // _addAll is false only right after a filter found matches, so that filtered list is
            // kept when it opens.
            if ((_names.Count > 0) && (_addAll))
            {
                this.BeginUpdate();
                Items.Clear();
                Items.AddRange(_names.ToArray());
                this.EndUpdate();
                RecalcDropList();
            }
            // After one kept filtered list, the next drop-down shows the full history again.
            _addAll = true;
            base.OnDropDown(e);
            this.SelectionStart = pos;
            this.SelectionLength = len;
            this.Cursor = Cursors.Arrow;
        }

        private string cboString = string.Empty;

        protected override void OnTextChanged(EventArgs e)
        {
            if (!_useTextChanged)
            {
                base.OnTextChanged(e);
                return;
            }
            if (!_canFind)
            {
                base.OnTextChanged(e);
                return;
            }
            if ((String.IsNullOrEmpty(this.Text)))
            {
                base.OnTextChanged(e);
                return;
            }
            // Clearing Items and writing base.Text below raise nested text changes; this guard
            // lets them pass without filtering.
            _canFind = false;
            cboString = this.Text;
            int pos, len;
            pos = this.SelectionStart;
            len = this.SelectionLength;
            this.BeginUpdate();
            Items.Clear();
            String str1 = (cboString).ToUpper();
            for (int i = 0; i < _names.Count; i++)
            {
                string item = _names[i];
                string str2 = item.ToUpper();
                // This is a case-insensitive prefix match: typing "ab" keeps "Abc" and "AB" but
                // not "xab".
                if (str2.Length >= cboString.Length)
                {
                    string tmpStr = str2.Substring(0, cboString.Length);
                    if (tmpStr == str1 && !Items.Contains(item))
                        Items.Add(item);
                }
            }

            RecalcDropList();
            _addAll = (Items.Count == 0);
            // Opening the list calls OnDropDown, which then sees _addAll as false when there are
            // matches.
            DroppedDown = (Items.Count > 0);
            this.EndUpdate();
            if (!DroppedDown)
            {
                this.BeginUpdate();
                // When nothing matches, a single space item keeps the list from being empty.
                Items.Add(" ");
                this.EndUpdate();
            }
            // The typed text, caret and selection are restored because clearing Items and opening
            // the list may change them.
            base.Text = cboString;
            this.SelectionStart = pos;
            this.SelectionLength = len;
            _canFind = true;
            base.OnTextChanged(e);
        }
        public void IsActivated()
        {
            // Closes the list and puts the caret at the start with nothing selected.
            this.DroppedDown = false;
            this.SelectionStart = 0;
            this.SelectionLength = 0;
        }
    }
}

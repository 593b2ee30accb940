using System;
using System.Drawing;
using System.Windows.Forms;

namespace bCAD_Controls
{
    /// <summary>
    /// A button for a drawing colour given by its number in the 256-colour index palette. It shows
    /// a swatch and the number; a click opens the palette, and the colour picked there becomes
    /// ColorNumber. -1 means no colour chosen (e.g. several objects with different colours), and
    /// shows no swatch.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    public class ColorNumberButton : Button
    {
        private int _colorNumber;

        public int ColorNumber
        {
            get { return _colorNumber; }
            set { _colorNumber = value; Text = value < 0 ? string.Empty : value.ToString(); Invalidate(); }
        }

        /// <summary>
        /// Screen colour of a palette number: 1 to 7 the basic colours, 8 and 9 greys, 10 to 249
        /// 24 hues of ten shades each, 250 to 255 greys from dark to light; 0 draws black.
        /// </summary>
        public static Color GetColor(int number)
        {
            switch (number)
            {
                case 1: return Color.FromArgb(255, 0, 0);
                case 2: return Color.FromArgb(255, 255, 0);
                case 3: return Color.FromArgb(0, 255, 0);
                case 4: return Color.FromArgb(0, 255, 255);
                case 5: return Color.FromArgb(0, 0, 255);
                case 6: return Color.FromArgb(255, 0, 255);
                case 7: return Color.FromArgb(255, 255, 255);
                case 8: return Color.FromArgb(128, 128, 128);
                case 9: return Color.FromArgb(192, 192, 192);
            }
            if (number >= 250 && number <= 255)
            {
                int g = 51 + (number - 250) * 40;
                return Color.FromArgb(g, g, g);
            }
            if (number < 10 || number > 249)
                return Color.Black;
            double hue = (number / 10 - 1) * 15.0;
            int shade = number % 10;
            double value = 1.0 - (shade / 2) * 0.175;
            double saturation = shade % 2 == 0 ? 1.0 : 0.5;
            return fromHsv(hue, saturation, value);
        }

        private static Color fromHsv(double h, double s, double v)
        {
            double c = v * s, x = c * (1 - Math.Abs(h / 60 % 2 - 1)), m = v - c;
            double r = 0, g = 0, b = 0;
            if (h < 60) { r = c; g = x; }
            else if (h < 120) { r = x; g = c; }
            else if (h < 180) { g = c; b = x; }
            else if (h < 240) { g = x; b = c; }
            else if (h < 300) { r = x; b = c; }
            else { r = c; b = x; }
            return Color.FromArgb((int)Math.Round((r + m) * 255), (int)Math.Round((g + m) * 255), (int)Math.Round((b + m) * 255));
        }

        protected override void OnClick(EventArgs e)
        {
            using (ColorNumberDialog dlg = new ColorNumberDialog(_colorNumber))
            {
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    ColorNumber = dlg.ColorNumber;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_colorNumber < 0)
                return;
            int side = Height - 10;
            Rectangle r = new Rectangle(6, 5, side, side);
            using (SolidBrush brush = new SolidBrush(GetColor(_colorNumber)))
                e.Graphics.FillRectangle(brush, r);
            e.Graphics.DrawRectangle(SystemPens.ControlText, r);
        }
    }

    /// <summary>The 256-colour palette as a grid of swatches; a click on one picks it.</summary>
    internal class ColorNumberDialog : Form
    {
        private const int Cell = 16;
        public int ColorNumber;

        public ColorNumberDialog(int colorNumber)
        {
            ColorNumber = colorNumber;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(Cell * 16, Cell * 16);
            for (int i = 0; i < 256; i++)
            {
                Label swatch = new Label();
                swatch.Bounds = new Rectangle(i % 16 * Cell, i / 16 * Cell, Cell - 1, Cell - 1);
                swatch.BackColor = ColorNumberButton.GetColor(i);
                swatch.BorderStyle = i == colorNumber ? BorderStyle.Fixed3D : BorderStyle.None;
                swatch.Tag = i;
                swatch.Click += delegate(object sender, EventArgs e)
                {
                    ColorNumber = (int)((Label)sender).Tag;
                    DialogResult = DialogResult.OK;
                };
                Controls.Add(swatch);
            }
        }
    }
}

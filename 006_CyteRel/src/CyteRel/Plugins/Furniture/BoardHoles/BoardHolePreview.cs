/*
 * Draws a board's outline and its machining items as polylines scaled to fit the window, with the
 * chosen item in red. Callers set the board, then the item lists, then the selection. Each setter
 * only stores its input and calls Invalidate, and OnPaint rebuilds every outline from that stored
 * state on each paint. Nothing is drawn until a board is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using fo;

namespace CyteRel.Plugins.Furniture.BoardHoles
{
    /// <summary>
    /// Preview window of the holes editor, written from its caller: the board's outline with its
    /// holes (ordinary, then free-form), form millings and the two kinds of straight saw cuts, drawn
    /// to fit the window (Y up); the item chosen in the editor is drawn in red.
    /// </summary>
    public class BoardHolePreview : Form
    {
        private BoardObject _board;
        private BoardHole[] _holes = new BoardHole[0];
        private FormMilling[] _millings = new FormMilling[0];
        /// <summary>
        /// One list per kind of saw cut; list 0 matches selection kind 2 and list 1 matches kind 3.
        /// </summary>
        private List<StraightSawcut>[] _sawcuts = { new List<StraightSawcut>(), new List<StraightSawcut>() };
        // 0 holes, 1 form millings, 2 and 3 the two kinds of saw cuts; -1 nothing chosen.
        private int _selKind = -1, _selIndex = -1;

        public BoardHolePreview()
        {
            Name = "BoardHolePreview";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public void setBoard(BoardObject board)
        {
            _board = board;
            Text = board == null ? string.Empty : board.Name;
            Invalidate();
        }

        public void setHoles(BoardHole[] holes, FormMilling[] millings, List<StraightSawcut> sawcuts, List<StraightSawcut> sawcuts1)
        {
            // Null inputs become empty collections, so outlines can loop over them without null
            // checks.
            _holes = holes ?? new BoardHole[0];
            _millings = millings ?? new FormMilling[0];
            _sawcuts = new[] { sawcuts ?? new List<StraightSawcut>(), sawcuts1 ?? new List<StraightSawcut>() };
            Invalidate();
        }

        public void setHoleSelectedIndex(int index) { select(0, index); }
        public void setFormMillingSelectedIndex(int index) { select(1, index); }
        public void setStraightSawcutSelectedIndex(int index) { select(2, index); }
        public void setStraightSawcut_1SelectedIndex(int index) { select(3, index); }

        /// <summary>
        /// A negative index clears the selection whatever the kind; otherwise outlines compares
        /// kind and index against each item.
        /// </summary>
        private void select(int kind, int index)
        {
            _selKind = index < 0 ? -1 : kind;
            _selIndex = index;
            Invalidate();
        }

        /// <summary>
        /// The outlines to draw, each with whether it is the chosen item: x, y pairs of the board's
        /// plane.
        /// </summary>
        private List<KeyValuePair<double[], bool>> outlines()
        {
            var res = new List<KeyValuePair<double[], bool>>();
            // The board contour is never drawn as selected, and a missing contour is simply left
            // out.
            ContBase.Contour board = _board.getBoardContour();
            if (board != null && board.MainContour != null)
                res.Add(new KeyValuePair<double[], bool>(board.MainContour.getShape(), false));
            for (int i = 0; i < _holes.Length; i++)
                res.Add(new KeyValuePair<double[], bool>(_holes[i].getHoleContPath().getShape(), _selKind == 0 && _selIndex == i));
            for (int i = 0; i < _millings.Length; i++)
            {
                // A milling without a path is skipped, but i still counts it, so selection indexes
                // keep matching the editor's list.
                ContBase.Contour path = _millings[i].getFormMillingPathInBoard(_board.SizeA, _board.SizeB);
                if (path != null)
                    res.Add(new KeyValuePair<double[], bool>(path.MainContour.getShape(), _selKind == 1 && _selIndex == i));
            }
            for (int k = 0; k < 2; k++)
                for (int i = 0; i < _sawcuts[k].Count; i++)
                {
                    // A saw cut becomes a two-point line whose start and end x, y, z are packed as
                    // six values.
                    double[] s = _sawcuts[k][i].getStartPoint(), e = _sawcuts[k][i].getEndPoint();
                    res.Add(new KeyValuePair<double[], bool>(new[] { s[0], s[1], s[2], e[0], e[1], e[2] }, _selKind == k + 2 && _selIndex == i));
                }
            return res;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_board == null)
                return;
            List<KeyValuePair<double[], bool>> lines;
            try
            {
                // Building the geometry can throw; the error is traced and this paint draws
                // nothing instead of failing.
                lines = outlines();
            }
            catch (Exception ex)
            {
                drarebex.sys.baseDir.traceErrorMessage(ex);
                return;
            }
            // The bounding box covers every x, y pair (z is ignored), stepping three values per
            // point.
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (var l in lines)
                for (int i = 0; l.Key != null && i + 1 < l.Key.Length; i += 3)
                {
                    minX = Math.Min(minX, l.Key[i]); maxX = Math.Max(maxX, l.Key[i]);
                    minY = Math.Min(minY, l.Key[i + 1]); maxY = Math.Max(maxY, l.Key[i + 1]);
                }
            // With no points, min stays above max, and there is nothing to scale.
            if (minX > maxX)
                return;
            const int margin = 10;
            // A single scale for both axes keeps proportions, and the 1e-6 floor avoids division
            // by zero for a flat shape. Example: a 300x300 client area with a 10 margin and
            // extents of 560 by 280 gives min(280/560, 280/280) = 0.5.
            double scale = Math.Min((ClientSize.Width - 2 * margin) / Math.Max(maxX - minX, 1e-6),
                                    (ClientSize.Height - 2 * margin) / Math.Max(maxY - minY, 1e-6));
            foreach (var l in lines)
            {
                // Shapes with fewer than two points cannot form a line; they only widen the
                // bounds.
                if (l.Key == null || l.Key.Length < 6)
                    continue;
                PointF[] pts = new PointF[l.Key.Length / 3];
                for (int i = 0; i < pts.Length; i++)
                    pts[i] = new PointF((float)(margin + (l.Key[3 * i] - minX) * scale),
                                        (float)(ClientSize.Height - margin - (l.Key[3 * i + 1] - minY) * scale));
                // The selected item is drawn in red at 2 pixels wide, and all others in black at 1
                // pixel.
                using (Pen pen = new Pen(l.Value ? Color.Red : Color.Black, l.Value ? 2 : 1))
                    e.Graphics.DrawLines(pen, pts);
            }
        }
    }
}

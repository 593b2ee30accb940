using System;
using System.Collections.Generic;
using drarebex;
using drarebex.sys;

namespace CyteRel.Plugins.ESKD.smp
    {
    /// <summary>
    /// Base for drawing elements; holds the pen settings (colour, widths, scales) and the ids of
    /// the entities the last draw call created, so callers can group them.
    /// </summary>
    public class DrawObject
        {
        #region[property's]
        public readonly Guid dataGuid = StdGuids.StandartEskdGuid;
        private int _color;
        public int Color
            {
            get { return _color; }
            set { _color = value; }
            }
        private double _lineWidth;
        public double lineWidth
            {
            get { return _lineWidth; }
            set { _lineWidth = value; }
            }
        
        private double _thinLineWidth;
        public double thinLineWidth
            {
            get { return _thinLineWidth; }
            set { _thinLineWidth = value; }
            }
        private double _scale;
        public double Scale
            {
            get { return _scale; }
            set { _scale = value; }
            }
        private double _lineScale;
        public double lineScale
            {
            get { return _lineScale; }
            set { _lineScale = value; }
            }
        #endregion

        /// <summary>
        /// Id of the entity created most recently; each draw step overwrites it before adding it to
        /// idObject.
        /// </summary>
        internal int id = 0;
        /// <summary>
        /// Holds only the entities from the latest draw call, because every draw method clears it
        /// first.
        /// </summary>
        internal List<int> idObject;
        public DrawObject()
            {
            _color = 0;
            _lineWidth = 1;
            _thinLineWidth = 0.3;
            id = 0;
            _scale = 1;
            _lineScale = 1;
            idObject = new List<int>();
            }
        public DrawObject(double lineWidth, double thinLineWidth, int color)
        : this()
            {
            _lineWidth = lineWidth;
            _color = color;
            _thinLineWidth = thinLineWidth;
            // The pen is set up here, so building the object already changes the current colour,
            // width and pattern.
            setSolidLine();
            }

        /// <summary>
        /// Leaves the colour unchanged, so it keeps whatever colour the last setSolidLine or axis
        /// call set.
        /// </summary>
        public void setDashedLine()
            {
            bCAD4.bCAD.setLinePattern("Dashed");
            bCAD4.bCAD.setLineScale(_lineScale);
            bCAD4.bCAD.setLineWidth(_thinLineWidth);
            }
        public void setSolidLine()
            {
            bCAD4.bCAD.setColor(_color);
            bCAD4.bCAD.setLineWidth(_lineWidth);
            bCAD4.bCAD.setLinePattern("Solid");
            // The line scale goes back to 1 because the dashed and axis modes set it to
            // _lineScale.
            bCAD4.bCAD.setLineScale(1);
            }


        /// <summary>
        /// Returns the live list, not a copy; the next draw call clears it.
        /// </summary>
        public virtual List<int> getID()
            {
            return idObject;
            }

        public void setScale(double scale)
            {
            _scale = scale;
            }

        public void setLineScale(double lineScale)
            {
            _lineScale = lineScale;
            }
        /// <summary>
        /// Draws a vertical axis from bP upwards. A centre-line pattern is used only when the
        /// scaled length exceeds 12; shorter axes are drawn solid. For example, length 10 at scale
        /// 1.5 gives 15, so the axis is drawn as a centre line.
        /// </summary>
        public void drawYAxis(double[] bP, double lenght)
            {
            idObject.Clear();
            bCAD4.bCAD.setLineWidth(_lineWidth);
            bCAD4.bCAD.setLineScale(_lineScale);
            bCAD4.bCAD.setColor(_color);
            if (lenght * _scale > 12)
                {
                bCAD4.bCAD.setLinePattern("Center");
                }
            else
                {
                bCAD4.bCAD.setLinePattern("Solid");
                }
            double[] bA = { bP[0], bP[1] + lenght, bP[2] };
            id = bCAD4.bCAD.createLine(bP, bA);
            idObject.Add(id);
            // Puts the pattern back to Solid so that later entities are not drawn dashed.
            bCAD4.bCAD.setLinePattern("Solid");
            }
        /// <summary>
        /// Draws a cross of two equal lines of the given length, centred on bP. setDashedLine sets
        /// the width and scale, but the pattern is then replaced by the Center/Solid choice below.
        /// </summary>
        public void drawCrossAxes(double[] bP, double lenght)
            {
            double[] bA = { bP[0] - lenght / 2, bP[1], bP[2] };
            double[] bB = { bP[0] + lenght / 2, bP[1], bP[2] };
            idObject.Clear();
            setDashedLine();
            if (lenght * _scale > 12)
                {
                bCAD4.bCAD.setLinePattern("Center");
                }
            else
                {
                bCAD4.bCAD.setLinePattern("Solid");
                }
            id = bCAD4.bCAD.createLine(bA, bB);
            idObject.Add(id);
            // Reuses the same arrays for the vertical line; its x is bP[0] and its y spans
            // ±lenght/2.
            bA[0] = bB[0] = bP[0];
            bA[1] = bP[1] + lenght / 2;
            bB[1] = bP[1] - lenght / 2;
            id = bCAD4.bCAD.createLine(bA, bB);
            idObject.Add(id);
            bCAD4.bCAD.setLinePattern("Solid");
            }
        /// <summary>
        /// Like the single-length overload, but each arm chooses its pattern from its own scaled
        /// length, so one arm can be drawn solid while the other uses the centre pattern.
        /// </summary>
        public void drawCrossAxes(double[] bP, double lX, double lY)
            {
            double[] bA = { bP[0] - lX / 2, bP[1], bP[2] };
            double[] bB = { bP[0] + lX / 2, bP[1], bP[2] };
            idObject.Clear();
            setSolidLine();
            
            if (lX * _scale > 12)
                {
                bCAD4.bCAD.setLinePattern("Center");
                }
            else
                {
                bCAD4.bCAD.setLinePattern("Solid");
                }
            id = bCAD4.bCAD.createLine(bA, bB);
            idObject.Add(id);

            if (lY * _scale > 12)
                {
                bCAD4.bCAD.setLinePattern("Center");
                }
            else
                {
                bCAD4.bCAD.setLinePattern("Solid");
                }
            bA[0] = bB[0] = bP[0];
            bA[1] = bP[1] + lY / 2;
            bB[1] = bP[1] - lY / 2;
            id = bCAD4.bCAD.createLine(bA, bB);
            idObject.Add(id);
            bCAD4.bCAD.setLinePattern("Solid");
            }
        /// <summary>
        /// Groups the given entities and tags the group with the name as its object kind; returns
        /// the id of the group.
        /// </summary>
        public int makeNamedGroup(List<int> v1, string name)
            {
            int id = bCAD4.bCAD.makeGroup(v1);
            bCAD4.bCAD.setObjectKind(id, name);
            return id;
            }
        /// <summary>
        /// Merges into a new list, so neither input list is changed.
        /// </summary>
        public int makeNamedGroup(List<int> v1, List<int> v2, string name)
            {
            List<int> v3 = new List<int>(v1);
            v3.AddRange(v2);
            // This overload also stores the group id in the shared id field, which the other two
            // overloads do not.
            id = bCAD4.bCAD.makeGroup(v3);
            bCAD4.bCAD.setObjectKind(id, name);
            return id;
            }
        public int makeNamedGroup(List<int> v1, List<int> v2, List<int> v3, string name)
            {
            List<int> v4 = new List<int>(v1);
            v4.AddRange(v2);
            v4.AddRange(v3);
            int id = bCAD4.bCAD.makeGroup(v4);
            bCAD4.bCAD.setObjectKind(id, name);
            return id;
            }
        }
    }

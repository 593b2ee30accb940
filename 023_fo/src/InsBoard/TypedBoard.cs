/*
 * Keeps the shared state for placing a board: two axis arrays and a transform passed in at
 * construction, requested sizes, an insert type, and a flag plus delta for each of four borders.
 * The public setters fill this state. Each subclass supplies the size, shift, insert-check and
 * insert-transform logic through the abstract members, reading the fields directly since they are
 * protected internal.
 */
using System;
using drarebex.geom;
using CyteRel.bCAD4;
using fo;
using InsBoard;

namespace InsBoard
{
    public abstract class TypedBoard : InsConst
    {
        public abstract double getSizeA();
        public abstract double getSizeB();


        /// <summary>
        /// Start at -1, and no member of this class writes them after that, so any other value is
        /// set from outside this class.
        /// </summary>
        protected internal double m_calcSizeA = -1;
        protected internal double m_calcSizeB = -1;
        protected internal bool m_changeSides;
        protected internal int m_insertType;
        protected internal int m_axesParallel;
        protected internal double[] m_axesF;
        protected internal double[] m_axesS;
        protected internal double[] m_axesF_Norm;
        protected internal double[] m_axesS_Norm;
        protected internal double m_sizeA, m_sizeB;
        protected internal CyteRel.bCAD4.Tform m_tf;
        protected internal CyteRel.bCAD4.Tform m_bcTF;

        protected internal bool m_leftBorder;
        protected internal bool m_rightBorder;
        protected internal bool m_topBorder;
        protected internal bool m_botBorder;

        protected internal double m_leftBorderDelta;
        protected internal double m_rightBorderDelta;
        protected internal double m_topBorderDelta;
        protected internal double m_botBorderDelta;

        /// <summary>
        /// Keeps the references it is given, with no copy. m_axesF_Norm, m_axesS_Norm and m_tf stay
        /// null here.
        /// </summary>
        protected internal TypedBoard(double[] axesF, double[] axesS, CyteRel.bCAD4.Tform bcTF)
        {
            m_axesF = axesF;
            m_axesS = axesS;
            m_bcTF = bcTF;
        }

        public virtual bool getChangeSides()
        {
            return m_changeSides;
        }

        /// <summary>
        /// Only 1 and 2 are accepted. The field is assigned before the check, so after the
        /// ArgumentException it still holds the rejected value.
        /// </summary>
        public virtual void setInsertType(int type)
        {
            m_insertType = type;
            if (m_insertType != 1 && m_insertType != 2)
                throw new ArgumentException();
        }

        public virtual void setSizeA(double sizeA)
        {
            m_sizeA = sizeA;
        }

        public virtual void setSizeB(double sizeB)
        {
            m_sizeB = sizeB;
        }

        /// <summary>
        /// Returns the value passed to setSizeA, not m_calcSizeA.
        /// </summary>
        public virtual double getMaxSizeA()
        {
            return m_sizeA;
        }

        public virtual double getMaxSizeB()
        {
            return m_sizeB;
        }

        protected internal abstract int canInsertBoard();

        protected internal abstract int canInsertInside();

        protected internal abstract int canInsertNear();

        protected internal abstract void getSize();

        protected internal abstract double[] getShift(CyteRel.bCAD4.Tform tf_rot);

        protected internal abstract double[] getShiftNear(CyteRel.bCAD4.Tform tf_rot);

        protected internal abstract double[] getShiftInside(CyteRel.bCAD4.Tform tf_rot);

        protected internal abstract CyteRel.bCAD4.Tform getInsertTform();

        /// <summary>
        /// The delta is stored even when exist is false, so a later reader must test the flag
        /// first.
        /// </summary>
        public virtual void setLeftBorder(bool exist, double value_Renamed)
        {
            m_leftBorder = exist;
            m_leftBorderDelta = value_Renamed;
        }

        public virtual void setRightBorder(bool exist, double value_Renamed)
        {
            m_rightBorder = exist;
            m_rightBorderDelta = value_Renamed;
        }

        public virtual void setTopBorder(bool exist, double value_Renamed)
        {
            m_topBorder = exist;
            m_topBorderDelta = value_Renamed;
        }

        public virtual void setBottomBorder(bool exist, double value_Renamed)
        {
            m_botBorder = exist;
            m_botBorderDelta = value_Renamed;
        }

        protected internal abstract double getMoveLen();
    }
} //end class TypedBoard

/*
 * Stores the settings for placing a band by a board plane and turns them into a board-local
 * transform. It adds one value, m_deltaEdge, to the fields of CommonPlacerParam. That value
 * travels as the first heritor tag inside the parent's tagged binary record. getTform combines the
 * inherited side and shift settings with the board's thickness and normal flag to build a rotation
 * plus a Z offset.
 */
using System;
using System.ComponentModel;
using fo;
using CyteRel.bCAD4;
using fo.material;
using drarebex.geom;
using drarebex.util;
using Tform = CyteRel.bCAD4.Tform;
using UInt64 = System.UInt64;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer {
    public class ByPlaneParam : CommonPlacerParam {
        private static readonly ulong[] GUID = {2162684944279291365ul, 10099900043567269249ul};
        private double m_deltaEdge;

        public ByPlaneParam() {
        }

        public ByPlaneParam(string name) : base(name) {
        }

        public ByPlaneParam(ByPlaneParam object_Renamed) {
            copyFrom(object_Renamed);
        }

        public override void copyFrom(CommonPlacerParam object_Renamed) {
            base.copyFrom(object_Renamed);
            // The cast requires the source to be a ByPlaneParam; any other CommonPlacerParam
            // throws InvalidCastException.
            m_deltaEdge = ((ByPlaneParam)object_Renamed).m_deltaEdge;
        }

        public override ListObject Copy() {
            return new ByPlaneParam(this);
        }

        protected internal override ulong[] getTypeGUID() {
            return GUID;
        }

        protected internal override void writeHeritorData(IDataStream ds) {
            SimpleData.writeSimpleData(ds, START_HERITOR_IDX, m_deltaEdge);
        }

        protected internal override bool readHeritorData(IDataStream ds, int id) {
            // Only tag 20000 belongs to this class; returning false for any other tag stops the
            // parent's read loop and makes it report failure.
            if (id == START_HERITOR_IDX) {
                m_deltaEdge = ds.ReadDouble();
                return true;
            }
            return false;
        }

        public static CommonPlacerParam readPlacerParam(IDataStream ds) {
            CommonPlacerParam placerParams = new ByPlaneParam();
            // Null means the record's GUID did not match or its tags could not be parsed; readData
            // has already moved the stream back to the start or past the record.
            if (placerParams.readData(ds)) return placerParams;
            return null;

        }

        public override bool writePlacerParam(IDataStream ds) {
            return this.writeData(ds);
        }

        public virtual double DeltaEdge {
            get { return m_deltaEdge; }
            set { m_deltaEdge = value; }
        }

        public override Tform getTform(BoardObject board) {
            Tform matr = new Tform();
            Tform add = new Tform();

            double[] X ={ 1, 0, 0 };
            double[] Y ={ 0, -1, 0 };

            double[] center = new double[3];
            double zDelta = 0;
            int shift = 1;

            // The far face is used when the start side disagrees with the board's normal flag: X
            // is reversed, the offset starts at the board thickness and shifts change sign.
            if (m_placeZStart == EnumPlaceZStart.OUT_INSIDE && board.botNorm ||
                m_placeZStart == EnumPlaceZStart.OUT_OUTSIDE && !board.botNorm)
            {
                Vectmatr.vecInvert(X);
                zDelta = board.Thickness;
                shift = -1;
            }

            // Example: thickness 18 in the reversed case with an IN shift of 2 gives 18 + 2 * -1 =
            // 16; the plain case with an OUT shift of 3 gives 0 - 3 = -3; any other shift type
            // throws.
            if (m_useShiftType == EnumShiftType.IN)
            {
                zDelta = zDelta + m_shiftInValue * shift;
            }
            else if (m_useShiftType == EnumShiftType.OUT)
            {
                zDelta = zDelta - m_shiftOutValue * shift;
            }
            else
            {
                throw new InvalidEnumArgumentException("useShiftType", this.m_useShiftType, typeof (EnumShiftType));
            }

            Tform.matrNmatr(matr.dir, center, X[0], X[1], X[2], false);
            Tform.matrNmatr(matr.inv, center, X[0], X[1], X[2], true);

            matr.tformVector(Y, Y, false);
            double angle = ContBase.ContUtil.getAbsoluteAngle(0, 0, Y[0], Y[1]);

            add.rotate(center, angle - Math.PI / 2, 0, 0);
            add.tformTform(matr, matr);
            // add is reset before the shift so the Z offset is composed alone and the rotation is
            // not applied a second time.
            add.identity();
            add.shift(0, 0, zDelta);
            add.tformTform(matr, matr);

            return matr;
        }

        public override bool OutOffset
        {
            // A negative m_deltaEdge marks an outward offset and OffsetVal gives its size, so -5
            // reads as outward by 5.
            get { return m_deltaEdge < 0; }
        }

        public override double OffsetVal
        {
            get { return Math.Abs(m_deltaEdge); }
        }
    }
}

/*
 * Serves as the base for band placer settings: it keeps the fields every placer type shares,
 * copies them, and stores them as a self-sized tagged binary record. writeData writes the type
 * GUID, a size slot, each field under a numeric tag, then the subclass fields through
 * writeHeritorData and an end marker, and finally fills in the size slot. readData checks the GUID
 * and reads tags until the end marker, handing unknown tags to readHeritorData. Once the size is
 * known, the stream is left just after the record. Subclasses supply the GUID, their own fields,
 * the transform and the offset.
 */
using System;
using fo;
using fo.material;
using drarebex.util;

using UInt64 = System.UInt64;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
    public abstract class CommonPlacerParam : ListObject
    {
        /// <summary>
        /// Parent tags run 10001 to 10015 and the end marker is -10000; subclass tags start at
        /// 20000, so the two ranges never overlap.
        /// </summary>
        private const int START_PARENT_IDX = 10000;
        protected internal const int START_HERITOR_IDX = 20000;

        protected internal int m_placeFrom = 1;
        protected internal double m_deltaSegStart;
        protected internal bool m_useQtyMode = true;
        protected internal double m_deltaSegEnd;
        protected internal bool m_useDeltaMode = true;
        protected internal int m_bndQty = 2;
        protected internal double m_bndStep = 16.0;
        /// <summary>
        /// m_bndStep is kept a whole multiple of m_step by the BndStep and Step setters; with the
        /// defaults both are 16.
        /// </summary>
        protected internal double m_step = 16.0;
        protected internal bool m_byGabarit;
        protected internal bool _onOppositeEdge;
        protected internal int m_useShiftType = 1;
        protected internal double m_shiftOutValue;
        protected internal double m_shiftInValue;
        protected internal int m_placeZStart = 1;

        public CommonPlacerParam()
        {
        }

        public CommonPlacerParam(string name) : base(name) {}

        public CommonPlacerParam(CommonPlacerParam renamed)
        {
            copyFrom(renamed);
        }

        public virtual void copyFrom(CommonPlacerParam renamed)
        {
            base.copyFrom(renamed);
            m_deltaSegStart = renamed.m_deltaSegStart;
            m_deltaSegEnd = renamed.m_deltaSegEnd;
            m_placeFrom = renamed.m_placeFrom;
            m_useQtyMode = renamed.m_useQtyMode;
            m_useDeltaMode = renamed.m_useDeltaMode;
            m_bndQty = renamed.m_bndQty;
            m_bndStep = renamed.m_bndStep;
            m_step = renamed.m_step;
            m_byGabarit = renamed.m_byGabarit;
            m_useShiftType = renamed.m_useShiftType;
            m_shiftOutValue = renamed.m_shiftOutValue;
            m_shiftInValue = renamed.m_shiftInValue;
            m_placeZStart = renamed.m_placeZStart;
            _onOppositeEdge = renamed._onOppositeEdge;
        }

        public abstract override ListObject Copy();
        
        public double DeltaSegStart
        {
            get { return m_deltaSegStart; }
            set { m_deltaSegStart = value; }
        }

        public double DeltaSegEnd
        {
            get { return m_deltaSegEnd; }
            set { m_deltaSegEnd = value; }
        }

        public int PlaceFrom
        {
            get { return m_placeFrom; }
            set { m_placeFrom = value; }
        }

        public bool UseQtyMode
        {
            get { return m_useQtyMode; }
            set { m_useQtyMode = value; }
        }

        public bool UseDeltaMode
        {
            get { return m_useDeltaMode; }
            set { m_useDeltaMode = value; }
        }

        public int BndQty
        {
            get { return m_bndQty; }
            set { m_bndQty = value; }
        }

        public double BndStep
        {
            get { return m_bndStep; }
            // The value is snapped down to a multiple of Step, never below one step: with Step 16,
            // 40 becomes 32 and 10 becomes 16.
            set {
                m_bndStep = value;
                int idx = (int)(m_bndStep/m_step);
                if (idx == 0)
                    idx = 1;
                m_bndStep = idx * m_step;
            }
        }

        public double Step
        {
            get { return m_step; }
            set {
                // Changing the step re-snaps the current BndStep: BndStep 32 with a new Step of 10
                // gives idx 3 and BndStep 30.
                m_step = value;
                int idx = (int) (m_bndStep / m_step);
                idx = (idx == 0) ? 1 : idx;
                m_bndStep = idx*m_step;
            }
        }

        public bool OppositeEdge
        {
            get { return _onOppositeEdge; }
            set { _onOppositeEdge = value; }
        }

        public bool ByGabarit
        {
            get { return m_byGabarit; }
            set { m_byGabarit = value; }
        }
        
        public int UseShiftType
        {
            get { return m_useShiftType; }
            set { m_useShiftType = value; }
        }

        public virtual double ShiftOutValue
        {
            get { return m_shiftOutValue; }
            set { m_shiftOutValue = value; }
        }

        public virtual double ShiftInValue
        {
            get { return m_shiftInValue; }
            set { m_shiftInValue = value; }
        }

        public virtual int PlaceZStart
        {
            get { return m_placeZStart; }
            set { m_placeZStart = value; }
        }

        protected internal virtual bool writeData(IDataStream ds)
        {
            // pos marks the record start; the size patched in later counts from here, so it
            // includes the GUID and the size field itself.
            long pos = ds.GetPosition();
            try
            {
                UInt64[] guids = getTypeGUID();

                ds.WriteULongs(guids);
                ds.WriteInt(-1); // <- размер данных, например (int)(posLast - posDataBegin)
                // Each field goes out as its tag and then its value; readData matches on the tag,
                // so a field absent from a record keeps its current value.
                SimpleData.writeSimpleData(ds, 10001, Name);
                SimpleData.writeSimpleData(ds, 10002, m_deltaSegStart);
                SimpleData.writeSimpleData(ds, 10003, m_deltaSegEnd);
                SimpleData.writeSimpleData(ds, 10004, m_placeFrom);
                SimpleData.writeSimpleData(ds, 10005, m_useQtyMode);
                SimpleData.writeSimpleData(ds, 10006, m_useDeltaMode);
                SimpleData.writeSimpleData(ds, 10007, m_bndQty);
                SimpleData.writeSimpleData(ds, 10008, m_bndStep);
                SimpleData.writeSimpleData(ds, 10009, m_step);
                SimpleData.writeSimpleData(ds, 10010, m_byGabarit);
                SimpleData.writeSimpleData(ds, 10011, m_useShiftType);
                SimpleData.writeSimpleData(ds, 10012, m_shiftOutValue);
                SimpleData.writeSimpleData(ds, 10013, m_shiftInValue);
                // _onOppositeEdge is written as id 10015, after m_placeZStart.
                SimpleData.writeSimpleData(ds, 10014, m_placeZStart);
                SimpleData.writeSimpleData(ds, 10015, _onOppositeEdge);
                
                // Subclass fields go after every parent tag and before the end marker that ends
                // readData's loop.
                writeHeritorData(ds);
                ds.WriteInt(-START_PARENT_IDX);  // <- необходим как признак конца записи потомка кончилось (и целостности данных)

                // Example: a record starting at 100 and ending at 260 gets size 160, written at
                // 116 just after the two 8-byte GUID values.
                long posLast = ds.GetPosition();
                ds.SetPosition(pos + 16);       // смещение до размера данных, это всегда после двух UInt64
                ds.WriteInt((int)(posLast - pos));
                ds.SetPosition(posLast);
            }
            catch (Exception e)
            {
                ds.SetPosition(pos);    // в случае неудачной записи возвращаем (обнулив) позицию в потоке
                return false;
            }
            return true;
        }

        protected internal virtual bool readData(IDataStream ds)
        {
            // -1 means the start or size has not been read yet, and the finally block then leaves
            // the stream alone.
            long posInStream = -1;
            int dataSize = -1;
            bool result = true;
            try
            {
                posInStream = ds.GetPosition(); // запоминаем позицию потока для возможности сдвига

                UInt64[] typeGuid = getTypeGUID();
                UInt64[] readGuid = ds.ReadULongs(2);

                // On a mismatch the stream returns to the record start and dataSize stays -1, so
                // the caller can try another reader at the same position.
                if (readGuid[0] != typeGuid[0] || readGuid[1] != typeGuid[1])
                {
                    ds.SetPosition((int)posInStream);
                    return false;
                }

                dataSize = ds.ReadInt();

                bool loop = true;
                int idx;
                // The loop ends on the end marker, or on a tag that is neither a parent tag nor
                // accepted by readHeritorData; then loop is false and the read reports failure.
                while (loop && (idx = ds.ReadInt()) != -START_PARENT_IDX)
                {
                    switch (idx)
                    {
                        case 10001:
                            Name = ds.ReadString();
                            break;
                        case 10002:
                            m_deltaSegStart = ds.ReadDouble();
                            break;
                        case 10003:
                            m_deltaSegEnd = ds.ReadDouble();
                            break;
                        case 10004:
                            m_placeFrom = ds.ReadInt();
                            break;
                        case 10005:
                            m_useQtyMode = ds.ReadBoolean();
                            break;
                        case 10006:
                            m_useDeltaMode = ds.ReadBoolean();
                            break;
                        case 10007:
                            m_bndQty = ds.ReadInt();
                            break;
                        case 10008:
                            // Stored steps are taken as they are, without the snapping the BndStep
                            // and Step setters apply.
                            m_bndStep = ds.ReadDouble();
                            break;
                        case 10009:
                            m_step = ds.ReadDouble();
                            break;
                        case 10010:
                            m_byGabarit = ds.ReadBoolean();
                            break;
                        case 10011:
                            m_useShiftType = ds.ReadInt();
                            break;
                        case 10012:
                            m_shiftOutValue = ds.ReadDouble();
                            break;
                        case 10013:
                            m_shiftInValue = ds.ReadDouble();
                            break;
                        case 10014:
                            m_placeZStart = ds.ReadInt();
                            break;
                        case 10015:
                            _onOppositeEdge = ds.ReadBoolean();
                            break;
                        default:
                            if (!readHeritorData(ds, idx))
                                loop = false;
                            break;
                    }
                }
                result = loop;
            }
            catch (Exception e)
            {
                result = false;
            }
            finally
            {
                // With the size known, the stream moves to start plus size, so even a failed or
                // partial parse leaves it at the next record.
                if (posInStream != -1 && dataSize != -1)
                    ds.SetPosition((int)posInStream + dataSize);
            }
            return result;
        }

        public virtual byte[] getPlacerParamBytes()
        {
            // The record is written to memory through writePlacerParam, and its bytes come back,
            // or null when writing failed.
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
            if (writePlacerParam(ms))
                return FurUtil.getBytes(ms);
            else return null;
        }

        protected internal abstract UInt64[] getTypeGUID();
        protected internal abstract void writeHeritorData(IDataStream ds);
        protected internal abstract bool readHeritorData(IDataStream ds, int id);
        public abstract bool writePlacerParam(IDataStream ds);

        public abstract CyteRel.bCAD4.Tform getTform(BoardObject board);

        /// <summary>
        /// OutOffset tells whether the offset points outward and OffsetVal gives its size;
        /// ByPlaneParam derives both from the sign of one value.
        /// </summary>
        public abstract bool OutOffset { get; }
        public abstract double OffsetVal { get; }

    }
}

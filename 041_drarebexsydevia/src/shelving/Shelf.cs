/*
 * Base class shared by the shelf kinds. It keeps neighbour and chain links, size indices and
 * option flags, turns depth and width indices into lengths and block names, and builds transforms.
 * Subclasses load their blocks in load and pass the ids to createShelfObject, which groups them
 * and tags the group with an insertion point and the bytes from the subclass's writeData.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving
{
    public abstract class Shelf
    {
        /// <summary>
        /// Depth index that getShelfDepth maps to 500.
        /// </summary>
        protected internal const int SHELF_500_DEPTH_IDX = 3;

        protected internal static readonly ulong[] VERTGUID = new ulong[]
        {
            12764012350711024492UL,
            13347527119403972922UL
        };

        protected internal static readonly ulong[] DATAGUID = new ulong[]
        {
            12549785881406752532UL,
            10354287510621953233UL
        };

        protected internal static readonly System.Guid vertguid = new System.Guid("B122E19B-38D4-4b6c-B93B-F13265F7793A");

        protected internal static readonly System.Guid dataguid = new System.Guid("AE29CBC4-7C76-4714-8FB1-D1A1ACE29CD1");

        /// <summary>
        /// Side neighbours; subclasses inspect these when deciding on extra parts, as HexagonShelf
        /// does with the left one.
        /// </summary>
        protected internal Shelf m_leftNeighbor;
        protected internal Shelf m_rightNeighbor;
        /// <summary>
        /// Links in the doubly linked shelf chain; null at either end.
        /// </summary>
        protected internal Shelf m_next;
        protected internal Shelf m_prev;
        protected internal bool m_angularly;
        protected internal bool m_addFenceL;
        protected internal bool m_addFenceR;
        protected internal bool m_addFenceF;
        protected internal bool m_addPriceHolder;
        protected internal int m_w;
        /// <summary>
        /// Depth index as read by getShelfDepth; -1 until a subclass sets it.
        /// </summary>
        protected internal int m_d;
        protected internal int m_yPos;
        /// <summary>
        /// Shelf kind codes 1 to 6, held as instance fields.
        /// </summary>
        protected internal int SHELF_SIMPLE = 1;
        protected internal int SHELF_EXT = 2;
        protected internal int SHELF_INT = 3;
        protected internal int SHELF_HEXAGON = 4;
        protected internal int SHELF_BREAD = 5;
        protected internal int SHELF_BASKET = 6;
        protected internal int m_color;
        /// <summary>
        /// -1 until setSectionNumber is called.
        /// </summary>
        protected internal int m_sectionNumber;

        protected internal Shelf()
        {
            this.m_leftNeighbor = null;
            this.m_rightNeighbor = null;
            this.m_next = null;
            this.m_prev = null;
            this.m_sectionNumber = -1;
            this.m_angularly = false;
            this.m_addFenceL = false;
            this.m_addFenceR = false;
            this.m_addFenceF = false;
            this.m_addPriceHolder = false;
            this.m_w = -1;
            this.m_d = -1;
            this.m_yPos = 0;
        }

        public abstract double getH();

        public abstract double getAboveZeroVal();

        public abstract int load(bCADEditor ctxt, int sign, Tform tf);

        protected internal abstract byte[] writeData();

        public virtual void setYPos(int pos)
        {
            this.m_yPos = pos;
        }

        public virtual int getYPos()
        {
            return this.m_yPos;
        }

        public virtual void setNext(Shelf val)
        {
            this.m_next = val;
        }

        public virtual Shelf getNext()
        {
            return this.m_next;
        }

        public virtual void setPrev(Shelf val)
        {
            this.m_prev = val;
        }

        public virtual Shelf getPrev()
        {
            return this.m_prev;
        }

        public virtual void setSectionNumber(int val)
        {
            this.m_sectionNumber = val;
        }

        /// <summary>
        /// False for the first shelf in a chain; otherwise whether the previous shelf is tilted.
        /// </summary>
        public virtual bool isPrevAngularly()
        {
            if (this.m_prev == null)
            {
                return false;
            }
            return this.m_prev.m_angularly;
        }

        protected internal virtual bool isHaveAnyFence()
        {
            return this.m_addFenceF || this.m_addFenceL || this.m_addFenceR;
        }

        /// <summary>
        /// Depth index 1..5 maps to 300, 400, 500, 600 and 750; any other index, 0 and -1 included,
        /// throws. These are the ShelvingConst.D_MOUNT values shifted by one position.
        /// </summary>
        protected internal virtual double getShelfDepth(int d)
        {
            switch (d)
            {
                case 1:
                    return 300.0;
                case 2:
                    return 400.0;
                case 3:
                    return 500.0;
                case 4:
                    return 600.0;
                case 5:
                    return 750.0;
                default:
                    throw new ApplicationException("Unknown depth index");
            }
        }

        /// <summary>
        /// Width index 0..2 gives 377.5, 487.5 or 627.5, each half of the matching ShelvingConst.W
        /// value plus 2.5, multiplied by sign; m_w 1 with sign -1 gives -487.5. An unset width (-1)
        /// throws.
        /// </summary>
        protected internal virtual double getXShiftValue(int sign)
        {
            switch (this.m_w)
            {
                case 0:
                    return 377.5 * (double)sign;
                case 1:
                    return 487.5 * (double)sign;
                case 2:
                    return 627.5 * (double)sign;
                default:
                    throw new ApplicationException("Unknown width index");
            }
        }

        /// <summary>
        /// No holder is listed for depth index 5, so that depth gets null.
        /// </summary>
        protected internal virtual string getShelfSupportBlockName()
        {
            switch (this.m_d)
            {
                case 1:
                    return "HOLDER_300";
                case 2:
                    return "HOLDER_400";
                case 3:
                    return "HOLDER_500";
                case 4:
                    return "HOLDER_600";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Depth index 5 reuses the 500 side fence block; unknown indices give null.
        /// </summary>
        protected internal virtual string getSideFenceBlockName()
        {
            switch (this.m_d)
            {
                case 1:
                    return "FENCE_SIDE_300";
                case 2:
                    return "FENCE_SIDE_400";
                case 3:
                case 5:
                    return "FENCE_SIDE_500";
                case 4:
                    return "FENCE_SIDE_600";
                default:
                    return null;
            }
        }

        /// <summary>
        /// A tilted shelf rotates 0.3490658503988659 rad (20°) about the (1,0,0) axis; otherwise a
        /// newly constructed Tform is returned.
        /// </summary>
        protected internal virtual Tform getRotateTform()
        {
            Tform tf = new Tform();
            if (this.m_angularly)
            {
                double[] vect = new double[3];
                double[] value = new double[]
                {
                1,
                0,
                0
                };
                tf.rotate(vect, value, 0.3490658503988659);
            }
            return tf;
        }

        /// <summary>
        /// Composes tf with shift, then rotate, then shiftZ into a new Tform; the steps are applied
        /// in this fixed order, and swapping them changes the result.
        /// </summary>
        protected internal virtual Tform getGeneralizedTform(Tform shift, Tform shiftZ, Tform rotate, Tform tf)
        {
            Tform tform = new Tform();
            tf.tformTform(tform, shift);
            tform.tformTform(tform, rotate);
            tform.tformTform(tform, shiftZ);
            return tform;
        }

        /// <summary>
        /// Groups the block ids and stores insTf's transformed origin as the group's single vertex
        /// under vertguid and the subclass bytes under dataguid; returns the group id.
        /// </summary>
        protected internal virtual int createShelfObject(List<int> obj, Tform insTf)
        {
            int id = bCAD.makeGroup(obj);
            double[] vert = new double[]
            {
            0,
            0,
            0
            };
            insTf.tformVector(vert, vert);
            bCAD.setObjectVertices(id, vertguid, vert);
            bCAD.setObjectData(id, dataguid, writeData());
            return id;
        }
    }
}

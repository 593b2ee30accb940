/*
 * Wraps one furniture object for the arrange tools, holding its drawing object id, its accumulated
 * matrix tf and its part code. move turns a direction and distance into a shift matrix and passes
 * it to transform, which moves the object in the drawing and, only on success, composes the same
 * matrix into tf. nextCode builds codes from auto-code settings that are loaded when the wrapper
 * is built from a part.
 */
using fo;
using AutoCode;

using drarebex.geom.g3D;
using drarebex.sys;

using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
    public class ArrangePart 
    {
        protected internal FurnitureObject m_part = null;

        protected internal Tform tf = null;

        protected internal int id = -1;
        /// <summary>
        /// Reads as -1 whenever no part is attached, and also resets the stored id. Writes are
        /// ignored without a part; otherwise they are also pushed to the part's own ObjID.
        /// </summary>
        protected internal int ObjID
        {
            get
            {
                if (m_part != null)
                    return id;
                else
                    return id = -1;
            }
            set
            {
                if (m_part != null)
                {
                    id = value;
                    m_part.ObjID = id;
                }
            }
        }

        protected internal int side = -1;

        string m_PartCode = string.Empty;
        AutoCodeParam m_autoCodeParam;

        internal ArrangePart()
        {
            side = -1;
            tf = null;
        }        

        /// <summary>
        /// m_part is assigned before ObjID so that the setter accepts the id. The auto-code
        /// settings are not carried over, so nextCode on a copy returns without changing anything.
        /// </summary>
        internal ArrangePart(ArrangePart aPart)
        {
            side = aPart.side;
            tf = aPart.tf;
            m_part = aPart.m_part;
            ObjID = aPart.ObjID;
            m_PartCode = aPart.m_PartCode;
        }

        internal ArrangePart(FurnitureObject part)
        {
            if (part != null)
            {
                this.m_part = part;
                initAutoCodeParam();

                m_PartCode = part.Code;
            }
        }
             
        /// <summary>
        /// Returns undefined when no object id is set. Otherwise it returns the failure from
        /// Direction.addDistance, or the result of transform.
        /// </summary>
        public virtual ErrorLevel move(int direction, double distance)
        {
            ErrorLevel rt = ErrorLevel.undefined;

            if (ObjID > 0)
            {
                Tform ptm = new Tform();

                double[] pt = new double[] { 0, 0, 0 };
                rt = Direction.addDistance(direction, distance, pt);
                if (rt == ErrorLevel.done)
                {
                    ptm.shift(pt[0], pt[1], pt[2]);
                    rt = transform(ptm);
                }
            }
            return rt;
        }

        public ErrorLevel transform(Tform tform)
        {
            ErrorLevel rt = ErrorLevel.undefined;
            if (this == null || ObjID < 1)
                return rt;            

            // A zero return from bCAD.transform is taken as success, and tf is composed only then,
            // so tf follows the moves that were applied.
            if (bCAD.transform(new int[] { ObjID }, null, false, tform) == 0)
            {
                this.tf.tformTform(this.tf, tform);
                rt = ErrorLevel.done;
            }
            return rt;
        }

        void initAutoCodeParam()
        {
            this.m_autoCodeParam = new AutoCodeParam();
            // Settings stored as data under object id -2 take precedence; the registry defaults
            // are read only when that data is absent.
            if (bCAD.chkObjectData(-2, StdGuids.AutoCodeParamGuid) == 1)
            {
                this.m_autoCodeParam.getParamFromStream(bCAD.getObjectData(-2, StdGuids.AutoCodeParamGuid));
                return ;
            }
            this.m_autoCodeParam.getParamsFromRegistry(ChangeCodeNameSettings.Default);
            
        }

        public virtual void nextCode()
        {
            if (m_autoCodeParam == null)
                return;

            string Prefix;
            // Only the Identical and SeparateByDetail prefix types produce a code; any other type
            // leaves the code unchanged.
            if (this.m_autoCodeParam.codePrefixType == CodePrefixTypeEnum.Identical)
                Prefix = m_autoCodeParam.prefixIdentical;
            else if (this.m_autoCodeParam.codePrefixType == CodePrefixTypeEnum.SeparateByDetail)
                Prefix = m_autoCodeParam.prefixSmpBoard;
            else
                return;

            m_PartCode = Prefix + m_autoCodeParam.getStringCodeRepresentation(m_autoCodeParam.firstIndex);
            m_part.Code = m_PartCode;

            // Example: with MaxCodeIndex 3 and firstIndex 3, the code uses index 3, then
            // firstIndex becomes 4, exceeds 3 and wraps back to 1.
            m_autoCodeParam.firstIndex++;
            if (m_autoCodeParam.MaxCodeIndex < m_autoCodeParam.firstIndex)
                m_autoCodeParam.firstIndex = 1;

        }
    }
}

/*
 * Concrete SecObject that adds a material type and a texture angle, written under tags 10 and 101
 * inside the common blob. The Material itself is saved as separate model data and tracked by its
 * own dirty flag. updateMaterial chooses a material from the type and applies it through
 * setMaterials, and toBCAD writes it only after such a change.
 */
using System;

using CyteRel.bCAD4;

using bCAD = CyteRel.bCAD4.bCAD;

namespace drarebex.sydevia.nonfood.objtypes
{
    public class SingleObject : SecObject
    {
        protected internal const string objName = "SingleObject";

        /*
         * Given angle is a layout property,
         * "texture angle" is a property of object, which represents CC-direction
         * of texture applied to the object. For objects which parts
         * don't have rotational symmetry, for objects with a mirror symmetry 
         * this property can be meaningful.
         * Угол является свойством интерфейса, угол текстуры является свойством 
         * объекта, который представляет направление CC-текстуры, 
         * применяемой к объекту. Для объектов с деталями, которые не имеют 
         * вращательной симметрии для объектов с зеркальной симметрией 
         * это свойство может иметь смысл
         */
        protected internal int m_matType;
        /// <summary>
        /// Current material, null until it is loaded by fromBCAD or chosen by updateMaterial.
        /// </summary>
        protected internal Material m_mat;
        protected internal double m_textureAng;
        /// <summary>
        /// Set only when updateMaterial changes m_mat; toBCAD writes the material only while it is
        /// set.
        /// </summary>
        private bool _requireSaveMat;
        public SingleObject()
            : base()
        {
            // Default material type 5 is one of the types that updateMaterial leaves untouched.
            m_matType = 5;
            m_textureAng = 0;
            m_mat = null;
            _requireSaveMat = false;
        }

        public virtual void setTextureAngle(double val)
        {
            m_textureAng = val;
        }

        public virtual void setMaterialType(int val)
        {
            if (!MaterialType.valid(val))
                throw new System.ComponentModel.InvalidEnumArgumentException();
            m_matType = val;
            _requireSave = true;
        }

        public override void updateMaterial(CyteRel.bCAD4.bCADEditor ctxt)
        {
            Material mat = null;
            // Types 1 and 4 map to the shared project materials, and 2, 3 and 5 keep the current
            // material. Any other value gives null, which clears the material and turns
            // setMaterials into a no-op.
            switch (m_matType)
            {
                case 1:
                    mat = ProjectObjects.m_metalMat; break;
                case 4:
                    mat = ProjectObjects.m_woodMat; break;
                case 2:
                case 3:
                case 5:
                    return;
                default:
                    break;
            }
            // When fo.FurUtil.compareObjects finds the material unchanged, both the save flag and
            // reapplying are skipped.
            if (fo.FurUtil.compareObjects(m_mat, mat))
                return;
            _requireSaveMat = true;
            m_mat = mat;
            setMaterials(ctxt);
        }
        public override void setMaterials(CyteRel.bCAD4.bCADEditor ctxt)
        {
            if (m_mat == null)
                return;
            // Applies the material using the coordinate system transform, so m_cs must be set
            // whenever a material is present.
            m_mat.apply(ctxt, m_cs.getTform(), m_id, ProjectObjects.path, m_textureAng);
        }

        public virtual Material getMaterial()
        {
            // Hands out a new Material built from the stored one, not the stored instance itself.
            if (m_mat != null)
                return new Material(m_mat);
            return null;
        }

        public virtual int getMaterialType()
        {
            return m_matType;
        }

        public override int load(CyteRel.bCAD4.bCADEditor ctxt)
        {
            return -1;
        }

        public override int loadPriorDataForFantom(CyteRel.bCAD4.bCADEditor ctxt)
        {
            return -1;
        }

        protected internal override String getObjectName()
        {
            return objName;
        }

        public override void toBCAD()
        {
            base.toBCAD();
            // Material data goes to the model only after updateMaterial has changed it since the
            // last load.
            if ((_requireSaveMat == true) && (m_mat != null))
                m_mat.toBCAD(m_id);
        }

        protected internal override bool fromBCAD(int id)
        {
            bool result = base.fromBCAD(id);
            m_mat = Material.fromBCAD(m_id);
            _requireSaveMat = false;
            return result;
        }

        protected internal override void writeSpecificData(SupportClass.MemoryStream stream)
        {
            Utils.writeInt(stream, 10, m_matType);
            Utils.writeDouble(stream, 101, m_textureAng);
        }

        protected internal override bool readSpecificData(SupportClass.File stream, int code)
        {
            // Both overloads accept the same tags; returning false lets the caller skip codes it
            // does not recognise.
            switch (code)
            {
                case 10 :
                    m_matType = stream.ReadInt();
                    return true;
                case 101 :
                    m_textureAng = stream.ReadDouble();
                    return true;
                default:
                    return false;
            }
        }

        protected internal override bool readSpecificData(SupportClass.MemoryStream stream, int code)
        {
            switch (code)
            {
                case 10:
                    m_matType = stream.ReadInt();
                    return true;
                case 101:
                    m_textureAng = stream.ReadDouble();
                    return true;
                default:
                    return false;
            }
        }
    }
}

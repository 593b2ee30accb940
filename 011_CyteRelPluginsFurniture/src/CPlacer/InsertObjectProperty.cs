/*
 * Holds the settings for one insertion: what is placed (a componentry node or a list of placer
 * objects), how it snaps and is placed, its rotation index and whether it snaps by wall. Each of
 * the three constructors fills a different subset of fields, and the fields it skips keep their
 * defaults. For example, the list form leaves the insert level and type at 0, and the
 * node-with-type form leaves SnapLevel at 0. The validating setters throw
 * InvalidEnumArgumentException on bad input.
 */
using System.ComponentModel;
using drarebex.util;
using CyteRel.Plugins.Furniture.FurBnd;

namespace CyteRel.Plugins.Furniture.CPlacer
{
    public class InsertObjectProperty
    {
        private PlacerObjectsList m_list;
        private BndTreeNode m_cmp;

        private int m_snapType;
        private int m_placeType;
        
        private int m_insertLevel;
        private int m_insertType;

        private int m_rotateIdx;

        private bool m_byWall;

        private double m_snapLevel;

        public int InsertLevel
        {
            get
            {
                return m_insertLevel;
            }
            set
            {
                // -1 is refused even if InsertLevelEnum.valid would accept it.
                if (value == -1 || !InsertLevelEnum.valid(value))
                {
                    throw new InvalidEnumArgumentException("val", value, typeof(InsertLevelEnum));
                }
                m_insertLevel = value;
            }
        }

        public int InsertType
        {
            get
            {
                return m_insertType;
            }
            set
            {
                // Choosing an insert type also overwrites the placing and snap type, bypassing the
                // PlacingType check. Type 2 gives placing 1 and snap 1, and types 0 and 1 give
                // placing 7 and snap 5. On a throw, neither of those fields nor the insert type
                // changes.
                switch (value)
                {
                    case 2:
                        m_placeType = 1;
                        m_snapType = 1;
                        break;
                    case 0:
                    case 1:
                        m_placeType = 7;
                        m_snapType = 5;
                        break;
                    default:
                        throw new InvalidEnumArgumentException("val", value, typeof(InsertTypeEnum));
                }
                m_insertType = value;
            }
        }

        public InsertObjectProperty(BndTreeNode cmp, int snapType, double snapLevel, int placeType, int rotIdx, bool byWall)
        {
            m_cmp = cmp;
            m_list = null;
            m_snapType = snapType;
            m_snapLevel = snapLevel;
            m_byWall = byWall;
            m_rotateIdx = rotIdx;
            
            // Set through the property so an invalid placing type throws; the insert level and
            // type stay 0 here.
            this.PlacingType = placeType;
        }

        public InsertObjectProperty(BndTreeNode cmp, int insertLevel, int insertType, int rotIdx, bool byWall)
        {
            m_cmp = cmp;
            m_list = null;
            m_byWall = byWall;
            m_rotateIdx = rotIdx;

            // Level is set before type, and the type setter then supplies the placing and snap
            // type, so this constructor never takes those from the caller.
            this.InsertLevel = insertLevel;
            this.InsertType = insertType;
        }

        public InsertObjectProperty(PlacerObjectsList list, int snapType, int placeType, bool byWall)
        {
            m_list = list;
            m_cmp = null;
            m_snapType = snapType;
            m_snapLevel = 0.0;
            // The direct assignment is repeated through PlacingType below, which is the step that
            // validates it.
            m_placeType = placeType;
            m_byWall = byWall;
            m_rotateIdx = 0;

            this.PlacingType = placeType;
        }

        public virtual PlacerObjectsList ObjectList
        {
            get
            {
                return m_list;
            }
        }

        public virtual BndTreeNode getComponentry()
        {
            return m_cmp;
        }

        public int SnapType
        {
            get
            {
                return m_snapType;
            }
        }
        
        public double SnapLevel
        {
            get
            {
                return m_snapLevel;
            }
        }

        public int PlacingType
        {
            get
            {
                return m_placeType;
            }
            set
            {
                if (!PlacingTypeEnum.valid(value))
                {
                    throw new InvalidEnumArgumentException("val", value, typeof(PlacingTypeEnum));
                }
                m_placeType = value;
            }
        }

        public int RotateIndex
        {
            get
            {
                return m_rotateIdx;
            }
            // No range check is made on the rotation index.
            set
            {
                m_rotateIdx = value;
            }
        }

        public bool SnapByWall
        {
            get
            {
                return m_byWall;
            }
        }
    }
}

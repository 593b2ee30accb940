/*
 * Describes one cash desk stream variant: it picks a drawing block from the cash desk type and
 * material, stores the type as a tagged field, and reports Z extents. The type defaults to N. It
 * can be changed through the validated CashDeskType setter and is restored by readSpecificData.
 * getCashDeskBlockName combines it with the inherited material into a name resolved through
 * BlocksAlias, and load inserts and groups that block. ZPlusSize and ZMinusSize depend on the type
 * and the inherited m_type.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using bCAD = CyteRel.bCAD4.bCAD;
using bCADEditor = CyteRel.bCAD4.bCADEditor;




namespace drarebex.sydevia.cashdesk
{
	public class StreamM : Stream
	{
        /// <summary>
        /// Cash desk variant as an EnumStreamMTypes code. It selects the block name and the Z
        /// sizes, and it is the only value writeSpecificData stores.
        /// </summary>
        internal int m_cashDeskType;
        //---------------------------------------------------------------------
        public StreamM():base()
        {
            m_scannerCaseEn = false;
            // The default variant is N, so a new StreamM, including one made by NewObject, uses
            // the M150N block and has a ZPlusSize of 588 while m_type is not 2.
            m_cashDeskType = EnumStreamMTypes.N;
        }
        //---------------------------------------------------------------------
        public override int ZPlusSize
        {
            get
            {
                // For E and EN the size is 516 only when m_type is 2, and 0 otherwise. Every other
                // variant gives 516 for m_type 2 and 588 otherwise.
                if (m_cashDeskType == EnumStreamMTypes.E || m_cashDeskType == EnumStreamMTypes.EN)
                {
                    if (m_type != 2)
                        return 0;
                    else
                        return 516;
                }
                else
                {
                    if (m_type != 2)
                        return 588;
                    else
                        return 516;
                }
            }
        }
        //---------------------------------------------------------------------
        public override int ZMinusSize
        {
            get
            {
                // Mirrors ZPlusSize with the m_type test inverted. For example, an E desk with
                // m_type 2 has ZPlusSize 516 and ZMinusSize 0.
                if (m_cashDeskType == EnumStreamMTypes.E || m_cashDeskType == EnumStreamMTypes.EN)
                {
                    if (m_type != 2)
                        return 516;
                    else
                        return 0;
                }
                else
                {
                    if (m_type != 2)
                        return 516;
                    else
                        return 588;
                }
            }
        }
        //---------------------------------------------------------------------
        private static readonly ulong[] GUID = new ulong[]
        {
            8028860742927729310ul,
            10031087175474908347ul
        };

        /// <summary>
        /// Built once from the two GUID halves, so Ulongs and _guid report the same identity for
        /// every StreamM.
        /// </summary>
        private static readonly System.Guid StreamMGuid = bCAD.GuidFromUlongs(GUID[0], GUID[1]);

        public override ulong[] Ulongs { get { return GUID; } }

        public override System.Guid _guid { get { return StreamMGuid; } }

        public override Stream NewObject { get { return new StreamM(); } }

        public override String BaseName { get { return "Stream M"; } }
        //---------------------------------------------------------------------
        public override void writeSpecificData(SupportClass.MemoryStream stream)
        {
            // Stored as key 10001 followed by its value, the form readSpecificData reads back, and
            // then -1 closes the block.
            Utils.writeInt(stream, 10001, m_cashDeskType);
            stream.WriteInt(-1);
        }
        //---------------------------------------------------------------------
        public override void readSpecificData(SupportClass.MemoryStream stream)
        {
            int key;
            // Reads key/value pairs until -1. Key 10001 sets the variant directly, not through the
            // CashDeskType setter, and any other key ends reading at once.
            while ((key = stream.ReadInt()) != -1)
            {
                switch (key)
                {
                    case 10001:
                        m_cashDeskType = stream.ReadInt();
                        break;
                    default:
                        return;
                }
            }
        }
        //---------------------------------------------------------------------
        public virtual int CashDeskType
        {
            set
            {
                // Codes that EnumStreamMTypes.valid refuses raise InvalidEnumArgumentException and
                // leave the current variant unchanged.
                if (!EnumStreamMTypes.valid(value))
                    throw new InvalidEnumArgumentException("type", value, typeof(EnumStreamMTypes));
                m_cashDeskType = value;
            }
        }
        //---------------------------------------------------------------------
        internal virtual String getCashDeskBlockName()
        {
            // Builds the name from variant, then material, then a fixed suffix. For example,
            // variant E with material 2 gives M150E, then M150E_F, then M150E_F_R, which is then
            // resolved through BlocksAlias. Unknown variant or material codes throw
            // InvalidEnumArgumentException.
            String blockName;
            switch (m_cashDeskType)
            {
                case EnumStreamMTypes.SIMPLE:
                    blockName = "M150";
                    break;
                case EnumStreamMTypes.E:
                    blockName = "M150E";
                    break;
                case EnumStreamMTypes.N:
                    blockName = "M150N";
                    break;
                case EnumStreamMTypes.EN:
                    blockName = "M150EN";
                    break;
                default:
                    throw new InvalidEnumArgumentException("m_cashDeskType", m_cashDeskType, typeof(EnumStreamMTypes));
            }

            switch (m_material)
            {
                case 1:
                    blockName += "_S";
                    break;
                case 2:
                    blockName += "_F";
                    break;
                default:
                    throw new InvalidEnumArgumentException("m_material", m_material, typeof(EnumMaterial));
            }

            blockName += "_R";
            return BlocksAlias.getBlocksNameFieldValue(blockName);
        }
        //---------------------------------------------------------------------
        public override int load(bCADEditor ctxt, double[] base_Renamed)
        {
            // Only a positive block key counts as loaded, and makeGroup is still called when the
            // list stays empty.
            List<int> ids = new List<int>();
            int key_Renamed = loadBlock(base_Renamed, getCashDeskBlockName());
            if (key_Renamed > 0)
                ids.Add(key_Renamed);
            return makeGroup(ctxt, base_Renamed, ids);
        }
	}
}

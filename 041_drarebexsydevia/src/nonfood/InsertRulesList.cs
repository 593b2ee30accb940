/*
 * Keeps an ordered list of insertion rules for one bCAD object and stores it in that object's data
 * under a fixed Guid. getBytes writes the list name, then tag 10 with the rule count and each
 * rule, then -1. read walks tagged blocks until it reaches -1, so unknown tags are skipped rather
 * than failing. A dirty flag, raised by adding or clearing rules, decides whether toBCAD writes
 * anything. fromBCAD returns a freshly loaded, clean list or null.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood
{
    public class InsertRulesList
    {
        public const string name = "InsertRulesList";

        private static readonly ulong[] GUID = new ulong[] { 14777750338415512559, 9918503798154655915 };
        private static readonly Guid guid = new Guid("CD151DA3-0CAA-4bef-89A5-9AA7685EF8AB");


        private bool _requireSave;

		private System.Collections.ArrayList m_list = null;

        public InsertRulesList()
        {
			m_list = new System.Collections.ArrayList();
            _requireSave = false;
        }

        public virtual byte[] getBytes()
        {
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
            Utils.writeString(ms, 0, name);
            // Tag 10 is the block that the case 10 branch of read consumes.
            Utils.writeInt(ms, 10, m_list.Count);

            System.Collections.IEnumerator it = m_list.GetEnumerator();
			while(it.MoveNext())
				((InsertRule)it.Current).write(ms);
           
			ms.WriteInt(-1);

            return Utils.getBytes(ms);
        }

        public virtual bool read(SupportClass.MemoryStream ms, CoordSystem cs)
        {
            int ret;
            while ((ret = ms.ReadInt()) != -1)
            {
                switch (ret)
                {
                    case 10:
						InsertRule irule = null;

                        int count = ms.ReadInt();
                        for (int i = 0; i < count; ++i)
                        {
                            // Any element not named InsertRule aborts the whole read with false.
                            if (!ElementReader.getElementName(ms).Equals("InsertRule"))
                            {
                                return false;
                            }
							// A rule that reads back as null is dropped, but its slot is still
							// consumed, so the loop stays in step with the stored count.
							if((irule = InsertRule.read(ms, cs)) != null)
								addRule(irule);
                        }
                        break;
                    default:
                        ElementReader.readWithSkip(ret, ms);
						break;
                }
            }
            return true;
        }

        public virtual void removeAllRules()
        {
            m_list.Clear();
            _requireSave = true;
        }

        public virtual void addRule(InsertRule val)
        {
            m_list.Add(val);
            _requireSave = true;
        }

        public virtual void updateObjectTform(Tform tf)
        {
			System.Collections.IEnumerator it = m_list.GetEnumerator();
			while(it.MoveNext())
			{
				InsertRule item = (InsertRule)it.Current;
                item.updateObjectTform(tf);
            }
        }

        public virtual void toBCAD(int id)
        {
            // The flag is not lowered after writing, so later calls write again until the list is
            // reloaded.
            if (_requireSave)
            {
                bCAD.setObjectData(id, guid, getBytes());
            }
        }

        public static InsertRulesList fromBCAD(int id)
        {
            // Returns null when the object has no data under the Guid, has no coordinate system,
            // holds a misnamed block, or fails to read.
            if (bCAD.chkObjectData(id, guid) != 1)
            {
                return null;
            }
            CoordSystem cs_old = CoordSystem.fromBCAD(id);
            if (cs_old == null)
            {
                return null;
            }
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream(bCAD.getObjectData(id, guid));
            try
            {
                if (!ElementReader.getElementName(ms).Equals(InsertRulesList.name))
                {
                    return null;
                }
                InsertRulesList res = new InsertRulesList();
                if (res.read(ms, cs_old))
                {
                    // read raised the flag through addRule; lowering it keeps an unchanged list
                    // from being written back.
                    res._requireSave = false;
                    return res;
                }
                return null;
            }
            catch (System.Exception )
            {
                return null;
            }
        }

		/// <summary>
		/// The first rule in insertion order whose type matches wins; returns null when none does.
		/// </summary>
		public virtual InsPoint getInsPoint(ulong[] type)
		{
			System.Collections.IEnumerator it = m_list.GetEnumerator();
			while(it.MoveNext())
			{
				InsertRule irule = (InsertRule)it.Current;
				if(irule.isEqualByType(type))
					return irule.getInsPoint();
			}
			return null;
		}
    }
}

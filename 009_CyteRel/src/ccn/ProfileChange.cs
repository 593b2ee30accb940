/*
 * Groups one or more profiles that share a name and code, so they can be renamed or recoded
 * together. addObject merges profiles from another group, and applyChanges writes the new name and
 * code to every profile in the group. setNewCode builds an automatic code from a prefix and a
 * running number. In auto-code mode, equality compares profiles while ignoring their codes, so
 * profiles that differ only by code count as one group.
 */
using System;
using fo;

namespace ccn
{

    public class ProfileChange : BaseChange
	{
		public ProfileChange(fo.Profile profile) :base(profile.Name, profile.Code)
		{
			m_type = FurnitureObjectType.PROFILE;
			m_img = type_img;
			m_objects.Add(profile);
		}

		public ProfileChange(fo.Profile profile, bool autoCode)
			: this(profile)
		{
			m_autoCode = autoCode;
		}


		public override void  addObject(BaseChange obj)
		{
			// Only Profile entries of the other group are taken; anything else is skipped.
			for (int iCount = obj.m_objects.Count, iObject = 0; iObject < iCount; iObject++)
			{
				if (obj.m_objects[iObject] is Profile)
				{
					m_objects.Add((Profile)obj.m_objects[iObject]);
				}
			}
		}

		public override void  applyChanges()
		{
			for (int Count = m_objects.Count, i = 0; i < Count; i++)
			{
				Profile bp = (Profile)m_objects[i];
				bp.setName(NameNew);
				bp.Code = CodeNew;
                bp.updateProfile(false);
			}
		}
		/// <summary>
		/// Returns -1 when this group is skipped. For example, with StartWithPrefix, codeBeginWith
		/// "P" and an existing code "P12", the code is left unchanged.
		/// </summary>
		public override int setNewCode(AutoCode.AutoNumParam param, int curCode)
		{
			if (!param.applyToProfiles)
				return -1;
			Profile bp = (Profile)m_objects[0];
			if (param.applyType == AutoCode.ApplyTypeEnum.StartWithPrefix && bp.Code.StartsWith(param.codeBeginWith))
				return -1;

			String strPref = String.Empty;
			if (param.codePrefixType == AutoCode.CodePrefixTypeEnum.Identical)
			{
				strPref = param.prefixIdentical;
			}
			else if (param.codePrefixType == AutoCode.CodePrefixTypeEnum.SeparateByDetail)
			{
				strPref = param.prefixProfile;
			}
			else
			{
				// Any prefix type other than Identical or SeparateByDetail throws.
				throw new ApplicationException();
			}
			CodeNew = strPref + getStringCodeRepresentation(curCode, param);
			return getNextCodeNumber(curCode, param);
		}





		protected internal static System.Drawing.Image type_img = new System.Drawing.Bitmap(CyteRel.Plugins.Furniture.foIMG.Profile_x16);

        public override bool Equals(object obj)
        {
            // Both codes are set to the same placeholder so that equals ignores them, then the old
            // codes are restored. Only the first profile of each group is compared.
            if (m_autoCode)
            {
                if (obj is ProfileChange)
                {
                    Profile p1 = (Profile)m_objects[0];
                    Profile p2 = (Profile)((ProfileChange)obj).m_objects[0];



                    String oldP1name = p1.Code;
                    String oldP2name = p2.Code;

                    p1.Code = "code";
                    p2.Code = "code";
                    bool isEqual= p1.equals(p2);
                    

                    p1.Code = oldP1name;
                    p2.Code = oldP2name;

                    return isEqual;

                }
                else 
                    return false;
            }
            else 
                return base.Equals(obj);

        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


	};

}

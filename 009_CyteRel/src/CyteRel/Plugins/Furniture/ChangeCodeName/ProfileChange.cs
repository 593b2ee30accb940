/*
 * Represents a pending rename or recode of one or more profiles. The constructor passes the first
 * profile's current name and code to the base and sets the profile type and icon. addObject merges
 * profile items from another change, and applyChanges writes NameNew and CodeNew into every
 * collected item. setNewCode builds CodeNew from auto-numbering parameters using only the first
 * item. In auto-code mode, Equals treats two changes as equal when their first profiles match in
 * everything except code.
 */
namespace CyteRel.Plugins.Furniture.ChangeCodeName {
    using AutoCode;
    using fo;
    using foIMG;
    using System;
    using System.Drawing;

    public class ProfileChange : BaseChange {
        /// <summary>
        /// Created once for the type and shared by every instance as its _img.
        /// </summary>
        protected internal static Image type_img = new Bitmap(foIMG.Profile_x16);

        public ProfileChange(ProfileItem profile)
            : base(profile._profile.Name, profile._profile.Code) {
            this._type = (int)EChangeType.PROFILE;
            this._img = type_img;
            this._objects.Add(profile);
        }

        public ProfileChange(ProfileItem profile, bool autoCode)
            : this(profile) {
            // m_autoCode switches Equals to its code-insensitive comparison.
            this.m_autoCode = autoCode;
        }

        public override void addObject(BaseChange obj) {
            int L = obj._objects.Count;
            for (int i = 0; i < L; ++i) {
                // Items of any other type in obj are skipped.
                if (obj._objects[i] is ProfileItem) {
                    this._objects.Add(obj._objects[i] as ProfileItem);
                }
            }
        }

        public override void applyChanges() {
            for (int i = 0, L = this._objects.Count; i < L; ++i) {
                ProfileItem item =
                    this._objects[i] as ProfileItem;
                item.updateProfiles(this.NameNew, this.CodeNew);
            }
        }

        public override int setNewCode(AutoNumParam param, int curCode) {
            if (!param.applyToProfiles) {
                // Returns -1 instead of a next number, meaning no code was assigned here.
                return -1;
            }
            ProfileItem item = this._objects[0] as ProfileItem;
            Profile prof = item._profile;
            if (param.applyType == ApplyTypeEnum.EApplyToSelectedItems) {
                // In selected-items mode, a profile whose code already begins with codeBeginWith
                // keeps that code.
                if (prof.Code.StartsWith(param.codeBeginWith)) {
                    return -1;
                }
            }
            string prefix = string.Empty;
            if (param.codePrefixType == CodePrefixTypeEnum.EIdentical) {
                prefix = param.prefixIdentical;
            }
            else if (param.codePrefixType == CodePrefixTypeEnum.EPrefixProfile) {
                prefix = param.prefixProfile;
            }
            else {
                // Any other prefix type is rejected.
                throw new ApplicationException();
            }
            this.CodeNew = prefix + this.getStringCodeRepresentation(curCode, param);
            return getNextCodeNumber(curCode, param);
        }

        public override bool Equals(object obj) {
            if (this.m_autoCode) {
                if (obj is ProfileChange) {
                    ProfileItem item0 = this._objects[0] as ProfileItem;
                    ProfileItem item1 = (obj as ProfileChange)._objects[0] as ProfileItem;
                    string code0 = item0._profile.Code;
                    string code1 = item1._profile.Code;
                    // Both codes are set to the same placeholder so that equals ignores them, and
                    // they are restored just below.
                    item0._profile.Code = "code";
                    item1._profile.Code = "code";
                    bool eq = item0._profile.equals(item1._profile);
                    item0._profile.Code = code0;
                    item1._profile.Code = code1;
                    return eq;
                }
                return false;
            }
            // Without auto-code, equality falls back to the base comparison.
            return base.Equals(obj);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}

/*
 * Builds the report line for one profile material. It sums in metres the length of every profile
 * that uses an equal material, and reads code, comment, producer, contour and an estimated weight
 * from either a Material or a ProfileAssortment. The constructor reads the fixed attributes once
 * through init, and addProfileMaterial merges later profiles whose material is equal by adding
 * their length and object IDs. createReportRow recomputes all seven cells, including producer,
 * contour and weight, whenever a report string or sort key is requested, and places them at the
 * column indexes given by ParamFormData.
 */
namespace CyteRel.Plugins.Furniture.FurReport {
    using System;
    using System.Collections.Generic;
    using fo;
    using drarebex.util;
    using CyteRel.Plugins.Furniture;

    public class ProfileMatItem : ReportItem
    {
        private string m_name = string.Empty;
        private string[] m_path;
        private string m_code = string.Empty;
        /// <summary>
        /// Accumulated length in metres; incoming lengths are multiplied by 0.001, so 2500 becomes
        /// 2.5.
        /// </summary>
        private double m_len;
        private string m_comment = string.Empty;
        /// <summary>
        /// Mass per metre taken from the assortment. It is 0 when there is no assortment or the
        /// source is a Material, and calcWeight then falls back to the profile's own area and
        /// density.
        /// </summary>
        private double _dencity;
        private FurObjectMat _profileMat;
        private ProfileItem _profItem;

        public ProfileMatItem(ProfileItem prof, FurObjectMat profileMat,
            double len
            ) {
            _profItem = prof;
            _reportRow = null;
            _profileMat = profileMat;
            m_len = len * 0.001;
            // The first profile's object IDs are copied so the item can be traced back to its
            // model objects.
            _objectID.AddRange(prof.ObjectsID);
            this.init();
        }

        public ProfileItem ProfItem
        {
            get { return _profItem; }
        }

        private void init()
        {
            // With no material, or a source that is neither a Material of _type 3 nor a
            // ProfileAssortment, the method returns early; m_name stays empty and m_path stays
            // null.
            if (_profileMat == null) return;
            if (_profileMat is Material)
            {
                Material materiall = (Material)_profileMat;
                if (materiall._type != 3) return;
                if (materiall.m_matProp != null)
                {
                    this.m_code = FurUtil.getString(materiall.m_matProp.code);
                    this.m_comment = FurUtil.getString(materiall.m_matProp.comments);
                }
                else
                {
                    m_code = string.Empty;
                    m_comment = string.Empty;
                }
                _dencity = 0;
            }
            else if (_profileMat is ProfileAssortment)
            {
                ProfileAssortment assort = (ProfileAssortment)_profileMat;
                if (assort.Assortment != null)
                {
                    this.m_code = FurUtil.getString(assort.Assortment.Code);
                    this.m_comment = FurUtil.getString(assort.Assortment.Comments);
                    _dencity = assort.Assortment.Density;
                }
                else
                {
                    m_code = string.Empty;
                    m_comment = string.Empty;
                    _dencity = 0;
                }
            }
            else
            {
                return;
            }

            // Reached only for the two accepted source kinds.
            m_name = FurUtil.getString(_profileMat.ToString());
            m_path = FurUtil.getStrings(_profileMat.m_path);
        }

        /// <summary>
        /// Follows the same acceptance rules as init and returns an empty string whenever no
        /// producer is found, so the report cell is never null.
        /// </summary>
        private string Produser()
        {
            if (_profileMat is Material)
            {
                Material materiall = (Material)_profileMat;
                if (materiall._type != 3) return string.Empty;
                if (materiall.m_matProp != null
                    && materiall.m_matProp.producer != null)
                {
                    return _profileMat.m_matProp.producer.Name;
                }
            }
            else if (_profileMat is ProfileAssortment)
            {
                ProfileAssortment assort = (ProfileAssortment)_profileMat;
                if (assort.Assortment != null
                    && assort.Assortment.Producer != null)
                {
                    return assort.Assortment.Producer.Name;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Prefers the assortment's material name, falls back to the section name, and returns an
        /// empty string if neither exists.
        /// </summary>
        private string ProfileContour()
        {
            Profile profile = _profItem.Item;
            ProfileAssortment assort = profile.profileAssortment;
            if (assort != null && assort.Assortment != null)
            {
                return assort.Assortment.MaterialName;
            }
            else if (profile.Section != null)
            {
                return profile.Section.Name;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns kilograms. With a positive assortment density it is density times length, so 1.2
        /// per metre over 2.5 m gives 3.0. Otherwise it multiplies area in mm2 by density in kg/m3
        /// and by metres, then scales by 0.000001 to turn mm2 into m2; 100 mm2, 7800 kg/m3 and 2.5
        /// m give 1.95 kg.
        /// </summary>
        private double calcWeight()
        {
            if (_dencity > 0.0)
            {
                return _dencity * m_len; //кг 
            }
            Profile profile = _profItem.Item;

            if (profile != null)
            {
                // в мм2
                double culcMatSquare = profile.getSquare();
                // кг/м3
                double culcMatDencity = profile.Density();
                // кг
                return culcMatSquare * culcMatDencity * m_len * 0.000001;
            }

            return 0f;

        }

        private void createReportRow(ParamFormData data)
        {
            string profProduser = Produser();
            string profileContour = ProfileContour();
            // Length is rounded to 5 decimals and weight to 2, both using the separator from
            // Round.delimeter; producer, contour and weight are recomputed on every call.
            char delim = drarebex.util.Round.delimeter();
            this._reportRow = new string[7];
            this._reportRow[data.profileMatNameIndex] = ItemsUtils.getMaterialFullName(m_name, m_path, ItemsUtils.SHOW_MAT_PATH);
            this._reportRow[data.profileMatCodeIndex] = m_code;
            this._reportRow[data.profileMatLenIndex] = drarebex.util.Round.round(m_len, 5, drarebex.util.Round.delimeter(), true);
            this._reportRow[data.profileMatProduserIndex] = profProduser;
            this._reportRow[data.profileMatCommentIndex] = m_comment;
            double pmWeight = this.calcWeight();
            this._reportRow[data.profileMatWeightIndex] = drarebex.util.Round.round(pmWeight, 2, delim, true);
            this._reportRow[data.profileMatContourIndex] = profileContour;
        }

        public virtual bool addProfileMaterial(
                    ProfileItem prof,
                    FurObjectMat mat,
                    double len)
        {
            // Merging relies on the material's Equals, not on the profile. A match adds the length
            // in metres (1.8 m plus 600 mm gives 2.4 m) and the profile's object IDs, while false
            // tells the caller to create a new item.
            if (_profileMat.Equals(mat))
            {
                m_len += len * 0.001;
                _objectID.AddRange(prof.ObjectsID);
                return true;
            }
            return false;
        }

        public override string getNameString()
        {
            return ItemsUtils.getMaterialFullName(this.m_name, this.m_path, ItemsUtils.SHOW_MAT_PATH);
        }

        public override String[] getReportString(ParamFormData saveParam)
        {
            this.createReportRow(saveParam);
            // The array is always seven long; when columns are hidden, the visible cells are
            // packed to the front and the trailing entries stay null.
            String[] resArray = new String[7];
            int index = 0;
            for (int i = 0; i < this._reportRow.Length; i++)
            {
                if (ItemsUtils.PROF_MAT_VISIBLE_COLUMNS[i])
                {
                    resArray[index++] = _reportRow[i];
                }
            }
            return resArray;
        }

        protected internal override void createSortItem(ParamFormData data)
        {
            this.createReportRow(data);
            this._sortItem = new fo.util.SortItem[this._reportRow.Length];
            this._sortItem[data.profileMatNameIndex] = new fo.util.StringItem(this._reportRow[data.profileMatNameIndex]);
            this._sortItem[data.profileMatCodeIndex] = new fo.util.StringItem(this._reportRow[data.profileMatCodeIndex]);
            // Length and weight keys are numeric, with 5 and 2 decimals, matching the rounding
            // used in the row.
            this._sortItem[data.profileMatLenIndex] = new fo.util.DoubleItem(this.m_len, 5);
            this._sortItem[data.profileMatProduserIndex] = new fo.util.StringItem(this._reportRow[data.profileMatProduserIndex]);
            this._sortItem[data.profileMatCommentIndex] = new fo.util.StringItem(this._reportRow[data.profileMatCommentIndex]);
            // The weight key is built from _dencity and m_len directly, not from calcWeight, so
            // wherever _dencity is 0 this key is 0.
            this._sortItem[data.profileMatWeightIndex] = new fo.util.DoubleItem(this._dencity * this.m_len, 2);
            this._sortItem[data.profileMatContourIndex] = new fo.util.StringItem(this._reportRow[data.profileMatContourIndex]);
        }

        protected internal override int[] getSortOrder(ParamFormData data)
        {
            // Sort priority runs through all seven columns, from name to contour.
            int[] sortOrder = new int[7];
            sortOrder[0] = data.profileMatNameIndex;
            sortOrder[1] = data.profileMatCodeIndex;
            sortOrder[2] = data.profileMatLenIndex;
            sortOrder[3] = data.profileMatProduserIndex;
            sortOrder[4] = data.profileMatCommentIndex;
            sortOrder[5] = data.profileMatWeightIndex;
            sortOrder[6] = data.profileMatContourIndex;
            return sortOrder;
        }
        public override List<int> ObjectsID
        {
            get
            {
                // The list itself is returned, so changes a caller makes to it change this item's
                // IDs.
                return _objectID;
            }
        }
    }
}

/*
 * Wraps a profile as one report row of the profile statement, merging equal profiles into a single
 * row whose count is the number of collected object ids. init reads name, code, comment, section
 * and path names, the radius indication, scaled length, materials, assortment and slant angles
 * once; createReportRow formats them into columns placed by the indexes in ParamFormData, and
 * getReportString and createSortItem rebuild that row on each call. Edits of name, code or comment
 * are kept here and written back to every merged object by updateProfiles.
 */
using System;
using drarebex;
using drarebex.util;
using drarebex.geom;
using fo;
using fo.util;
using ContBase;

namespace CyteRel.Plugins.Furniture.FurReport
{
	/// <summary>
	/// Result of isRigid: Undefined when neither the assortment nor the material's properties
	/// decide it.
	/// </summary>
	internal enum ProfileRigidType
	{
		Undefined = 0,
		Rigid,
		Flexible
	};

	public class ProfileItem : ReportItem
	{
		private string m_name = string.Empty;

		private string m_code = string.Empty;

        private string _comment = string.Empty;

		private string m_secName = string.Empty;
		
		private string[] m_secPath;
		
		private string m_pathName = string.Empty;
		
		private string[] m_pathPath;
		
		private string m_paName = string.Empty;

		private string[] m_paPath;
		
		private double _dencity;

		private double m_len;
		
		private double m_angle1;
		
		private double m_angle2;
		
		private string m_matName = string.Empty;

		private string[] m_matPath;
		
		private string m_matCoverName = string.Empty;

		private string[] m_matCoverPath;
		
		private Profile m_profile;
		
		private PathIndication m_pathInd;
		
		/// <summary>
		/// The only way to build an item; it starts with the profile's own object id, so getCount
		/// is at least 1 and updateProfiles has an id to return to. Length is stored as path length
		/// times 0.001, and the row multiplies it back by 1000.
		/// </summary>
		public static ProfileItem init( Profile profile )
		{
			ProfileItem prof = new ProfileItem(profile);
			prof.addObjectID( profile.ObjID );
			prof.m_name = FurUtil.getString(profile.Name);
			prof.m_code = FurUtil.getString(profile.Code);
			prof._comment = FurUtil.getString(profile.Comment);
			prof.setSectionParam();
			prof.setPathParam();
			prof.setIndication();
			prof.m_len = profile.getPathLen()*0.001;
			prof.setMaterialParam();
			prof.m_angle1 = profile.StartSlantAngle;
			prof.m_angle2 = profile.EndSlantAngle;
			return prof;
		}
		
		/// <summary>
		/// Clears the inherited row and id list; the row is built later by createReportRow.
		/// </summary>
		private ProfileItem( Profile profile )
		{
			this.m_profile = profile;
			_reportRow = null;
			_objectID = null;
		}
		
		/// <summary>
		/// Mass of a single profile; createReportRow multiplies it by the count.
		/// </summary>
		private double calcMass()
		{
			return ( m_profile.getMass() );
		}
		private void createReportRow( ParamFormData saveParam )
		{
			char delm = Round.delimeter();
			int cnt = getCount();
			// The row has one slot per profile column, addressed through the ParamFormData
			// indexes, so hidden columns are filled too.
			this._reportRow = new string[ItemsUtils.PROFILE_VISIBLE_COLUMNS.Length];
			_reportRow[saveParam.profNameIndex] = this.m_name;
			_reportRow[saveParam.profCodeIndex] = this.m_code;
			_reportRow[saveParam.profSectionIndex] = ItemsUtils.getMaterialFullName(m_secName,m_secPath,ItemsUtils.SHOW_PROF_PATH);
			_reportRow[saveParam.profPathIndex] = ItemsUtils.getMaterialFullName(m_pathName,m_pathPath,ItemsUtils.SHOW_PROF_PATH);
			_reportRow[saveParam.profLenIndex] = Round.round(m_len*1000.0,1,delm,true);
			_reportRow[saveParam.profCountIndex] = cnt.ToString();
			_reportRow[saveParam.profTypeIndex] = getProfileType();
			_reportRow[saveParam.profTemplateIndex] = getIndincation();
			// Slant angles are treated as radians and shown in degrees rounded to 2 digits with
			// the locale delimiter, e.g. π/4 gives 45 followed by the degree sign.
			_reportRow[saveParam.profAngIndexA] = Round.round(m_angle1*180/Math.PI,2,delm,false)+'°';
			_reportRow[saveParam.profAngIndexB] = Round.round(m_angle2*180/Math.PI,2,delm,false)+'°';
			_reportRow[saveParam.profAssortmentIndex] = ItemsUtils.getMaterialFullName(m_paName,m_paPath,ItemsUtils.SHOW_MAT_PATH);
			_reportRow[saveParam.profMaterialIndex] = ItemsUtils.getMaterialFullName(m_matName,m_matPath,ItemsUtils.SHOW_MAT_PATH);
			_reportRow[saveParam.profMatCoverIndex] = ItemsUtils.getMaterialFullName(m_matCoverName,m_matCoverPath,ItemsUtils.SHOW_MAT_PATH);
			double mass = calcMass();
			_reportRow[saveParam.profWeightIndex] = Round.round(mass*cnt,2,delm,false);
			_reportRow[saveParam.profCommentIndex] = this._comment;
		}
        private void setSectionParam()
		{
			Contour section = m_profile.getSection();
			if( section == null )
			{
				m_secName = "";
				m_secPath = null;
			}
			else
			{
				m_secName = section.Name;
				m_secPath = m_profile.getSectionTreePos();
			}
		}
		
		private void setPathParam()
		{
			m_pathPath = null;
			
			Contour path = m_profile.getPath();
			// No path gives an empty name, board mode and object mode give their fixed labels, and
			// any other mode uses the path contour's own name.
			if( path == null )
				m_pathName = string.Empty;
			
			else if( m_profile.Mode == PathMode.BOARD_MODE )
				m_pathName = ItemsUtils.BY_BOARD;
			
			else if( m_profile.Mode == PathMode.OBJECT_MODE )
				m_pathName = ItemsUtils.BY_OBJ;
			
			else m_pathName = path.Name;
			
		
			m_pathPath = m_profile.getPathTreePos();
		}
		
		private void setIndication()
		{
			// The creator is a shared static, so its contours are set for this profile immediately
			// before the indication is read from it.
			ItemsUtils.IND_CREATOR.setContours(this.m_profile.getSection(),this.m_profile.getPath());
			this.m_pathInd = ItemsUtils.IND_CREATOR.getPathIndincation();
		}
		
		private void setMaterialParam()
		{
			Material material = m_profile.ProfileMaterial;
			if ( material == null )
			{
				m_matName = string.Empty;
				m_matPath = null;
			}
			else
			{
				m_matName = FurUtil.getString(material.m_name);
				m_matPath = FurUtil.getStrings(material.m_path);
			}
			
			material = m_profile.CoverMaterial;
			if ( material == null )
			{
				m_matCoverName = string.Empty;
				m_matCoverPath = null;
			}
			else
			{
				m_matCoverName = FurUtil.getString(material.m_name);
				m_matCoverPath = FurUtil.getStrings(material.m_path);
			}
			
			// Density stays 0 when there is no assortment or its material assortment is missing;
			// it only feeds the weight sort key.
			ProfileAssortment asm = m_profile.profileAssortment;
			if ( asm == null )
			{
				m_paName = string.Empty;
				m_paPath = null;
				_dencity = 0;
			}
			else
			{
				m_paName = asm.ToString();
				m_paPath = asm.getPath();
				_dencity = 0;
				if ( asm.Assortment != null )
					_dencity = asm.Assortment.Density;
			}
		}
		
		private ProfileRigidType isRigid()
		{
			ProfileRigidType rigid = ProfileRigidType.Undefined;
			ProfileAssortment asm = m_profile.profileAssortment;
			// Without an assortment the material decides: texture_enabled true counts as flexible,
			// false as rigid; with an assortment its Flexible flag decides and the material is not
			// consulted.
			if ( asm == null )
			{
				Material material = m_profile.ProfileMaterial;
				if ( material != null && material.m_matProp != null )
				{
					rigid = material.m_matProp.texture_enabled ? ProfileRigidType.Flexible : ProfileRigidType.Rigid;
				}
			}
			else 
			{
				fo.material.Assortment mAsm = asm.Assortment;
				if ( mAsm != null )
				{
					rigid = mAsm.Flexible ? ProfileRigidType.Flexible : ProfileRigidType.Rigid;
				}
			}
			
			return rigid;
		}
		
		private string getProfileType()
		{
			string ret;
			switch (isRigid())
			{
				case ProfileRigidType.Flexible:
					ret = ItemsUtils.FLEX;
					break;
				case ProfileRigidType.Rigid:
					ret = ItemsUtils.RIGID;
					break;
				default:
					ret = ItemsUtils.NOMAT_DEF;
					break;
			}
			return ret;
		}
		
		private string getIndincation()
		{
			// RADTYPE 1, 2 and 3 pick outer radius, inner radius or by-path indication; any other
			// value throws ApplicationException, and a missing indication gives an empty cell.
			if ( m_pathInd != null )
				switch (ItemsUtils.RADTYPE)
				{
					case 1:
						return m_pathInd.getIndingcationExt(ItemsUtils.R_EXT,1,'.');
					case 2:
						return m_pathInd.getIndingcationInt(ItemsUtils.R_INT,1,'.');
					case 3:
						return m_pathInd.getIndingcationByPath(ItemsUtils.R_PATH,1,'.');
					default:
						throw new ApplicationException();
				}
			return string.Empty;
		}
		
		public virtual fo.Profile Item
		{
			get
			{
				return this.m_profile;
			}
		}
		
		public virtual void setName(string name,ParamFormData data)
		{
			this.m_name = FurUtil.getString(name);
			// Before the first row is built there is nothing to patch; afterwards the cell is
			// updated in place, as in setCode and setComment.
			if ( this._reportRow != null )
				_reportRow[data.profNameIndex] = this.m_name;
		}
		
		public virtual void setCode(string code,ParamFormData data)
		{
			this.m_code = FurUtil.getString(code);
			if ( this._reportRow != null )
				_reportRow[data.profCodeIndex] = this.m_code;
		}
		
		public virtual void setComment(string comment,ParamFormData data)
		{
			this._comment = FurUtil.getString(comment);
			if ( this._reportRow != null )
				_reportRow[data.profCommentIndex] = this._comment;
		}
		/// <summary>
		/// Writes edited name, code and comment back: the same Profile object is pointed at each
		/// merged object id in turn and saved, then reset to the first id, the one it started with.
		/// </summary>
		public virtual void updateProfiles()
		{
			m_profile.setName(this.m_name);
			m_profile.Code=this.m_code;
			m_profile.Comment=this._comment;
			for( int i = 0; i < _objectID.Count; ++i )
			{
				m_profile.ObjID = _objectID[i];
				m_profile.updateProfileData();
			}
			m_profile.ObjID = _objectID[0];
		}
		public virtual bool addObject( ProfileItem profile )
		{
			return addObject(profile.m_profile);
		}
		/// <summary>
		/// Merges when the wrapped profile equals the given one, adding its id so the count rises
		/// by one; otherwise returns false and changes nothing.
		/// </summary>
		public virtual bool addObject( fo.Profile profile )
		{
			bool equalObjects = m_profile.equals(profile);
			if ( equalObjects )
			{
				this.addObjectID( profile.ObjID );
				return true;
			}
			return false;
		}
		public virtual int getCount()
		{
			return _objectID.Count;
		}
		public override string getNameString()
		{
			return this.m_name;
		}
		public override string[] getReportString( ParamFormData saveParam )
		{
			this.createReportRow(saveParam);
			// Visible columns are packed to the front of an array of the full column count, so
			// trailing slots stay null. Example: with column 3 hidden, slot 3 gets column 4 and
			// slot 14 is null.
			string[] str = new string[ItemsUtils.PROFILE_VISIBLE_COLUMNS.Length];
			int ic = 0;
			for( int i = 0; i < _reportRow.Length; i++ )
				if ( ItemsUtils.PROFILE_VISIBLE_COLUMNS[i] )
					str[ic++] = _reportRow[i];
			return str;
		}
		protected internal override void createSortItem( ParamFormData data )
		{
			// The row is rebuilt first because the string sort keys are read from it; numeric
			// columns get typed keys instead, length at the distance tolerance and angles in
			// degrees to 1 digit.
			this.createReportRow(data);
			// получение сортировочных данных
			_sortItem = new SortItem[ItemsUtils.PROFILE_VISIBLE_COLUMNS.Length];
			int cnt = getCount();
			_sortItem[data.profNameIndex] = new StringItem(_reportRow[data.profNameIndex]);
			_sortItem[data.profCodeIndex] = new StringItem(_reportRow[data.profCodeIndex]);
			_sortItem[data.profSectionIndex] = new StringItem(_reportRow[data.profSectionIndex]);
			_sortItem[data.profPathIndex] = new StringItem(_reportRow[data.profPathIndex]);
			_sortItem[data.profLenIndex] = new DoubleItem(m_len, Tolerances.ToleranceDistanceDigit);
			_sortItem[data.profCountIndex] = new IntItem(cnt);
			_sortItem[data.profTypeIndex] = new StringItem(_reportRow[data.profTypeIndex]);
			_sortItem[data.profTemplateIndex] = new StringItem(_reportRow[data.profTemplateIndex]);
			_sortItem[data.profAngIndexA] = new DoubleItem(m_angle1*180/Math.PI,1);
			_sortItem[data.profAngIndexB] = new DoubleItem(m_angle2*180/Math.PI,1);
			_sortItem[data.profAssortmentIndex] = new StringItem(_reportRow[data.profAssortmentIndex]);
			_sortItem[data.profMaterialIndex] = new StringItem(_reportRow[data.profMaterialIndex]);
			_sortItem[data.profMatCoverIndex] = new StringItem(_reportRow[data.profMatCoverIndex]);
			// The weight key is density × stored length × count, computed apart from calcMass.
			_sortItem[data.profWeightIndex] = new DoubleItem(_dencity * m_len * cnt,2);
			_sortItem[data.profCommentIndex] = new StringItem(_reportRow[data.profCommentIndex]);
		}
		/// <summary>
		/// Fixed key priority: name, code, section, path, length, count, type, material, cover,
		/// template, both angles, assortment, weight, comment.
		/// </summary>
		protected internal override int[] getSortOrder( ParamFormData data )
		{
			// параметры ведомости для сбора материалов в группе
			int[] sortOrder = new int[ItemsUtils.PROFILE_VISIBLE_COLUMNS.Length];
			sortOrder[0] = data.profNameIndex;
			sortOrder[1] = data.profCodeIndex;
			sortOrder[2] = data.profSectionIndex;
			sortOrder[3] = data.profPathIndex;
			sortOrder[4] = data.profLenIndex;
			sortOrder[5] = data.profCountIndex;
			sortOrder[6] = data.profTypeIndex;
			sortOrder[7] = data.profMaterialIndex;
			sortOrder[8] = data.profMatCoverIndex;
			sortOrder[9] = data.profTemplateIndex;
			sortOrder[10] = data.profAngIndexA;
			sortOrder[11] = data.profAngIndexB;
			sortOrder[12] = data.profAssortmentIndex;
			sortOrder[13] = data.profWeightIndex;
			sortOrder[14] = data.profCommentIndex;
			return sortOrder;
		}
	}
}

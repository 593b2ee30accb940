/*
 * Holds type, dimension and material names, two string paths, a section contour and a price. These
 * are filled either from a fo.material.Assortment through the Assortment setter or from a stream
 * by readProfileAssortment. The writer and reader share a tagged record framed by IDX_START and
 * IDX_END. The reader restores only the fields, never the Assortment link, so an object it returns
 * reports no bank data. Equals compares names, paths and assortment length.
 */
using System;
using System.Collections.Generic;
using ContBase;
using drarebex.util;

namespace fo
{
/// <summary>
/// Description of ProfileAssortment.
/// </summary>
	public class ProfileAssortment : FurObjectMat
	{
		private const int IDX_START = 1100000;
		private const int IDX_END = -IDX_START;
		private const int IDX_SZ = IDX_START+1;
		
		private const int IDX_TN = IDX_START+2;
		private const int IDX_DT = IDX_START+3;
		private const int IDX_MN = IDX_START+4;
		private const int IDX_PT = IDX_START+5;
		private const int IDX_SPT = IDX_START+6;
		private const int IDX_SEC = IDX_START+7;
		private const int IDX_PR = IDX_START+8;
		
		private string m_typeName;
		private string m_dimentionType;
		private string _materialName;
		private string[] m_secObjTreePath;
		private Contour m_sec;
		private fo.material.Assortment m_assortment;
		public List<int> _objID;
		
		public ProfileAssortment()
		{
			m_typeName = "DEF";
			m_dimentionType = "DEF";
			_materialName = "DEF";
			m_path = null;
			m_secObjTreePath = null;
			m_sec = null;
			m_price = 0.0;
			m_assortment = null;
			_objID = new List<int>();
		}
		
		public ProfileAssortment(fo.material.Assortment assortment, string[] path)
		{
			m_path = FurUtil.getStrings(path);
			Assortment = assortment;
			this.priceSum = 0.0;
			this.countSum = 0.0;
			_objID = new List<int>();
		}
		
		public ProfileAssortment(ProfileAssortment pa):base()
		{
			copyFrom(pa);
			// copyFrom does not touch _objID, so the list is created here when it is still null.
			if(_objID == null)
			{
				_objID = new List<int>();
			}
		}
		
		public override bool HaveBankData
		{
			get
			{
				return m_assortment != null;
			}
		}
		
		public override int MeassureUnit
		{
			get
			{
				// Reading this without an Assortment, as on any object built by
				// readProfileAssortment, throws.
				if(m_assortment == null)
					throw new SystemException("Assortment fields equals to null");
				return m_assortment.Measure;
			}
		}
		
		public virtual string TypeName
		{
			get
			{
			    return m_typeName;
			}
		}
		public virtual string DimentionType
		{
			get
			{
			    return m_dimentionType;
			}
		}
		public virtual string MaterialName
		{
			get
			{
			    return _materialName;
			}
		}
		public virtual string[] getPath()
		{
			return FurUtil.getStrings(m_path);
		}
		public virtual string[] getSecObjTreePath()
		{
			return FurUtil.getStrings(m_secObjTreePath);
		}
		public virtual Contour SectionContour
		{
			get
			{
				return m_sec;
			}
			
			set
			{
				m_sec = value;
			}
		}
		public virtual double Price
		{
			get
			{
				return m_price;
			}
		}
		
		public virtual fo.material.Assortment Assortment
		{
			get
			{
				return m_assortment;
			}
			
			set
			{
				// value must not be null, since its members are read at once. A null SectionPath
				// keeps the previous m_secObjTreePath rather than clearing it.
				m_assortment = value;
				m_typeName = m_assortment.TypeName;
				m_dimentionType = m_assortment.DimentionType;
				_materialName = m_assortment.MaterialName;
				if(m_assortment.SectionPath != null)
				{
					m_secObjTreePath = m_assortment.SectionPath;
				}
				m_sec = m_assortment.SectionContour;
				m_price = m_assortment.Price;
			}
		}
		
		public virtual void writePropfileAssortment(IDataStream ds)
		{
			SupportClass.MemoryStream tempStr = new SupportClass.MemoryStream();
			// The size is first written as zero to reserve its slot. Once the whole buffer is
			// known, including both markers, it is rewritten at position 4, just past the 4-byte
			// start marker.
			long tempSz = 0;
			tempStr.WriteInt(IDX_START);
			SimpleData.writeSimpleData(tempStr, IDX_SZ, tempSz);
			
			SimpleData.writeSimpleData(tempStr, IDX_TN, m_typeName);
			SimpleData.writeSimpleData(tempStr, IDX_DT, m_dimentionType);
			SimpleData.writeSimpleData(tempStr, IDX_MN, _materialName);
			SimpleData.writeSimpleData(tempStr, IDX_PT, m_path);
			SimpleData.writeSimpleData(tempStr, IDX_SPT, m_secObjTreePath);
			// The section is written only when present; otherwise the reader leaves m_sec null
			// because no IDX_SEC tag appears.
			if(m_sec != null)
			{
				tempStr.WriteInt(IDX_SEC);
				m_sec.writeContour((IDataStream)tempStr);
			}
			SimpleData.writeSimpleData(tempStr, IDX_PR, m_price);
			
			tempStr.WriteInt(IDX_END);
			tempSz = tempStr.Length;
			tempStr.Position = 4;
			SimpleData.writeSimpleData(tempStr, IDX_SZ, tempSz);
			tempStr.Position = 0;
			ds.WriteBytes(tempStr.ReadBytes((int)tempStr.Length));
		}
		
		public static ProfileAssortment readProfileAssortment(IDataStream ms)
		{
			// A stream that does not start with IDX_START is rewound and null is returned, so
			// callers can probe for this record.
			long pos = ms.GetPosition();
			if(ms.ReadInt() != IDX_START)
			{
				ms.SetPosition(pos);
				return null;
			}
			int idx;
			long sz = 0;
			ProfileAssortment pa = new ProfileAssortment();
			while((idx=ms.ReadInt()) != IDX_END)
			{
				switch(idx)
				{
					// The writer puts the size tag right after the start marker, so sz is known
					// before any other field is read.
					case IDX_SZ:
						sz = ms.ReadLong();
						break;
					case IDX_TN:
						pa.m_typeName = ms.ReadString();
						break;
					case IDX_DT:
						pa.m_dimentionType = ms.ReadString();
						break;
					case IDX_MN:
						pa._materialName = ms.ReadString();
						break;
					case IDX_PT:
						// A count of zero or less leaves the path null, as the default constructor
						// set it.
						int sSz = ms.ReadInt();
						if(sSz > 0)
						{
							pa.m_path = new string[sSz];
							for(int i=0; i<sSz; i++)
							{
								pa.m_path[i] = ms.ReadString();
							}
						}
						break;
					case IDX_SPT:
						sSz = ms.ReadInt();
						if(sSz > 0)
						{
							pa.m_secObjTreePath = new string[sSz];
							for(int i=0; i<sSz; i++)
							{
								pa.m_secObjTreePath[i] = ms.ReadString();
							}
						}
						break;
					case IDX_SEC:
						pa.m_sec = Contour.readContour(ms);
						// On an unreadable section or an unknown tag, the result becomes null and
						// the stream jumps to pos + sz - 4, where the end marker sits. For
						// example, a 100-byte record at pos 40 jumps to 136, and the loop's next
						// ReadInt ends the record.
						if(pa.m_sec == null)
						{
							pa = null;
							ms.SetPosition(pos+sz-4);//zato sto je odmah pre procitan IDX_END
						}
						break;
					case IDX_PR:
						pa.m_price = ms.ReadDouble();
						break;
					default:
						pa = null;
						ms.SetPosition(pos+sz-4);//zato sto je odmah pre procitan IDX_END
						break;
				}
			}
			return pa;
		}
		
		public override bool Equals(object obj)
		{
			if(obj is ProfileAssortment)
			{
				ProfileAssortment tempPA = (ProfileAssortment)obj;
				if(!FurUtil.compareObjects(m_typeName, tempPA.m_typeName)) return false;
				if(!FurUtil.compareObjects(m_dimentionType, tempPA.m_dimentionType)) return false;
				if(!FurUtil.compareObjects(_materialName, tempPA._materialName)) return false;
				if(!FurUtil.compareStringArray(m_path, tempPA.m_path)) return false;
				if(!FurUtil.compareStringArray(m_secObjTreePath, tempPA.m_secObjTreePath)) return false;
				// Assortment lengths are compared only when both sides have one. Price, section
				// and _objID never affect equality.
				if((Assortment != null) && (tempPA.Assortment != null))
				{
					if(Assortment.Len != tempPA.Assortment.Len)
						return false;
				}
				return true;
			}
			else
			{
				return false;
			}
		}
		
		public virtual void copyFrom(ProfileAssortment pa)
		{
			m_typeName = FurUtil.getString(pa.m_typeName);
			m_dimentionType = FurUtil.getString(pa.m_dimentionType);
			_materialName = FurUtil.getString(pa._materialName);
			m_path = FurUtil.getStrings(pa.m_path);
			m_secObjTreePath = FurUtil.getStrings(pa.m_secObjTreePath);
			// The section contour and assortment are shared by reference with pa, not duplicated.
			m_sec = pa.m_sec;
			m_price = pa.m_price;
			m_assortment = pa.m_assortment;
		}
		
		public override string ToString()
		{
		    return fo.material.Assortment.getListObjectName(m_typeName, m_dimentionType, _materialName);
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}

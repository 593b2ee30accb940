/*
 * Turns a material, a profile assortment, a bank assortment, a material property or an operation
 * into one set of fields and writes them as child elements of a MATERIAL or OPERATION tag. Each
 * constructor fills what its source has and leaves the rest at the field defaults. writeBody uses
 * sentinel values to decide what to omit: a negative or NaN thickness drops THICKNESS, a negative
 * overrun drops OVERRUN, and an empty code drops CODE. Name, isotropic, comment, supplier and unit
 * are always written.
 */
using static SupportClass;
using fo;
using fo.material;
using drarebex.geom;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class MaterialXML : ElementXML
	{
		public const string DefaultTag = "MATERIAL";

		public const string TAG_OPERATION = "OPERATION";

		public string name = string.Empty;

		public string code = string.Empty;

		public PathItemListXML path = null;

		public double thickness;

		public bool _isotropic = true;

		public string comment = string.Empty;

		public string producer = string.Empty;

		public PriceXML price = null;

		/// <summary>
		/// Default unit, used when the source does not supply one, such as a material without
		/// properties.
		/// </summary>
		public int mesureunit = 2;

		/// <summary>
		/// Default overrun factor; negative values suppress the OVERRUN element.
		/// </summary>
		public double overrun = 1.0;

		/// <summary>
		/// The material must be a FurObjectMat. Without material properties, code, comment and
		/// producer stay empty, price stays null, and unit and overrun keep their defaults of 2 and
		/// 1.0.
		/// </summary>
		public MaterialXML(Material mat)
		{
			this.path = new PathItemListXML(((FurObjectMat)mat).m_path);
			this.path.ElementName = "PATH";
			this.name = string.Copy(mat.m_name);
			if (((FurObjectMat)mat).m_matProp != null)
			{
				this.code = string.Copy(((FurObjectMat)mat).m_matProp.code);
				this.comment = string.Copy(((FurObjectMat)mat).m_matProp.comments);
				this.producer = string.Copy(((FurObjectMat)mat).m_matProp.producer.Name);
				this.price = new PriceXML(((FurObjectMat)mat).m_price, ((FurObjectMat)mat).m_matProp.currency);
				this.mesureunit = ((FurObjectMat)mat).MeassureUnit;
				this.overrun = ((FurObjectMat)mat).m_matProp.overdraft_koef;
				// A material whose texture is enabled is written as not isotropic.
				this._isotropic = (!((FurObjectMat)mat).m_matProp.texture_enabled);
			}
			this.thickness = mat.m_thickness;
		}

		/// <summary>
		/// Profiles get a NaN thickness, which fails the thickness &gt;= 0 test, so THICKNESS is
		/// left out for them. Without bank data the unit is set to 1 instead of the default 2.
		/// </summary>
		public MaterialXML(ProfileAssortment pa)
		{
			this.path = new PathItemListXML(((FurObjectMat)pa).m_path);
			this.path.ElementName = "PATH";
			this.name = pa.ToString();
			if (((FurObjectMat)pa).HaveBankData)
			{
				this.code = string.Copy(pa.Assortment.Code);
				this.comment = string.Copy(pa.Assortment.Comments);
				this.producer = string.Copy(pa.Assortment.Producer.Name);
				this.price = new PriceXML(pa.Assortment.Price, pa.Assortment.Currency);
				this.mesureunit = ((FurObjectMat)pa).MeassureUnit;
				this.overrun = pa.Assortment.OverdraftKoef;
			}
			else
			{
				this.mesureunit = 1;
			}
			this.thickness = double.NaN;
		}

		protected internal MaterialXML(Assortment val, string[] path)
		{
			this.name = val.Name;
			this.code = val.Code;
			this.comment = val.Comments;
			this.producer = val.Producer.Name;
			this.path = new PathItemListXML(path);
			this.thickness = double.NaN;
			this.price = new PriceXML(val.Price, val.Currency);
			this.mesureunit = val.Measure;
			this.overrun = val.OverdraftKoef;
		}

		protected internal MaterialXML(MaterialProp val, string[] path)
		{
			this.name = val.Name;
			this.code = val.code;
			this.comment = val.comments;
			this._isotropic = (!val.texture_enabled);
			this.path = new PathItemListXML(path);
			this.thickness = val._t;
			this.producer = val.producer.Name;
			this.price = new PriceXML(val.price, val.currency);
			this.mesureunit = val.measure;
			this.overrun = val.overdraft_koef;
		}

		/// <summary>
		/// Operations carry no path or producer and have thickness and overrun set to -1, so PATH,
		/// THICKNESS and OVERRUN are left out and the element is named OPERATION.
		/// </summary>
		protected internal MaterialXML(OperationProp val)
		{
			this.name = val.Name;
			this.code = val.code;
			this.comment = val.comments;
			this.path = null;
			this.thickness = (-1.0);
			this.producer = null;
			this.price = new PriceXML(val.price, val.currency);
			this.mesureunit = val.measure;
			this.overrun = (-1.0);
			this.ElementName = "OPERATION";
		}

		public override void writeBody(string indent, DataStream stream)
		{
			base.writeElement(indent, stream, "NAME", this.name);
			if (!string.IsNullOrEmpty(this.code))
			{
				base.writeElement(indent, stream, "CODE", this.code);
			}
			if (this.path != null)
			{
				this.path.writeElement(indent, stream);
			}
			// The comparison is false for NaN as well as for negatives, so both sentinels suppress
			// the element.
			if (this.thickness >= 0.0)
			{
				base.writeElement(indent, stream, "THICKNESS", this.thickness);
			}
			base.writeElement(indent, stream, "isotropic", this._isotropic);
			base.writeElement(indent, stream, "COMMENT", this.comment);
			base.writeElement(indent, stream, "SUPPLIER", this.producer);
			if (this.price != null)
			{
				this.price.writeElement(indent, stream);
			}
			base.writeElement(indent, stream, "MESUREUNIT", this.mesureunit);
			if (this.overrun >= 0.0)
			{
				base.writeElement(indent, stream, "OVERRUN", this.overrun);
			}
		}
	}
}

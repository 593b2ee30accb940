/*
 * Exports the accounting data of one material-tree entry. create checks the node's data for one of
 * two kinds, an assortment or a sheet MaterialProp, and calls the private constructor for that
 * kind. Each constructor copies supplier, unit, currency, price and the other fields, filling
 * fields that do not apply to its kind with NaN, empty strings, false or null. m_assortment
 * records which constructor ran, and writeBody uses it to pick the extra fields. The common fields
 * are always written. FACE, BACK and EDGE appear only when they are non-empty.
 */
using System;
using fo.material;


namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class MaterialAccountingXML : MaterialXML {

    private String code1C = String.Empty;
    public String supplier = String.Empty;
    public String mesUnit = String.Empty;
    public String currency = String.Empty;
    public String comment = String.Empty;
    public double price;
    public double overrun;
    public double maxLen;
    public double maxWidth;
    public String face = String.Empty;
    public String back = String.Empty;
    public String edge = String.Empty;
    public double density;
    public Boolean allowTexture;
    public Boolean bendByPlace;
    public PathItemListXML secPath;
    public String secName = String.Empty;

    private Boolean m_assortment;

    /// <summary>
    /// Returns null when the node holds neither an Assortment nor a MaterialProp, so callers have
    /// to check for null.
    /// </summary>
    public static MaterialAccountingXML create(MatTreeNode treeNode) {
      MaterialAccountingXML mc = null;
      ListObject laObj = treeNode.Data;
      if (laObj is Assortment) {
        mc = new MaterialAccountingXML((Assortment)laObj, MaterialUtil.getMaterialObjPath(treeNode));
      }
      else if (laObj is MaterialProp) { 
        mc = new MaterialAccountingXML((MaterialProp)laObj, MaterialUtil.getMaterialObjPath(treeNode));
      }
      return mc;
    }

    /// <summary>
    /// An assortment has no width, so maxWidth is NaN and is written that way. face may end up null
    /// when there is no visual property; writeBody's IsNullOrEmpty check drops it.
    /// </summary>
    private MaterialAccountingXML(Assortment val, String[] path)
      : base(val, path) {
      m_assortment = true;
      this.supplier = val.Producer.Name;
      this.mesUnit = MeasureUnits.getMeasureUnitsText(val.Measure);
      this.currency = val.Currency.Name;
      this.price = val.Price;
      this.comment = val.Comments;
      this.overrun = val.OverdraftKoef;
      this.maxLen = val.Len;
      this.maxWidth = Double.NaN;
      this.density = val.Density;
      this.allowTexture = false;
      this.face = (val.visualProp==null)?null:val.visualProp.Name;
      this.back = String.Empty;
      this.edge = String.Empty;
      this.bendByPlace = val.Flexible;
      // secPath is always built here, which is what lets writeBody call it without a null check on
      // the assortment branch.
      this.secPath = new PathItemListXML(val.SectionPath);
      this.secPath.ElementName = "SECPATH";
      this.secName = val.SectionContour.Name;
    }


    /// <summary>
    /// For sheet materials the two size fields come from _a and _b. secPath stays null, which is
    /// safe only because writeBody reads it on the assortment branch alone.
    /// </summary>
    private MaterialAccountingXML(MaterialProp val, String[] path)
       : base(val, path) {
      m_assortment = false;
      this.supplier = val.producer.Name;
      this.mesUnit = MeasureUnits.getMeasureUnitsText(val.measure);
      this.currency = val.currency.Name;
      this.price = val.price;
      this.comment = val.comments;
      this.overrun = val.overdraft_koef;
      this.maxLen = val._a;
      this.maxWidth = val._b;
      this.density = val.density;
      this.allowTexture = val.texture_enabled;
      this.face = (val.face == null) ? String.Empty : val.face.Name;
      this.back = (val.back == null) ? String.Empty : val.back.Name;
      this.edge = (val.edge == null) ? String.Empty : val.edge.Name;
      this.bendByPlace = false;
      this.secPath = null;
      this.secName = String.Empty;
    }

    public override void writeElement(string indent, SupportClass.DataStream stream) {
      string tag = String.IsNullOrEmpty(m_xmlName) ? "MATERIALACCOUNTING" : m_xmlName;
      this.writeBeginTag(indent, tag, stream, true);
      this.writeBody(indent, stream);
      this.writeEndTag(indent, tag, stream, true);
    }

    public override void writeBody(string indent, SupportClass.DataStream stream) {
      string eIndent = indent + INDENTSTR;
      // The base body receives the outer indent, while the fields added here use eIndent.
      base.writeBody(indent, stream);
      this.writeElement(eIndent, stream, "SUPPLIER", this.supplier);
      this.writeElement(eIndent, stream, "MESUNIT", this.mesUnit);
      this.writeElement(eIndent, stream, "CURRENCY", this.currency);
      this.writeElement(eIndent, stream, "PRICE", this.price);
      this.writeElement(eIndent, stream, "COMMENT", this.comment);
      this.writeElement(eIndent, stream, "OVERRUN", this.overrun);
      this.writeElement(eIndent, stream, "MAXLEN", this.maxLen);
      this.writeElement(eIndent, stream, "MAXWIDTH", this.maxWidth);
      this.writeElement(eIndent, stream, "DENSITY", this.density);
      if (!String.IsNullOrEmpty(face)) {
        this.writeElement(eIndent, stream, "FACE", this.face);
      }
      if (!String.IsNullOrEmpty(back)) {
        this.writeElement(eIndent, stream, "BACK", this.back);
      }
      if (!String.IsNullOrEmpty(edge)) {
        this.writeElement(eIndent, stream, "EDGE", this.edge);
      }
      // m_assortment picks the variant; an assortment writes BENDBYPLACE, SECPATH and SECNAME, a
      // sheet material writes ALLOWTEXTURE.
      if (m_assortment) {
        this.writeElement(eIndent, stream, "BENDBYPLACE", this.bendByPlace);
        this.secPath.writeElement(eIndent, stream);
        this.writeElement(eIndent, stream, "SECNAME", this.secName);
      }
      else {
        this.writeElement(eIndent, stream, "ALLOWTEXTURE", this.allowTexture);
      }
      // CODE1C is written for both kinds. It is never assigned beyond its initial empty value.
      this.writeElement(eIndent, stream, "CODE1C", this.code1C);
    }
  }
}

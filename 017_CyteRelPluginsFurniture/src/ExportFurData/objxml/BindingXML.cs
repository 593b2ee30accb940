namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
 using System;
 using System.Collections.Generic;
 using static SupportClass;
 
 /// <summary>
 /// Represents binding entity (FurnituureBinding) for xml export
 /// </summary>
 public class BindingXML:CommentedObjectXML
 {
  #region static methods
  /// <summary>
  /// Bolt bindings produce null, so callers must skip a null result.
  /// </summary>
  public static BindingXML create(fo.StepCilinder sc, int idx, int qty)
  {
   fo.CommonBinding cB = sc.getCommonBinding(null);
   if((cB.type & fo.BindingType.BOLT) > 0)
    return null;
   else
    return new BindingAxisSymXML(cB, idx, qty);
  }

  public static BindingXML create(fo.FasteningAngle fa, int idx, int qty)
  {
   fo.CommonBinding bnd = fa.getCommonBinding(null);
   return new BindingFAngleXML(bnd, idx);
  }

  /// <summary>
  /// Create binding-descendant instance by Commonbinding instance
  /// </summary>
  /// <param name="cb">binding</param>
  /// <param name="idx">xml object index</param>
  /// <param name="qty">quantity</param>
  /// <returns>new instance</returns>
  public static BindingXML create(fo.CommonBinding cb, int idx, int qty)
  {
   // Angle and buckle checks come before the null cases, so a type that has both an angle bit and,
   // say, a hinge bit still gets an angle object.
   if((cb.type & fo.BindingType.FASTENINGANGLE) > 0||(cb.type & fo.BindingType.BUCKLE) > 0)
    return new BindingFAngleXML(cb, idx);

   // Hinges, rails and bolts are not exported as bindings and return null.
   if((cb.type & fo.BindingType.HINGE) > 0||(cb.type & fo.BindingType.RAIL) > 0||(cb.type & fo.BindingType.BOLT) > 0)
    return null;

   return new BindingAxisSymXML(cb, idx, qty);
 
  }
  /// <summary>
  /// Create binding-child instance by UserBinding
  /// </summary>
  public static BindingXML create(fo.bnd.UserBinding ub, int idx)
  {
   // The ComponentryType flag alone selects which subclass is built.
   if(ub.ComponentryType)
    return new BindingCompanentryXML(ub, idx);
   else
    return new BindingArbitraryXML(ub, idx);
  }

  #endregion
  public const string DefaultTag = "BINDING";
  #region public members
  public int index;
  /// <summary>
  /// producer of binding
  /// </summary>
  public string producer=string.Empty;
  public int mesureunit;
  public double overrun;
  public PriceXML price;
  public AdditioningListXML AdditioningOperations;
  #endregion
  #region ctor
  /// <summary>
  /// consider that Name property value will be initiated outside this ctor...
  /// QTY property if needed must be initiated after this ctor call
  /// </summary>
  /// <param name="cb"></param>
  /// <param name="idx"></param>
  protected internal BindingXML(fo.CommonBinding cb, int idx):base(cb.creator)
  {
   this.index = idx;
   this.producer = cb.produser;
   
   // Measure unit is always 4 whatever the binding is.
   this.mesureunit = 4;  //MesureUnit_T.ST
   // Overrun and price are set only for bindings found in the bank; otherwise overrun is 0 and
   // price is null, so no price element is written.
   if(cb.existInBank)
   {
    this.overrun = cb.extra;
    this.price = new PriceXML(cb.price, cb.currency);
   }
   else
   {
    this.overrun = 0.0;
    this.price = null;
   }
   int count = cb.OperationCount;
   if(count > 0)
   {
    // The operations are copied into an array sized by OperationCount; this relies on
    // getOperations holding that many items.
    fo.material.AccOperationProp[] op = new fo.material.AccOperationProp[count];
    cb.getOperations().CopyTo(op);
    this.AdditioningOperations = new AdditioningListXML(op);
    this.AdditioningOperations.ElementName = "ADDITIONINGOPERATIONS";
   }
   else
    this.AdditioningOperations = null;
  }
  #endregion
  #region implements ObjectXML abstract methods
  /// <summary>
  /// Element order is fixed here; price is placed between supplier and measure unit, and optional
  /// parts are left out when null.
  /// </summary>
  public override void writeBody(string indent, DataStream stream)
  {
   //1st inherited group
   writeElement(indent, stream, "NAME", name);
   writeElement(indent, stream, "CODE", code);
   
   //2nd inherited group
   writeElement(indent, stream, "INDEX", index);
   writeElement(indent, stream, "COMMENT", this.Comment);
   //3rd inherited
   writeElement(indent, stream, "COUNT", qty);//qty property must be initiated outside this class...
   // 1st member
   writeElement(indent, stream, "SUPPLIER", this.producer);
   if(price != null)
    price.writeElement(indent, stream);
   writeElement(indent, stream, "MESUREUNIT", this.mesureunit);
   writeElement(indent, stream, "OVERRUN", this.overrun);
   if(AdditioningOperations != null)
    this.AdditioningOperations.writeElement(indent, stream);
  }
  #endregion
 }
}

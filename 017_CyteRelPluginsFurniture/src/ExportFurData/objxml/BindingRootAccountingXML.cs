/*
 * Builds and writes the accounting summary of all bindings. create fills eight lists from the
 * simple-binding arrays of one SimpleBnd.Binding, and two more from user-binding trees, one
 * arbitrary and one componentry, which it walks depth-first. An input with nothing in it leaves
 * its field null. writeBody then writes each non-null list under its own fixed element name and in
 * a fixed order, so empty categories do not appear in the output.
 */
using System;
using System.Collections.Generic;
using fo;
using fo.bnd;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class BindingRootAccountingXML:ElementXML {
    /// <summary>
    /// A null field in any of these lists means that category had no bindings and is left out when
    /// writing.
    /// </summary>
    public BindingListAccountingXML cork;
    public BindingListAccountingXML cSunkScrew;
    public BindingListAccountingXML cylScrew;
    public BindingListAccountingXML woodScrew;
    public BindingListAccountingXML dowel;
    public BindingListAccountingXML sHoldA;
    public BindingListAccountingXML fAngleA;
    public BindingListAccountingXML fAngleB;
    public BindingListAccountingXML arbitrary;
    public BindingListAccountingXML componentry;
    

    /// <summary>
    /// smpBnd, aTree and cTree must all be non-null. The arrays are read as fields, and the trees
    /// are dereferenced by iterateTreeNode.
    /// </summary>
    public static BindingRootAccountingXML create(SimpleBnd.Binding smpBnd,
                                                  BindingTreeNode aTree, 
                                                  BindingTreeNode cTree) {
      BindingRootAccountingXML broa = new BindingRootAccountingXML();
      broa.cork = broa.createCommonBindingList(smpBnd.cork);
      broa.cSunkScrew = broa.createCommonBindingList(smpBnd.cSunkScrew);
      broa.cylScrew = broa.createCommonBindingList(smpBnd.cylScrew);
      broa.woodScrew = broa.createCommonBindingList(smpBnd.woodScrew);
      broa.dowel = broa.createCommonBindingList(smpBnd.dowel);
      broa.sHoldA = broa.createCommonBindingList(smpBnd.sHoldA);
      broa.fAngleA = broa.createCommonBindingList(smpBnd.fAngleA);
      broa.fAngleB = broa.createCommonBindingList(smpBnd.fAngleB);
      broa.arbitrary = broa.getUserBindingList(aTree);
      broa.componentry = broa.getUserBindingList(cTree);
      return broa;
    }

    /// <summary>
    /// Being private, this constructor forces every instance to be built through create.
    /// </summary>
    private BindingRootAccountingXML() {
    }

    /// <summary>
    /// A null or zero-length array gives null rather than an empty list, so no empty QTY 0 element
    /// is written for it.
    /// </summary>
    private BindingListAccountingXML createCommonBindingList(CommonBinding[] bnd) {
      BindingListAccountingXML blxml = null;
      if ((bnd == null) || (bnd.Length == 0)) {
        return blxml;
      }
      BindingAccountingXML[] bxml = new BindingAccountingXML[bnd.Length];
      for (int i = 0; i < bxml.Length; i++) {
        bxml[i] = new BindingAccountingXML(bnd[i]);
      }
      blxml = new BindingListAccountingXML(bxml);
      return blxml;
    }

    private BindingListAccountingXML getUserBindingList(BindingTreeNode root) {
      List<UserBindingAccountingXML> lxml = new List<UserBindingAccountingXML>();
      iterateTreeNode(root, lxml);
      if (lxml.Count==0) {
        return null;
      }
      // The UserBindingAccountingXML array is passed where BindingAccountingXML[] is expected,
      // which relies on array covariance with the base class.
      UserBindingAccountingXML[] bxml = lxml.ToArray();
      BindingListAccountingXML blxml = new BindingListAccountingXML(bxml);
      return blxml;
    }

    /// <summary>
    /// Depth-first, in sibling order. Folders are recursed into at their position, so leaves come
    /// out in tree order. The root node itself is never added, only its descendants.
    /// </summary>
    private void iterateTreeNode(BindingTreeNode root, List<UserBindingAccountingXML> list) {
      BindingTreeNode btn = root.FirstNode;
      while (btn!=null) {
        if (btn.isFolder) {
          iterateTreeNode(btn, list);
        }
        else {
          // Each leaf carries its folder path from BindingUtil, so bindings with the same name in
          // different folders stay apart.
          UserBindingAccountingXML ubx = 
            new UserBindingAccountingXML(btn.Data, BindingUtil.getBindingObjPath(btn));
          list.Add(ubx);
        }
        btn = btn.NextNode;
      }
    }

    public override void writeElement(string indent, SupportClass.DataStream stream) {
      this.writeBeginTag(indent, "BINDINGROOTACCOUNTING", stream, true);
      this.writeBody(indent, stream);
      this.writeEndTag(indent, "BINDINGROOTACCOUNTING", stream, true);
    }

    /// <summary>
    /// Each list's element name is set just before it is written, which overwrites any name set
    /// earlier on that list object.
    /// </summary>
    public override void writeBody(string indent, SupportClass.DataStream stream) {
      String eIndent = indent + INDENTSTR;
      if (this.cork!=null) {
        this.cork.ElementName = "CORK";
        this.cork.writeElement(eIndent, stream);
      }
      if (this.cSunkScrew!=null) {
        this.cSunkScrew.ElementName = "CSUNKSCREW";
        this.cSunkScrew.writeElement(eIndent, stream);
      }
      if (this.cylScrew!=null) {
        this.cylScrew.ElementName = "CYLSCREW";
        this.cylScrew.writeElement(eIndent, stream);
      }
      if (this.woodScrew!=null) {
        this.woodScrew.ElementName = "WOODSCREW";
        this.woodScrew.writeElement(eIndent, stream);
      }
      if (this.dowel!=null) {
        this.dowel.ElementName = "DOWEL";
        this.dowel.writeElement(eIndent, stream);
      }
      if (this.sHoldA!=null) {
        this.sHoldA.ElementName = "SHOLDA";
        this.sHoldA.writeElement(eIndent, stream);
      }
      if (this.fAngleA!=null) {
        this.fAngleA.ElementName = "FANGLEA";
        this.fAngleA.writeElement(eIndent, stream);
      }
      if (this.fAngleB!=null) {
        this.fAngleB.ElementName = "FANGLEB";
        this.fAngleB.writeElement(eIndent, stream);
      }
      if (this.arbitrary!=null) {
        this.arbitrary.ElementName = "ARBITRARY";
        this.arbitrary.writeElement(eIndent, stream);
      }
      if (this.componentry!=null) {
        this.componentry.ElementName = "COMPONENTRY";
        this.componentry.writeElement(eIndent, stream);
      }
    }
  }
}

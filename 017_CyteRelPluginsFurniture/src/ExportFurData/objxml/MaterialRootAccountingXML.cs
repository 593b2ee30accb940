/*
 * Collects the accounting entries of a material tree's leaf nodes into a fixed array through
 * create, the only way to build one since the constructor is private, and writes them after a QTY
 * count. A null root gives an empty list with QTY 0.
 */
using System;
using System.Collections.Generic;
using fo.material;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  /// <summary>
  /// The materials of the bank's material tree for the accounting XML, each one MATERIALACCOUNTING in tree
  /// order (as BindingRootAccountingXML lists the bindings).
  /// </summary>
  public class MaterialRootAccountingXML:ElementXML {
    public int qty;
    public MaterialAccountingXML[] materials;

    public static MaterialRootAccountingXML create(MatTreeNode root) {
      List<MaterialAccountingXML> list = new List<MaterialAccountingXML>();
      if (root != null) {
        iterateTreeNode(root, list);
      }
      return new MaterialRootAccountingXML(list.ToArray());
    }

    /// <summary>
    /// qty is taken from the array's length here, so the writeBody loop up to qty stays inside
    /// materials.
    /// </summary>
    private MaterialRootAccountingXML(MaterialAccountingXML[] m) {
      this.qty = m.Length;
      this.materials = m;
    }

    /// <summary>
    /// Depth first; nodes holding no material (folders) give none.
    /// </summary>
    private static void iterateTreeNode(MatTreeNode root, List<MaterialAccountingXML> list) {
      // A node with children is only descended into and is never passed to
      // MaterialAccountingXML.create itself. For example, root holding folder A (leaves a1, a2)
      // and then leaf b gives a1, a2, b.
      for (MatTreeNode n = root.FirstNode; n != null; n = n.NextNode) {
        if (n.FirstNode != null) {
          iterateTreeNode(n, list);
        } else {
          MaterialAccountingXML m = MaterialAccountingXML.create(n);
          if (m != null) {
            list.Add(m);
          }
        }
      }
    }

    public override void writeElement(string indent, SupportClass.DataStream stream) {
      this.writeBeginTag(indent, "MATERIALROOTACCOUNTING", stream, true);
      this.writeBody(indent, stream);
      this.writeEndTag(indent, "MATERIALROOTACCOUNTING", stream, true);
    }

    public override void writeBody(string indent, SupportClass.DataStream stream) {
      String eIndent = indent + INDENTSTR;
      this.writeElement(eIndent, stream, "QTY", this.qty);
      for (int i = 0; i < this.qty; i++) {
        this.materials[i].writeElement(eIndent, stream);
      }
    }
  }
}

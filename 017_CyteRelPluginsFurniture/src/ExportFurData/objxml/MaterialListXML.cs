/*
 * Builds MATERIALLIST elements from two kinds of source lists and writes them as a QTY count
 * followed by each entry. getMaterialList keeps only the items that are operation properties and
 * writes them as OPERATION elements. getAccessoryMaterialList takes the material behind each
 * accessory item. Both factories return null, rather than an empty list, when the source has no
 * items or nothing passes their filter.
 */
using static SupportClass;
using System;

using drarebex.util;
using drarebex.geom;
using fo;
using fo.material;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class MaterialListXML : ElementXML
    {
        public const String DefaultTag = "MATERIALLIST";

        public int qty = 0;
        public MaterialXML[] materails = null;

        public MaterialListXML() { }

        /// <summary>
        /// A null or empty list leaves the array null; qty is 0 in both cases, matching the array.
        /// </summary>
        public MaterialListXML(System.Collections.Generic.List<MaterialXML> mat) {
            materails = (mat == null || mat.Count == 0) ? null : mat.ToArray();
            qty = (mat == null) ? 0 : mat.Count;
        }
        public static MaterialListXML getMaterialList(ListMat mList)
        {
            MaterialListXML res = null;

            // ItemsCount is checked before reading List, so an empty source never allocates the
            // result list.
            if (mList.ItemsCount > 0)
            {
                System.Collections.Generic.List<ListObject> lst = mList.List;

                System.Collections.Generic.List<MaterialXML> ls = new System.Collections.Generic.List<MaterialXML>(lst.Count);

                for(int i = 0; i<lst.Count; i++)
                {
                    // Items that are not OperationProp are skipped; for example, three items of
                    // which one is an OperationProp give a list with qty 1.
                    OperationProp op = lst[i] as OperationProp;

                    if (op != null)
                    {
                        MaterialXML newMat = new MaterialXML(op);
                        ls.Add(newMat);
                        
                    }
                }

                if (ls.Count > 0)
                {
                    res = new MaterialListXML(ls);
                }
            }

           return res;
        }
        public static MaterialListXML getAccessoryMaterialList(ItemsMaterialsList mList)
        {
            MaterialListXML res = null;

            if (mList.ItemsCount > 0)
            {
                System.Collections.Generic.List<ItemsMaterial> lst = mList.List;

                System.Collections.Generic.List<MaterialXML> ls = new System.Collections.Generic.List<MaterialXML>(lst.Count);

                for (int i = 0; i < lst.Count; i++)
                {
                    // Items with no material behind them are skipped.
                    Material op = lst[i]._material;
                    
			        if (op != null)
                    {
                        // Setting thickness to -1 makes MaterialXML leave out THICKNESS, since it
                        // only writes non-negative values; the shared Material object gets its
                        // original thickness back afterwards.
                        var savedThickness = op.m_thickness;
                        op.m_thickness = -1;

                        MaterialXML newMat;
                        try
                        {
                            newMat = new MaterialXML(op);
                        }
                        finally
                        {
                            op.m_thickness = savedThickness;
                        }
                        ls.Add(newMat);

                    }
                }

                if (ls.Count > 0)
                {
                    res = new MaterialListXML(ls);
                }
            }

            return res;
        }

        public override void writeBody(String indent, DataStream stream)
        {
            // QTY and every entry are written at the indent passed in, without adding a level.
            base.writeElement(indent, stream, "QTY", qty);
            for (int i = 0; i < materails.Length; i++)
            {
                materails[i].writeElement(indent, stream);
            }
        }
    }
}

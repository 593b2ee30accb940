/*
 * Holds sixteen column switches and sixteen position indexes, each copied from
 * ExportDataSettings.Default when an instance is created. Nothing in this class writes them back
 * to the settings.
 */
using CyteRel.Plugins.Furniture.ExportData;

namespace CyteRel.Plugins.Furniture.saw_export
{
    /// <summary>
    /// The columns of the CSV cut list: shown or not, and the position of each in a row. Read from the
    /// part's settings; the column dialog (ParamForm) moves and checks them. Written from its callers.
    /// </summary>
    public class ParamFormData
    {
        /// <summary>
        /// Each field is a bool or an int, so its value is copied at construction. Later changes to
        /// ExportDataSettings.Default do not reach an instance already built, and edits to the
        /// fields do not reach the settings.
        /// </summary>
        public bool korpName = ExportDataSettings.Default.KorpName;
        public bool korpCode = ExportDataSettings.Default.KorpCode;
        public bool korpDimA = ExportDataSettings.Default.KorpDimA;
        public bool korpDimB = ExportDataSettings.Default.KorpDimB;
        public bool korpDimCoreA = ExportDataSettings.Default.KorpDimCoreA;
        public bool korpDimCoreB = ExportDataSettings.Default.KorpDimCoreB;
        public bool korpCount = ExportDataSettings.Default.KorpCount;
        public bool korpDimT = ExportDataSettings.Default.KorpDimT;
        public bool korpSquare = ExportDataSettings.Default.KorpSquare;
        public bool korpEdgeLeft = ExportDataSettings.Default.KorpEdgeLeft;
        public bool korpEdgeRight = ExportDataSettings.Default.KorpEdgeRight;
        public bool korpEdgeTop = ExportDataSettings.Default.KorpEdgeTop;
        public bool korpEdgeBottom = ExportDataSettings.Default.KorpEdgeBottom;
        public bool korpComment = ExportDataSettings.Default.KorpComment;
        public bool korpMaterial = ExportDataSettings.Default.KorpMaterial;
        public bool korpTexture = ExportDataSettings.Default.KorpTexture;
        /// <summary>
        /// Each index pairs with the flag of the same column above, such as korpName with
        /// korpNameIndex and korpDimA with korpDimIndexA. The class itself does not check that the
        /// sixteen indexes are distinct or within the column count.
        /// </summary>
        public int korpNameIndex = ExportDataSettings.Default.KorpNameIndex;
        public int korpCodeIndex = ExportDataSettings.Default.KorpCodeIndex;
        public int korpDimIndexA = ExportDataSettings.Default.KorpDimIndexA;
        public int korpDimIndexB = ExportDataSettings.Default.KorpDimIndexB;
        public int korpDimCoreIndexA = ExportDataSettings.Default.KorpDimCoreIndexA;
        public int korpDimCoreIndexB = ExportDataSettings.Default.KorpDimCoreIndexB;
        public int korpCountIndex = ExportDataSettings.Default.KorpCountIndex;
        public int korpDimTIndex = ExportDataSettings.Default.KorpDimTIndex;
        public int korpSquareIndex = ExportDataSettings.Default.KorpSquareIndex;
        public int korpEdgeLeftIndex = ExportDataSettings.Default.KorpEdgeLeftIndex;
        public int korpEdgeRightIndex = ExportDataSettings.Default.KorpEdgeRightIndex;
        public int korpEdgeTopIndex = ExportDataSettings.Default.KorpEdgeTopIndex;
        public int korpEdgeBottomIndex = ExportDataSettings.Default.KorpEdgeBottomIndex;
        public int korpCommentIndex = ExportDataSettings.Default.KorpCommentIndex;
        public int korpMaterialIndex = ExportDataSettings.Default.KorpMaterialIndex;
        /// <summary>
        /// The last pair, korpTexture and korpTextureIndex, follows the same pattern. A new column
        /// needs both a flag field and an index field, each read from its own entry in
        /// ExportDataSettings.
        /// </summary>
        public int korpTextureIndex = ExportDataSettings.Default.KorpTextureIndex;
    }
}

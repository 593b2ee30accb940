/*
 * Fixed column-name lists for report tables, one static array per kind: boards, sheet materials,
 * edge materials, profiles, profile materials and two four-column count lists. The order in each
 * array is its column order. readonly stops only reassignment of the fields; any code that reaches
 * them can still change the elements.
 */
namespace CyteRel.Plugins.Furniture.FurReport
{
    public class Column_DBF_Name
    {
        /// <summary>
        /// Fifteen names in the same order as the fixed columns of CustomerBoard.getColumnNames:
        /// title, code, finished and core sizes, thickness, square, edges, three materials,
        /// texture, count and price; the per-material edge columns have no entry here.
        /// </summary>
        public static readonly string[] BOARDHEADER={"TITLE",
                                                     "CODE",
                                                     "A",
                                                     "B",
                                                     "ACORE",
                                                     "BCORE",
                                                     "T",
                                                     "SQUARE",
                                                     "EDGES",
                                                     "CORE",
                                                     "FACE",                                                     
                                                     "BACK",
                                                     "TEXTURE",
                                                     "COUNT",
                                                     "PRICE"};

        /// <summary>
        /// Six columns for sheet materials, ending with price.
        /// </summary>
        public static readonly string[] MATHEADER = { "MAT",
                                                      "CODE",
                                                      "THICK",
                                                      "EXP",
                                                      "COMM",
                                                      "PRICE"};

        /// <summary>
        /// Six columns for edge materials, including width, length and thickness.
        /// </summary>
        public static readonly string[] EDGEMATHEADER={"MAT",
                                                       "CODE",
                                                       "WIDTH",
                                                       "LENGTH",
                                                       "THICK",
                                                       "COMM"};

        /// <summary>
        /// Thirteen columns for profile items, from title and section through the angles, material
        /// and count.
        /// </summary>
        public static readonly string[] PROFILEHEADER = {"TITLE",
                                                         "CODE",
                                                         "SECTION",
                                                         "PATH",
                                                         "LENGTH",
                                                         "TYPE",
                                                         "PATTERN",
                                                         "ANG1",
                                                         "ANG2",
                                                         "PROFT",
                                                         "MATERIAL",
                                                         "MATCOVER",
                                                         "COUNT"};

        /// <summary>
        /// Four columns for profile materials.
        /// </summary>
        public static readonly string[] PROFMATHEADER = {"MAT",
                                                         "CODE",
                                                         "LENGTH",
                                                         "COMM"};

        /// <summary>
        /// BNDHEADER and ACCHEADER hold the same four names but are separate arrays.
        /// </summary>
        public static readonly string[] BNDHEADER = {"TITLE",
                                                     "CODE",
                                                     "COUNT",
                                                     "COMM"};

        public static readonly string[] ACCHEADER = {"TITLE",
                                                     "CODE",
                                                     "COUNT",
                                                     "COMM"};

    }
}

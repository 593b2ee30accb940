using Microsoft.Office.Interop.Word;

namespace wordexp
{
    /// <summary>
    /// The WordUtils members its callers use that the other part of the class lacks.
    /// </summary>
    public partial class WordUtils
    {
        /// <summary>
        /// Adds each named value as a document variable; entries without a name are skipped.
        /// </summary>
        public static void addVariables(Variables variables, WordVar[] var)
        {
            for (int i = 0; i < var.Length; i++)
            {
                if (var[i] == null || string.IsNullOrEmpty(var[i].Name))
                    continue;
                object value = var[i].Value ?? string.Empty;
                variables.Add(var[i].Name, ref value);
            }
        }

        public static void setCellString(Cell cell, string text, bool bold, WdParagraphAlignment alignH)
        {
            setCellString(cell, text, bold, alignH, WdCellVerticalAlignment.wdCellAlignVerticalBottom);
        }
    }
}

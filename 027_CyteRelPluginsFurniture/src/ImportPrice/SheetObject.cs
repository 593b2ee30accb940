/*
 * Holds a worksheet's name and the start of its used range; in the sheet list box it shows the
 * name through ToString.
 */
using System;
using _Office;

namespace CyteRel.Plugins.Furniture.ImportPrice {
	public class SheetObject {
	    private string name;
        private int startRow;
        private int addColumn;

	    public SheetObject(Worksheet sheet) {
			name = sheet.Name;
            Range ur = sheet.UsedRange;
            startRow = ur.Row;
            // Number of columns before the used range; a range starting in column 3 gives 2.
            addColumn = ur.Column - 1;
		}

        #region Свойства
        public virtual int StartRow {
            get { return startRow; }
        }
        public virtual int AddColumn {
            get { return addColumn; }
        }
        #endregion

        /// <summary>
        /// Looks the sheet up again by name in the supplied collection.
        /// </summary>
        public virtual Range getUsedRange(Worksheets sheets) {
            return sheets.getWorksheet(name).UsedRange;
        }
        public override string ToString() {
			return name;
		}
	}
}

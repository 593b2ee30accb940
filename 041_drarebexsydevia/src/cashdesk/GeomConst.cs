/*
 * Integer geometry constants for the cash desk parts. They cover base X and Z sizes of front
 * panels, scanners, storage, tables and conveyors, the X and Z offsets used to place them, shelf
 * widths, and separate values for dual layouts.
 */
namespace drarebex.sydevia.cashdesk
{
	public class GeomConst
	{
		/// <summary>
		/// These are const fields, so their values are compiled into every caller; changing one
		/// means rebuilding each assembly that reads it, not only this one.
		/// </summary>
		public const int FRONT_PANEL_X_SIZE = 845;
		/// <summary>
		/// A second front panel width beside FRONT_PANEL_X_SIZE: 960 against 845.
		/// </summary>
		public const int FRONT_PANEL_960_X_SIZE = 960;
        public const int SCANNER_560_X_SIZE = 560;
		public const int SCANNER_300_X_SIZE = 300;
		public const int SCANNER_Z_MOVE = 70;
		public const int COVERPLATE_X_MOVE = 41;
        public const int COVERPLATE_X_DELTA = 25;
        public const int TBL_CNV_X_MOVE = 72;
        public const int TBL_CNV_X_C_MOVE = 20;
        public const int TBL_CNV_Z_MOVE = 60;
        public const int TBL_CNV_Z_C_MOVE = 20;
        public const int STORAGE_X_MOVE = 78;
        public const int STORAGE_X_C_MOVE = 15;
        public const int STORAGE_Z_MOVE = 62;
        public const int STORAGE_Z_C_MOVE = 15;
        public const int STORAGE_Z_MOVE_VAL = 583;
        public const int STORAGE_SUP_Z_MOVE = 76;
		public const int SHELF_Z_MOVE = 26;
        public const int STORAGE_X_BASE_SIZE = 100;
        public const int STORAGE_Z_BASE_SIZE = 492;
        public const int TABLE_X_BASE_SIZE = 770;
        public const int TABLE_Z_BASE_SIZE = 492;
        public const int CONVEYER_X_BASE_SIZE = 1000;
        public const int CONVEYER_DUAL_X_BASE_SIZE = 660;
        public const int CONVEYER_Z_BASE_SIZE = 492;
        public const int SCANNER_TBL_CNV_DELTA = 40;
        public const int EXTRA_SUPPORT_DELTA = 250;
		public const int MAX_Z_MOVE_VAL = 100;
        public const int DUAL_Z_DELTA = 496;
        public const int DUAL_Z_ROT = 245;
        public const int DUAL_SUPPORT_X_SIZE = 440;
        public const int STORAGE_SEP_X_MOVE = 35;
        public const int CONVEYER_HEIGHT = 5;
        public const int TABLE_Y_POS = 844;
        
		public const int TBL_CNV_WIDTH = 486;
		
		public const int NARROW_SHELF_WIDTH = 500;
		public const int WIDE_SHELF_WIDTH = 1100;
		public const int SHELFS_WIDTH_DELTA = 17;

        /// <summary>
        /// These are plain numbers here; how they are combined is decided by the code that reads
        /// them.
        /// </summary>
        public const int SIZE_Z_MINUS_CD = 588;
		public const int SIZE_Z_PLUS_CD = 516;
		public const int SIZE_Z_PLUS_CD_MAX = 616;
		public const int CASHIER_SPACE = 740;
		public const int TABLE_SUPPORT_DELTA = 65;
		public const int SCANNER_SUP_DELTA = 245;

		public const int DUAL_ZERO_END_STORAGE = 1345;
	}
}

/*
 * Integer codes for the drawing standard, sheet sizes A5 to A0, orientation, page kind and
 * alignment, together with the label strings for the sheet sizes.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.format {
	public class FormatType {
	    public const int GOST_TYPE = 0;
        public const int ISO_TYPE = 1;

	    public const int A5 = 1;
	    public const int A4 = 2;
	    public const int A3 = 3;
	    public const int A2 = 4;
	    public const int A1 = 5;
	    public const int A0 = 6;
	
	    public const int HORIZ = 2;
	    public const int VERT = 1;
	
	    public const int FIRST_PAGE_DRAWING = 1;
	    public const int SECOND_PAGE_DRAWING = 2;
	    public const int FIRST_PAGE_TEXT = 3;
	    public const int SECOND_PAGE_TEXT = 4;
	    public const int FIRST_PAGE_SPECIFICATION = 5;
	    public const int SECOND_PAGE_SPECIFICATION = 6;

		public static String NO_STR = "БЧ";
		public static String A5_STR = "A5";
		public static String A4_STR = "A4";
		public static String A3_STR = "A3";
		public static String A2_STR = "A2";
		public static String A1_STR = "A1";
		public static String A0_STR = "A0";

	    public const int LEFT_ALIGN = 1;
	    public const int CENTER_ALIGN = 2;
	    public const int RIGHT_ALIGN = 3;
	    
	    /// <summary>
	    /// Codes 1 to 6 map to A5 through A0, and any other value, such as 0, returns NO_STR. The
	    /// labels are static fields that are not readonly, so the result follows any reassignment
	    /// of them.
	    /// </summary>
	    public static String getFormatName (int format){
			switch (format){
				case A5: return A5_STR;
				case A4: return A4_STR;
				case A3: return A3_STR;
				case A2: return A2_STR;
				case A1: return A1_STR;
				case A0: return A0_STR;
			}
			return NO_STR;
		}
	}

}

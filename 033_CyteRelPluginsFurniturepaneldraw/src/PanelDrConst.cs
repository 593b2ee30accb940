/*
 * Holds the plugin's drawing settings as public static fields, shared by all code in the process,
 * along with groups of integer constants used as codes and bit flags. The settings start from the
 * defaults in their initializers. fromRegistry overwrites them from a registry subkey found
 * through reg.getSubMebKey, and toRegistry writes them back under the names in the private STR_
 * fields. getFormatData copies the page format and title block settings into a new FormatData.
 * setStrokesLen recomputes the dashed and center line scales from the stroke lengths; neither
 * registry method calls it, so it has to run after those lengths change.
 */
using System;

using Microsoft.Win32;

using drarebex.sys;
using drarebex.geom;
using drarebex.format;

using fo.Edges;

namespace CyteRel.Plugins.Furniture.paneldrawing {
	public class PanelDrConst {
		/// <summary>
		/// Edge flags are distinct powers of two, so several can be combined with | in one int and
		/// tested with &amp;; for example, bottom plus left is 1 | 2 = 3, and 3 &amp; EDGE_TOP is
		/// 0.
		/// </summary>
		public const int EDGE_BOTTOM =  1;
		public const int EDGE_LEFT   =  2;
		public const int EDGE_TOP    =  4;
		public const int EDGE_RIGHT  =  8;
		/// <summary>
		/// The four corner edge flags continue the sequence from 16 to 128, so each of the eight
		/// edge positions owns one bit of the low byte.
		/// </summary>
		public const int EDGE_LB     = 16;
		public const int EDGE_LT     = 32;
		public const int EDGE_RT     = 64;
		public const int EDGE_RB     = 128;
		/// <summary>
		/// The counting flags from 256 up sit above the low byte, so they never share a bit with
		/// the eight position flags.
		/// </summary>
		public const int EDGE_HOLE   = 256;	// для подсчета количества песчатых пазов
        public const int EDGE_ROUND  = 512; // для подсчета количества скругленных ребер
		public const int EDGE_FB     = 1024; // для подсчета количества радиусных фрезерований
		public const int EDGE_FM     = 2048; // для подсчета количества серий фрезерований

		/// <summary>
		/// Cone hole options are also single bits from 1 to 32, so enabling, deleting, the diameter
		/// choices and the shaped option can be set together in one value.
		/// </summary>
		public const int CONE_HOLE_ENABLE   =  1;
		public const int CONE_HOLE_DELETE   =  2;
		public const int CONE_HOLE_MAX_DIAM =  4;
		public const int CONE_HOLE_MID_DIAM =  8;
		public const int CONE_HOLE_MIN_DIAM = 16;
		public const int CONE_HOLE_SHAPED   = 32;

		// углы
		public const int LEFT_BOTTOM  = 1;
		/// <summary>
		/// Corner codes are the single bits 1, 2, 4 and 8, going counterclockwise from left bottom;
		/// CORNER below holds one of them and defaults to LEFT_BOTTOM.
		/// </summary>
		public const int RIGHT_BOTTOM = 2;
		public const int RIGHT_TOP    = 4;
		public const int LEFT_TOP     = 8;
		// стороны плоской безрамочной фасадки
		public const int PLANE_NEAR = 1;
		/// <summary>
		/// Near and far use separate bits, so both sides together give 3.
		/// </summary>
		public const int PLANE_FAR  = 2;

		/// <summary>
		/// Unlike the flag groups, these layer codes are not all single bits: LAYER_NAME_SINGLE is
		/// 5, which is 4 | 1, so a mask test such as value &amp; LAYER_NAME is also true for it and
		/// only an exact comparison tells the codes apart.
		/// </summary>
		public const int LAYER_NAME        = 1;
		public const int LAYER_CODE        = 2;
		public const int LAYER_NAME_CODE   = 4;
		public const int LAYER_NAME_SINGLE = 5;

		/// <summary>
		/// Direction options are single bits from 1 to 32, so several can be combined in one value
		/// and tested with &amp;.
		/// </summary>
		public const int DIR_A_B       =  1;
		public const int DIR_TEXTURE   =  2;
		public const int DIR_BIGER_FIRST = 4;
		public const int DIR_FORMAT_A  =  8;
		public const int DIR_FORMAT_BIGER = 16;
		public const int DIR_FORMAT_TEXTURE = 32;

		/// <summary>
		/// Static state shared by every user of the class in the process: ROOTEDGE starts as null
		/// and STR_CUR_ID starts at 1.
		/// </summary>
		protected internal static RootEdge ROOTEDGE = null;
		protected internal static int STR_CUR_ID = 1;
		
		/// <summary>
		/// These are registry value names for the settings below. Stored values are found only by
		/// these exact strings, spelling included, so editing a literal makes fromRegistry look
		/// under a different name than earlier saves used.
		/// </summary>
		private static readonly String STR_MINIMAL_HOLE_LEN    = "MinimalHoleLen";
		private static readonly String STR_FORMAT_DRAW         = "FormatDraw";
		private static readonly String STR_FORMAT_GOST         = "FormatGost";
		private static readonly String STR_FORMAT_SIZE         = "FormatSize";
		private static readonly String STR_FORMAT_ORIENTATION  = "FormatOrientation";
		private static readonly String STR_FORMAT_MAGRIN_L     = "FormatMagrinLeft";
		private static readonly String STR_FORMAT_MAGRIN_R     = "FormatMagrinRight";
		private static readonly String STR_FORMAT_MAGRIN_T     = "FormatMagrinTop";
		private static readonly String STR_FORMAT_MAGRIN_B     = "FormatMagrinBottom";
		private static readonly String STR_DEVELOP             = "Develop";
		private static readonly String STR_CHECK               = "Check";
		private static readonly String STR_T_CONTROL           = "TControl";
		private static readonly String STR_N_CONTROL           = "NControl";
		private static readonly String STR_CONFIRME            = "Confirme";
		private static readonly String STR_FACTORY             = "Factory";
		private static readonly String STR_SIGN_SIZE           = "SignSize";
		private static readonly String STR_DRAW_HOLE_SIGN      = "DrawHoleSign";
		private static readonly String STR_SOLID_LINE_WIDTH    = "SolidLineWidth";
		private static readonly String STR_AUXILIARY_LINE_WIDTH = "AuxiliaryLineWidth";
		private static readonly String STR_DASHED_STROKE_LEN   = "DashedStrokeLenght";
		private static readonly String STR_CENTER_STROKE_LEN   = "CenterStrokeLenght";
		private static readonly String STR_TABLE_IN_DRAWING    = "TableInDrawing";
		private static readonly String STR_TABLE_IN_OUTPUT     = "TableInOutput";
		private static readonly String STR_TABLE_IN_TEXT       = "TableInText";
		private static readonly String STR_TABLE_IN_CSV        = "TableInCSV";
		private static readonly String STR_CORNER              = "Corner";
		private static readonly String STR_NEAREST_CORNER      = "NearestCorner";
		private static readonly String STR_DRAW_PANEL_SIZE     = "DrawPanelSize";
		private static readonly String STR_DRAW_BLANK_SIZE     = "DrawBlankSize";
		private static readonly String STR_DRAW_EDGE           = "DrawEdge";
		private static readonly String STR_DRAW_TITLE          = "DrawTitle";
		private static readonly String STR_DRAW_HOLE_POS       = "DrawHolePos";
		private static readonly String STR_DRAW_SERIES_POS     = "DrawSeriesPos";
		private static readonly String STR_DRAW_ZERO_IN_BASE   = "DrawZeroInBase";
		private static readonly String STR_DRAW_USERBND        = "DrawUserBnd";
		private static readonly String STR_REFRESH_LAYER       = "RefreshLayer";
		private static readonly String STR_DRAW_GRID           = "DrawGrid";
		private static readonly String STR_GRID_STEP           = "GridStep";
		private static readonly String STR_ADD_MATERIAL_PATH   = "AddMaterialPath";
		private static readonly String STR_ADD_USERBND_PATH    = "AddUserBndPath";
		private static readonly String STR_USE_STEP            = "UseStep";
		private static readonly String STR_STEP_VALUE          = "StepValue";
		private static readonly String STR_BASE_PLANE          = "BasePlane";
		private static readonly String STR_FONT_H          	   = "FontHeight";
		/// <summary>
		/// This key holds the integer LAYER code, not a layer name string.
		/// </summary>
		private static readonly String STR_LAYER_NAME          = "LayerName";
        private static readonly String STR_PANEL_PLACE_TYPE    = "PanelPlaceType";

		protected internal static int ARROW_TYPE = 1; //(0 - устарелая, 1 - Civil3D)
		/// <summary>
		/// These five offsets start at zero, and the registry methods in this class neither load
		/// nor save them.
		/// </summary>
		protected internal static double MIN_DIM_OUT_H_T = 0;
		protected internal static double MIN_DIM_OUT_H_B = 0;
		protected internal static double MIN_DIM_OUT_V_L = 0;
		protected internal static double MIN_DIM_OUT_V_R = 0;
		protected internal static double MIN_DIM_OUT_FUR = 0;

		public static String SOLID  = "Solid";
		public static String DASHED = "Dashed";
		public static String CENTER = "Center";

		/// <summary>
		/// The color indices, the two line scales and STEP_DIVISOR have no registry key, so they
		/// keep these values unless code assigns them.
		/// </summary>
		public static int MAIN_DRAW_COLOR         = 0;
		public static int SimplePlaneHole_DRAW_COLOR  = 0;
		public static int HoleSegmentEdge_DRAW_COLOR = 0;
		public static int EDGE_DRAW_COLOR         = 5;
		/// <summary>
		/// The initial scales of 2.0 differ from what setStrokesLen gives for the default stroke
		/// lengths (1.0 and about 0.794), so the scales match the lengths only after that method
		/// has run.
		/// </summary>
		public static double DASHED_SCALE         = 2.0;
		public static double CENTER_SCALE         = 2.0;
		public static int STEP_DIVISOR            = 2;
		
		/// <summary>
		/// fromRegistry loads this under MinimalHoleLen, while toRegistry passes it to
		/// Tolerances.setDrillingPrecission instead of writing it through reg.
		/// </summary>
		public static double MINIMAL_HOLE_LEN = 0.5;

		public static bool FORMAT_DRAW        = true;
		public static bool FORMAT_GOST        = true;
		/// <summary>
		/// This is stored as an int so reg.setInt and reg.getInt can persist it; the default is the
		/// A2 size from PageSize.
		/// </summary>
		public static int FORMAT_SIZE         = (int)PageSize.PS_A2;
		public static int FORMAT_ORIENTATION  = 1;
		public static double FORMAT_MAGRIN_L  = 10.0;
		public static double FORMAT_MAGRIN_R  = 10.0;
		public static double FORMAT_MAGRIN_T  = 10.0;
		public static double FORMAT_MAGRIN_B  = 10.0;
		/// <summary>
		/// Title block names are empty until loaded or set; getFormatData copies them into
		/// FormatData as they are.
		/// </summary>
		public static String DEVELOP          = String.Empty;
		public static String CHECK            = String.Empty;
		public static String T_CONTROL        = String.Empty;
		public static String N_CONTROL        = String.Empty;
		public static String CONFIRME         = String.Empty;
		public static String FACTORY          = String.Empty;
		public static double SIGN_SIZE        = 5.0;
		public static bool DRAW_HOLE_SIGN     = false;
		public static double SOLID_LINE_WIDTH = 0.5;
		public static double AUXILIARY_LINE_WIDTH = 0.25;
		public static double DASHED_STROKE_LEN = 2.5;
		public static double CENTER_STROKE_LEN = 5.0;
		public static bool TABLE_IN_DRAWING   = true;
		public static bool TABLE_IN_OUTPUT    = true;
		public static bool TABLE_IN_TEXT      = true;
		public static bool TABLE_IN_CSV       = true;
		/// <summary>
		/// The base plane is stored as an int cast from BasePlane and is front by default.
		/// </summary>
		public static int BASE_PLANE          = (int)BasePlane.BP_FRONT;
		public static int CORNER              = LEFT_BOTTOM; // default
		public static bool NEAREST_CORNER     = false;
		public static bool DRAW_PANEL_SIZE    = true;
		public static bool DRAW_BLANK_SIZE    = false;
		public static bool DRAW_EDGE          = true;
		/// <summary>
		/// The fields from here on with no STR_ key (DRAW_EDGE_CONTOUR, IN_NEW_MODEL, IN_NEW_VIEW,
		/// DRAW_BASE_DOT, ADD_TEXTURE_SIGN, ADD_KEY_SIGN, ADD_SAWCUT_SIZE, FONT_W and FONT_NAME)
		/// are neither saved nor loaded by the registry methods, so they hold these initial values
		/// unless code sets them.
		/// </summary>
		public static bool DRAW_EDGE_CONTOUR  = true;
		public static bool DRAW_TITLE         = true;
		public static bool DRAW_HOLE_POS      = true;
		public static bool DRAW_SERIES_POS    = false;
		public static bool DRAW_ZERO_IN_BASE  = true;
		public static bool DRAW_USERBND       = true;
		public static bool REFRESH_LAYER      = true;
		public static bool IN_NEW_MODEL       = false;
		public static bool IN_NEW_VIEW        = false;
		public static bool DRAW_BASE_DOT      = true;
		public static bool DRAW_GRID          = true;
		public static double GRID_STEP        = 50.0;
		public static bool ADD_MATERIAL_PATH  = true;
		public static bool ADD_USERBND_PATH   = false;
		public static bool ADD_TEXTURE_SIGN   = true;
		public static bool ADD_KEY_SIGN       = true;
		public static bool ADD_SAWCUT_SIZE    = true;
		public static bool USE_STEP           = false;
		public static double STEP_VALUE       = 16.0;
		public static double FONT_H           = 5.0;
		public static double FONT_W           = 3.5;
		public static String FONT_NAME        = "DEFAULT";
		public static int LAYER        		  = PanelDrConst.LAYER_NAME; // Панели и отверстия по наименованию
		public static int PANEL_PLACE_TYPE    = 1; //в столлбик по возрастанию

		/// <summary>
		/// Converts stroke lengths to scale factors relative to the reference lengths 2.5 and 6.3;
		/// with the defaults, 2.5 / 2.5 = 1.0 and 5.0 / 6.3 ≈ 0.794, and a zero length gives a zero
		/// scale.
		/// </summary>
		public static void setStrokesLen() {
			DASHED_SCALE = DASHED_STROKE_LEN / 2.5;
			CENTER_SCALE = CENTER_STROKE_LEN / 6.3;
		}
		
		/// <summary>
		/// Writes every persisted setting to the subkey for appName. It returns true only if the
		/// subkey exists and every write, plus the tolerance call, reports success. Because &amp;=
		/// on bool evaluates its right side every time, a failed write does not stop the later
		/// ones; it only makes the result false.
		/// </summary>
		public static bool toRegistry(String appName) {
			bool res = true;
			// A missing subkey ends the save at once with false, before anything is written or
			// passed to Tolerances.
			RegistryKey mKey = reg.getSubMebKey(appName);
			if (mKey == null) {
				return false;
			}
			// The minimal hole length goes to Tolerances rather than to reg, but its result still
			// counts toward res.
			res &= Tolerances.setDrillingPrecission(MINIMAL_HOLE_LEN);
			
			// формат и упаковка
			res &= reg.setBoolean(mKey, STR_FORMAT_DRAW   , FORMAT_DRAW);
			res &= reg.setBoolean(mKey, STR_FORMAT_GOST   , FORMAT_GOST);
			res &= reg.setInt    (mKey, STR_FORMAT_SIZE   , FORMAT_SIZE);
			res &= reg.setInt    (mKey, STR_FORMAT_ORIENTATION, FORMAT_ORIENTATION);
			res &= reg.setDouble (mKey, STR_FORMAT_MAGRIN_L, FORMAT_MAGRIN_L);
			res &= reg.setDouble (mKey, STR_FORMAT_MAGRIN_R, FORMAT_MAGRIN_R);
			res &= reg.setDouble (mKey, STR_FORMAT_MAGRIN_T, FORMAT_MAGRIN_T);
			res &= reg.setDouble (mKey, STR_FORMAT_MAGRIN_B, FORMAT_MAGRIN_B);
			res &= reg.setString (mKey, STR_DEVELOP , DEVELOP);
			res &= reg.setString (mKey, STR_CHECK   , CHECK);
			res &= reg.setString (mKey, STR_T_CONTROL, T_CONTROL);
			res &= reg.setString (mKey, STR_N_CONTROL, N_CONTROL);
			res &= reg.setString (mKey, STR_CONFIRME, CONFIRME);
			res &= reg.setString (mKey, STR_FACTORY, FACTORY);

			// рисование
			res &= reg.setDouble (mKey, STR_SIGN_SIZE, SIGN_SIZE);
			res &= reg.setBoolean(mKey, STR_DRAW_HOLE_SIGN, DRAW_HOLE_SIGN);
			res &= reg.setDouble (mKey, STR_SOLID_LINE_WIDTH, SOLID_LINE_WIDTH);
			res &= reg.setDouble (mKey, STR_AUXILIARY_LINE_WIDTH, AUXILIARY_LINE_WIDTH);
			res &= reg.setDouble (mKey, STR_DASHED_STROKE_LEN, DASHED_STROKE_LEN);
			res &= reg.setDouble (mKey, STR_CENTER_STROKE_LEN, CENTER_STROKE_LEN);

			// таблицы
			res &= reg.setBoolean(mKey, STR_TABLE_IN_DRAWING, TABLE_IN_DRAWING);
			res &= reg.setBoolean(mKey, STR_TABLE_IN_OUTPUT,  TABLE_IN_OUTPUT);
			res &= reg.setBoolean(mKey, STR_TABLE_IN_TEXT,    TABLE_IN_TEXT);
			res &= reg.setBoolean(mKey, STR_TABLE_IN_CSV,     TABLE_IN_CSV);

			// углы координат
			res &= reg.setInt    (mKey, STR_CORNER,         CORNER);
			res &= reg.setBoolean(mKey, STR_NEAREST_CORNER, NEAREST_CORNER);

			// что рисовать
			res &= reg.setBoolean(mKey, STR_DRAW_PANEL_SIZE, DRAW_PANEL_SIZE);
			res &= reg.setBoolean(mKey, STR_DRAW_BLANK_SIZE, DRAW_BLANK_SIZE);
			res &= reg.setBoolean(mKey, STR_DRAW_EDGE,       DRAW_EDGE);
			res &= reg.setBoolean(mKey, STR_DRAW_TITLE,      DRAW_TITLE);
			res &= reg.setBoolean(mKey, STR_DRAW_HOLE_POS,   DRAW_HOLE_POS);
			res &= reg.setBoolean(mKey, STR_DRAW_SERIES_POS, DRAW_SERIES_POS);
			res &= reg.setBoolean(mKey, STR_DRAW_ZERO_IN_BASE, DRAW_ZERO_IN_BASE);
			res &= reg.setBoolean(mKey, STR_DRAW_USERBND,     DRAW_USERBND);
			res &= reg.setBoolean(mKey, STR_REFRESH_LAYER,    REFRESH_LAYER);
	
			// сетка
			res &= reg.setBoolean(mKey, STR_DRAW_GRID, DRAW_GRID);
			res &= reg.setDouble (mKey, STR_GRID_STEP, GRID_STEP);
			res &= reg.setBoolean(mKey, STR_ADD_MATERIAL_PATH,ADD_MATERIAL_PATH);
			res &= reg.setBoolean(mKey, STR_ADD_USERBND_PATH, ADD_USERBND_PATH);
			
			//выравнивание
			res &= reg.setBoolean(mKey, STR_USE_STEP, USE_STEP);
			res &= reg.setDouble (mKey, STR_STEP_VALUE, STEP_VALUE);
			
			res &= reg.setInt    (mKey, STR_BASE_PLANE, BASE_PLANE);
			res &= reg.setDouble (mKey, STR_FONT_H, FONT_H);
			res &= reg.setInt    (mKey, STR_LAYER_NAME, LAYER);
            res &= reg.setInt    (mKey, STR_PANEL_PLACE_TYPE, PANEL_PLACE_TYPE);
			return res;
		}
		
		/// <summary>
		/// Loads settings from the subkey for appName, passing each field's current value as the
		/// fallback argument to the reg getter. If the subkey is missing, it returns without any
		/// signal and leaves every field unchanged. It does not call setStrokesLen, so DASHED_SCALE
		/// and CENTER_SCALE keep their old values after new stroke lengths are read.
		/// </summary>
		public static void fromRegistry(String appName) {
			RegistryKey mKey = reg.getSubMebKey(appName);
			if (mKey == null) {
				return;
			}
			
			MINIMAL_HOLE_LEN = reg.getDouble(mKey , STR_MINIMAL_HOLE_LEN, MINIMAL_HOLE_LEN);
			
			// формат и упаковка
			FORMAT_DRAW     = reg.getBoolean(mKey, STR_FORMAT_DRAW, FORMAT_DRAW);
			FORMAT_GOST     = reg.getBoolean(mKey, STR_FORMAT_GOST, FORMAT_GOST);
			FORMAT_SIZE         = reg.getInt(mKey , STR_FORMAT_SIZE, FORMAT_SIZE);
			FORMAT_ORIENTATION  = reg.getInt(mKey , STR_FORMAT_ORIENTATION, FORMAT_ORIENTATION);
			FORMAT_MAGRIN_L = reg.getDouble(mKey  , STR_FORMAT_MAGRIN_L, FORMAT_MAGRIN_L);
			FORMAT_MAGRIN_R = reg.getDouble(mKey  , STR_FORMAT_MAGRIN_R, FORMAT_MAGRIN_R);
			FORMAT_MAGRIN_T = reg.getDouble(mKey  , STR_FORMAT_MAGRIN_T, FORMAT_MAGRIN_T);
			FORMAT_MAGRIN_B = reg.getDouble(mKey  , STR_FORMAT_MAGRIN_B, FORMAT_MAGRIN_B);
			DEVELOP     = reg.getString(mKey, STR_DEVELOP, DEVELOP);
			CHECK       = reg.getString(mKey, STR_CHECK  , CHECK);
			T_CONTROL   = reg.getString(mKey, STR_T_CONTROL, T_CONTROL);
			N_CONTROL   = reg.getString(mKey, STR_N_CONTROL, N_CONTROL);
			CONFIRME    = reg.getString(mKey, STR_CONFIRME, CONFIRME);
			FACTORY      = reg.getString(mKey, STR_FACTORY, FACTORY);
			// рисование
			SIGN_SIZE   = reg.getDouble(mKey , STR_SIGN_SIZE, SIGN_SIZE);
			DRAW_HOLE_SIGN = reg.getBoolean(mKey, STR_DRAW_HOLE_SIGN, DRAW_HOLE_SIGN);
			SOLID_LINE_WIDTH = reg.getDouble(mKey, STR_SOLID_LINE_WIDTH, SOLID_LINE_WIDTH);
			AUXILIARY_LINE_WIDTH = reg.getDouble(mKey, STR_AUXILIARY_LINE_WIDTH, AUXILIARY_LINE_WIDTH);
			DASHED_STROKE_LEN = reg.getDouble(mKey, STR_DASHED_STROKE_LEN, DASHED_STROKE_LEN);
			CENTER_STROKE_LEN = reg.getDouble(mKey, STR_CENTER_STROKE_LEN, CENTER_STROKE_LEN);
			// Таблицы
			TABLE_IN_DRAWING = reg.getBoolean(mKey, STR_TABLE_IN_DRAWING, TABLE_IN_DRAWING);
			TABLE_IN_OUTPUT  = reg.getBoolean(mKey, STR_TABLE_IN_OUTPUT,  TABLE_IN_OUTPUT);
			TABLE_IN_TEXT    = reg.getBoolean(mKey, STR_TABLE_IN_TEXT,    TABLE_IN_TEXT);
			TABLE_IN_CSV     = reg.getBoolean(mKey, STR_TABLE_IN_CSV,     TABLE_IN_CSV);

			// Углы координат
			CORNER = reg.getInt(mKey, STR_CORNER, CORNER);
			NEAREST_CORNER = reg.getBoolean(mKey, STR_NEAREST_CORNER, NEAREST_CORNER);
			
			// Что рисовать
			DRAW_PANEL_SIZE = reg.getBoolean(mKey, STR_DRAW_PANEL_SIZE, DRAW_PANEL_SIZE);
			DRAW_BLANK_SIZE = reg.getBoolean(mKey, STR_DRAW_BLANK_SIZE, DRAW_BLANK_SIZE);
			DRAW_EDGE       = reg.getBoolean(mKey, STR_DRAW_EDGE, DRAW_EDGE);
			DRAW_TITLE      = reg.getBoolean(mKey, STR_DRAW_TITLE, DRAW_TITLE);
			DRAW_HOLE_POS   = reg.getBoolean(mKey, STR_DRAW_HOLE_POS, DRAW_HOLE_POS);
			DRAW_SERIES_POS = reg.getBoolean(mKey, STR_DRAW_SERIES_POS, DRAW_SERIES_POS);
			DRAW_ZERO_IN_BASE = reg.getBoolean(mKey, STR_DRAW_ZERO_IN_BASE, DRAW_ZERO_IN_BASE);
			DRAW_USERBND    = reg.getBoolean(mKey, STR_DRAW_USERBND, DRAW_USERBND);
			REFRESH_LAYER   = reg.getBoolean(mKey, STR_REFRESH_LAYER, REFRESH_LAYER);

			// рисовать сетку
			DRAW_GRID        = reg.getBoolean(mKey, STR_DRAW_GRID, DRAW_GRID);
			GRID_STEP        = reg.getDouble (mKey, STR_GRID_STEP, GRID_STEP);
			ADD_MATERIAL_PATH = reg.getBoolean(mKey, STR_ADD_MATERIAL_PATH, ADD_MATERIAL_PATH);
			ADD_USERBND_PATH  = reg.getBoolean(mKey, STR_ADD_USERBND_PATH, ADD_USERBND_PATH);
			// выравнивание
			USE_STEP     = reg.getBoolean(mKey, STR_USE_STEP, USE_STEP);
			STEP_VALUE   = reg.getDouble (mKey, STR_STEP_VALUE, STEP_VALUE);

			BASE_PLANE = reg.getInt(mKey, STR_BASE_PLANE, BASE_PLANE);
			FONT_H     = reg.getDouble(mKey, STR_FONT_H, FONT_H);
			LAYER      = reg.getInt(mKey, STR_LAYER_NAME, LAYER);
			PANEL_PLACE_TYPE = reg.getInt(mKey, STR_PANEL_PLACE_TYPE, PANEL_PLACE_TYPE);
		}

		/// <summary>
		/// Builds a new FormatData from the current settings on each call, so later changes to the
		/// static fields do not alter a copy already returned, and assigning fields of the copy
		/// does not touch the settings.
		/// </summary>
		public static FormatData getFormatData() {
			FormatData format = new FormatData();
			
			format.format            = FORMAT_SIZE;
			format.formatOrientation = FORMAT_ORIENTATION;
			// formatType is fixed at 1 and cannot be changed through the settings.
			format.formatType        = 1;
			// FORMAT_GOST picks the drawing standard: true gives GOST, and false gives ISO.
			format.standart_type     = ((FORMAT_GOST)? (int)FormatData.Standards.GOST : (int)FormatData.Standards.ISO);

			format.deltaLeft   = FORMAT_MAGRIN_L;
			format.deltaRight  = FORMAT_MAGRIN_R;
			format.deltaTop    = FORMAT_MAGRIN_T;
			format.deltaBottom = FORMAT_MAGRIN_B;
			
			format.develop  = DEVELOP;
			format.check    = CHECK;
			format.tControl = T_CONTROL;
			format.nControl = N_CONTROL;
			format.confirme = CONFIRME;
			
			// The product, material, document and mass entries are left empty; of this group, only
			// the factory name comes from the settings.
			format.product   = String.Empty;
			format.material1 = String.Empty;
			format.material2 = String.Empty;
			format.material3 = String.Empty;
			format.document  = String.Empty;
			format.factory   = FACTORY;
			format.mass      = String.Empty;

			// The main line width takes SOLID_LINE_WIDTH (0.5 by default), and the thin line width
			// takes AUXILIARY_LINE_WIDTH (0.25 by default).
			format.mainLW    = SOLID_LINE_WIDTH;
			format.thinLW    = AUXILIARY_LINE_WIDTH;
			
			format.m_cornerW = 0.0;

			return format;
		}
	}
}

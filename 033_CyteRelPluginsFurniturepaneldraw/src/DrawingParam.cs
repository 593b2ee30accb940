using System;
using System.IO;
using System.Collections.Generic;

using fo;
using drarebex.util;
using drarebex.sys;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	/// <summary>
	/// Panel drawing parameters.
	/// </summary>
	public class DrawingParam : System.IComparable
	{
		// номера  для чтениия и записи из \ в файл параметров отрисовки
		private static int VERSION_VAL = 0x24062003;
		/// <summary>
		/// Default file name and extension of the binary parameter file.
		/// </summary>
		public const string defFileName = "DraftOpt";
		public const string EXTENSION = ".drp";
		public const string XML_EXT = ".xml";

		#region параметры отрисовки

		/// <summary>
		/// название
		/// </summary>
		public string name;

		// PanelDrConst
		/// <summary>
		/// minimal length of hole during drawing
		/// </summary>
		public double minimal_hole_len; // default 0.5

		/// <summary>
		/// gost format title sheet
		/// </summary>
		public bool format_gost; // default true

		/// <summary>
		/// left format margin
		/// </summary>
		public double format_magrin_l; // default 10

		/// <summary>
		/// right format margin
		/// </summary>
		public double format_magrin_r; // default 10

		/// <summary>
		/// top format margin
		/// </summary>
		public double format_magrin_t; // default 10

		/// <summary>
		/// bottom format margin
		/// </summary>
		public double format_magrin_b; // default 10

		/// <summary>
		/// cad title device signs
		/// </summary>
		public string develop; // default ""

		/// <summary>
		/// cad title device signs
		/// </summary>
		public string check; // default ""

		/// <summary>
		/// cad title device signs
		/// </summary>
		public string t_control; // default ""

		/// <summary>
		/// cad title device signs
		/// </summary>
		public string n_control; // default ""

		/// <summary>
		/// cad title device signs
		/// </summary>
		public string confirme; // default ""

		/// <summary>
		/// cad title device signs
		/// </summary>
		public string factory; // default ""

		/// <summary>
		/// размер указки
		/// </summary>
		public double sign_size; // default 5.0

		/// <summary>
		/// рисовать указки
		/// </summary>
		public bool draw_hole_sign; // default false

		// PanelDrawing

		/// <summary>
		/// solid line width на METRICS_SIGN_HEIGHT;
		/// </summary>
		public double solid_line_width; // default 0.5

		/// <summary>
		/// auxiliary line width на METRICS_SIGN_HEIGHT;
		/// </summary>
		public double auxiliary_line_width; // default 0.25

		/// <summary>
		/// штриховой промежуток
		/// </summary>
		public double dashed_stroke_len; // default 2.5

		/// <summary>
		/// длина штриха осевой линии
		/// </summary>
		public double center_stroke_len; // default 5.0

		/// <summary>
		/// таблица в рисовании
		/// </summary>
		public bool table_in_drawing; // default true

		/// <summary>
		/// ближайший угол к zero по умолчанию нижний
		/// </summary>
		public bool nearest_corner; // default false

		/// <summary>
		/// draw blank sizes
		/// </summary>
		public bool draw_blank_size;

		/// <summary>
		/// рассчитывать параметры рисования
		/// </summary>
		public bool set_drawing_params; // default true

		/// <summary>
		/// size чертёжной панели
		/// </summary>
		public bool draw_panel_size; // default true

		/// <summary>
		/// draw edge rectangle
		/// </summary>
		public bool draw_edge; // default true

		/// <summary>
		/// draw contour (if edged)
		/// </summary>
		public bool draw_edgeContour;

		/// <summary>
		/// draw in new model
		/// </summary>
		public bool inNewModel;

		/// <summary>
		/// draw in new view
		/// </summary>
		public bool inNewView;

		/// <summary>
		/// название рисования
		/// </summary>
		public bool draw_title; // default true

		/// <summary>
		/// нарисовать относительную hole
		/// </summary>
		public bool draw_hole_pos; // default true

		/// <summary>
		/// рисовать расстояние между holes
		/// </summary>
		public bool draw_series_pos; // default true

		/// <summary>
		/// using zero base панели для рисования 
		/// если false, coordinates считаются из левого нижнего угла
		/// </summary>
		public bool drawZeroInBase;

		/// <summary>
		/// draw user boundaries
		/// </summary>
		public bool draw_userbnd; // default true

		/// <summary>
		/// рисовать сетку
		/// </summary>
		public bool draw_grid; // default true

		/// <summary>
		/// шаг grid
		/// </summary>
		public double grid_step; // default 50.0

		/// <summary>
		/// добавить путьы к файлам materialов
		/// </summary>
		public bool add_material_path = true;

		/// <summary>
		/// добавить путьы к файлам collectionов color (user boundaries)
		/// </summary>
		public bool add_userbnd_path = true;

		/// <summary>
		/// add signs of direction of texture
		/// </summary>
		public bool addTextureDirection = true;

		/// <summary>
		/// add key signs
		/// </summary>
		public bool addKeySign = true;

		/// <summary>
		/// show board sizes along saw cut direction
		/// </summary>
		public bool addSawcutSize = true;

		/// <summary>
		/// using шага координаты holes
		/// </summary>
		public bool use_step; // default false

		/// <summary>
		/// значение шаг
		/// </summary>
		public double step_value; // default 16.0

		/// <summary>
		/// the layer на который ставить чертёж панели
		/// </summary>
		public int layer; // default 1;

		/// <summary>
		/// panel style
		/// 0 - panel place type none;
		/// 1 - panel place type cross;
		/// 2 - panel place type orthogonal rectangle;
		/// 3 - panel place type geometric rectangle;
		/// </summary>
		public int panel_place_type; // default 1;

		/// <summary>
		/// draw drawing base dot
		/// </summary>
		public bool draw_base_dot; // default true

		#endregion

		/// <summary>
		/// Default constructor
		/// </summary>
		public DrawingParam()
		{
			// Names identify entries in lists. GetFromList and EqualName compare names exactly, so
			// duplicates make only the first entry reachable.
			name = "DEFAULT";

			minimal_hole_len = 0.5;

			format_gost = true;
			format_magrin_l = 10.0;
			format_magrin_r = 10.0;
			format_magrin_t = 10.0;
			format_magrin_b = 10.0;

			develop = "";
			check = "";
			t_control = "";
			n_control = "";
			confirme = "";
			factory = "";

			sign_size = 5.0;
			draw_hole_sign = false;

			solid_line_width = 0.5;
			auxiliary_line_width = 0.25;
			dashed_stroke_len = 2.5;
			center_stroke_len = 5.0;

			table_in_drawing = true;
			nearest_corner = false;

			set_drawing_params = true;
			draw_panel_size = true;
			draw_blank_size = false;
			draw_edge = true;
			draw_edgeContour = true;
			draw_title = true;
			draw_hole_pos = true;
			draw_series_pos = true;
			drawZeroInBase = true;
			draw_userbnd = true;
			draw_grid = true;
			grid_step = 50.0;

			add_material_path = true;
			add_userbnd_path = true;
			addTextureDirection = true;
			addSawcutSize = true;
			addKeySign = true;

			inNewModel = false;
			inNewView = false;

			use_step = false;
			step_value = 16.0;

			layer = 1;

			panel_place_type = 1;

			draw_base_dot = true;
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		public DrawingParam(
			DrawingParam param)
		{
			// copyFrom does not check its argument, so a null param throws here.
			copyFrom(param, true);
		}

		/// <summary>
		/// copies param into this
		/// </summary>
		/// <param name="param">the parameter to be copied</param>
		/// <param name="copyName">if true copies param name</param>
		public virtual void copyFrom(
			DrawingParam param,
			bool copyName)
		{
			// The name may be kept so that an existing entry can take another entry's values
			// without being renamed.
			if(copyName)
			    name = FurUtil.getString(param.name);

			// PanelDrConst
			minimal_hole_len = param.minimal_hole_len;

			format_gost = param.format_gost;
			format_magrin_l = param.format_magrin_l;
			format_magrin_r = param.format_magrin_r;
			format_magrin_t = param.format_magrin_t;
			format_magrin_b = param.format_magrin_b;

			// Strings go through FurUtil.getString, so the copy does not take the source's string
			// fields as they stand.
			develop = FurUtil.getString(param.develop);
			check = FurUtil.getString(param.check);
			t_control = FurUtil.getString(param.t_control);
			n_control = FurUtil.getString(param.n_control);
			confirme = FurUtil.getString(param.confirme);
			factory = FurUtil.getString(param.factory);

			sign_size = param.sign_size;
			draw_hole_sign = param.draw_hole_sign;

			// PanelDrawing
			solid_line_width = param.solid_line_width;
			auxiliary_line_width = param.auxiliary_line_width;
			dashed_stroke_len = param.dashed_stroke_len;
			center_stroke_len = param.center_stroke_len;

			table_in_drawing = param.table_in_drawing;
			nearest_corner = param.nearest_corner;

			set_drawing_params = param.set_drawing_params;
			draw_panel_size = param.draw_panel_size;
			draw_blank_size = param.draw_blank_size;
			draw_edge = param.draw_edge;
			draw_edgeContour = param.draw_edgeContour;

			inNewModel = param.inNewModel;
			inNewView = param.inNewView;

			draw_title = param.draw_title;
			draw_hole_pos = param.draw_hole_pos;
			draw_series_pos = param.draw_series_pos;
			draw_userbnd = param.draw_userbnd;
			drawZeroInBase = param.drawZeroInBase;
			draw_grid = param.draw_grid;
			grid_step = param.grid_step;

			add_material_path = param.add_material_path;
			add_userbnd_path = param.add_userbnd_path;
			addTextureDirection = param.addTextureDirection;
			addSawcutSize = param.addSawcutSize;
			addKeySign = param.addKeySign;

			use_step = param.use_step;
			step_value = param.step_value;

			layer = param.layer;

			panel_place_type = param.panel_place_type;

			draw_base_dot = param.draw_base_dot;
		}

		/// <summary>
		/// Returns string presentation of the drawing parameter.
		/// </summary>
		public override string ToString()
		{
			return (name);
		}

		/// <summary>
		/// initializes parameters from PanelDrConst
		/// </summary>
		public static DrawingParam fromPanelDrConst()
		{
			// Starts from the constructor defaults, so fields not listed below (such as name and
			// addSawcutSize) keep their defaults.
			DrawingParam param = new DrawingParam();

			// PanelDrConst
			param.minimal_hole_len = PanelDrConst.MINIMAL_HOLE_LEN;

			param.format_gost = PanelDrConst.FORMAT_GOST;
			param.format_magrin_l = PanelDrConst.FORMAT_MAGRIN_L;
			param.format_magrin_r = PanelDrConst.FORMAT_MAGRIN_R;
			param.format_magrin_t = PanelDrConst.FORMAT_MAGRIN_T;
			param.format_magrin_b = PanelDrConst.FORMAT_MAGRIN_B;

			param.develop = FurUtil.getString(PanelDrConst.DEVELOP);
			param.check = FurUtil.getString(PanelDrConst.CHECK);
			param.t_control = FurUtil.getString(PanelDrConst.T_CONTROL);
			param.n_control = FurUtil.getString(PanelDrConst.N_CONTROL);
			param.confirme = FurUtil.getString(PanelDrConst.CONFIRME);
			param.factory = FurUtil.getString(PanelDrConst.FACTORY);

			param.sign_size = PanelDrConst.SIGN_SIZE;
			param.draw_hole_sign = PanelDrConst.DRAW_HOLE_SIGN;

			// PanelDrawing
			param.solid_line_width = PanelDrConst.SOLID_LINE_WIDTH;
			param.auxiliary_line_width = PanelDrConst.AUXILIARY_LINE_WIDTH;
			param.dashed_stroke_len = PanelDrConst.DASHED_STROKE_LEN;
			param.center_stroke_len = PanelDrConst.CENTER_STROKE_LEN;

			// The value is forced to true rather than read from PanelDrConst, because PanelDrConst
			// stores only the flags already combined with it.
			param.set_drawing_params = true;
			param.table_in_drawing = PanelDrConst.TABLE_IN_DRAWING;
			param.nearest_corner = PanelDrConst.NEAREST_CORNER;

			param.draw_panel_size = PanelDrConst.DRAW_PANEL_SIZE;
			param.draw_blank_size = PanelDrConst.DRAW_BLANK_SIZE;
			param.draw_edge = PanelDrConst.DRAW_EDGE;
			param.draw_edgeContour = PanelDrConst.DRAW_EDGE_CONTOUR;

			param.inNewModel = PanelDrConst.IN_NEW_MODEL;
			param.inNewView = PanelDrConst.IN_NEW_VIEW;

			param.draw_title = PanelDrConst.DRAW_TITLE;
			param.draw_hole_pos = PanelDrConst.DRAW_HOLE_POS;
			param.draw_series_pos = PanelDrConst.DRAW_SERIES_POS;
			param.drawZeroInBase = PanelDrConst.DRAW_ZERO_IN_BASE;
			param.draw_userbnd = PanelDrConst.DRAW_USERBND;
			param.draw_grid = PanelDrConst.DRAW_GRID;
			param.grid_step = PanelDrConst.GRID_STEP;

			param.add_material_path = PanelDrConst.ADD_MATERIAL_PATH;
			param.add_userbnd_path = PanelDrConst.ADD_USERBND_PATH;
			param.addTextureDirection = PanelDrConst.ADD_TEXTURE_SIGN;
			param.addKeySign = PanelDrConst.ADD_KEY_SIGN;

			param.use_step = PanelDrConst.USE_STEP;
			param.step_value = PanelDrConst.STEP_VALUE;

			param.layer = PanelDrConst.LAYER;

			param.panel_place_type = PanelDrConst.PANEL_PLACE_TYPE;
			param.draw_base_dot = PanelDrConst.DRAW_BASE_DOT;

			return (param);
		}

		/// <summary>
		/// fills PanelDrConst with values from this
		/// </summary>
		public virtual void fillPanelDrConst()
		{
			// PanelDrConst
			PanelDrConst.MINIMAL_HOLE_LEN = minimal_hole_len;

			PanelDrConst.FORMAT_GOST = format_gost;
			PanelDrConst.FORMAT_MAGRIN_L = format_magrin_l;
			PanelDrConst.FORMAT_MAGRIN_R = format_magrin_r;
			PanelDrConst.FORMAT_MAGRIN_T = format_magrin_t;
			PanelDrConst.FORMAT_MAGRIN_B = format_magrin_b;

			PanelDrConst.DEVELOP = FurUtil.getString(develop);
			PanelDrConst.CHECK = FurUtil.getString(check);
			PanelDrConst.T_CONTROL = FurUtil.getString(t_control);
			PanelDrConst.N_CONTROL = FurUtil.getString(n_control);
			PanelDrConst.CONFIRME = FurUtil.getString(confirme);
			PanelDrConst.FACTORY = FurUtil.getString(factory);

			PanelDrConst.SIGN_SIZE = sign_size;
			PanelDrConst.DRAW_HOLE_SIGN = draw_hole_sign;

			// PanelDrawing
			PanelDrConst.SOLID_LINE_WIDTH = solid_line_width;
			PanelDrConst.AUXILIARY_LINE_WIDTH = auxiliary_line_width;
			PanelDrConst.DASHED_STROKE_LEN = dashed_stroke_len;
			PanelDrConst.CENTER_STROKE_LEN = center_stroke_len;

			// Most drawing flags are published only while set_drawing_params is true. With it
			// false they are all pushed to PanelDrConst as false, but the stored values stay
			// unchanged.
			PanelDrConst.TABLE_IN_DRAWING = table_in_drawing && set_drawing_params;
			PanelDrConst.NEAREST_CORNER = nearest_corner;

			PanelDrConst.DRAW_PANEL_SIZE = draw_panel_size && set_drawing_params;
			PanelDrConst.DRAW_BLANK_SIZE = draw_blank_size && set_drawing_params;
			PanelDrConst.DRAW_EDGE = draw_edge && set_drawing_params;
			// The contour flag depends on draw_edge and not on set_drawing_params. Through
			// DRAW_EDGE, though, a false set_drawing_params still leaves no edge, while the
			// contour flag may stay true.
			PanelDrConst.DRAW_EDGE_CONTOUR = draw_edge && draw_edgeContour;

			PanelDrConst.IN_NEW_MODEL = inNewModel;
			PanelDrConst.IN_NEW_VIEW = inNewView;

			PanelDrConst.DRAW_TITLE = draw_title && set_drawing_params;
			PanelDrConst.DRAW_HOLE_POS = draw_hole_pos && set_drawing_params;
			PanelDrConst.DRAW_SERIES_POS = draw_series_pos;
			PanelDrConst.DRAW_ZERO_IN_BASE = drawZeroInBase;
			PanelDrConst.DRAW_USERBND = draw_userbnd;
			PanelDrConst.DRAW_GRID = draw_grid && set_drawing_params;
			PanelDrConst.GRID_STEP = grid_step;

			PanelDrConst.ADD_MATERIAL_PATH = add_material_path && set_drawing_params;
			PanelDrConst.ADD_USERBND_PATH = add_userbnd_path && set_drawing_params;
			PanelDrConst.ADD_TEXTURE_SIGN = addTextureDirection;
			PanelDrConst.ADD_KEY_SIGN = addKeySign;

			PanelDrConst.USE_STEP = use_step;
			PanelDrConst.STEP_VALUE = step_value;

			PanelDrConst.LAYER = layer;

			PanelDrConst.PANEL_PLACE_TYPE = panel_place_type;
			// ADD_SAWCUT_SIZE is published here, but fromPanelDrConst does not read it back. A
			// round trip keeps the constructor's true.
			PanelDrConst.ADD_SAWCUT_SIZE = addSawcutSize;

			PanelDrConst.DRAW_BASE_DOT = draw_base_dot;
		}

		/// <summary>
		/// записывает параметр в поток, по позиции в потоке
		/// </summary>
		/// <param name="ms">поток</param>
		/// <returns>запись проведена успешно</returns>
		public virtual bool writeParam(
			SupportClass.DataStream ms)
		{
			bool result = true;

			try
			{
				// Block header: a 1000 marker, then a length slot filled with -1 for now and
				// patched once the size is known, then tagged fields, then a -1000 terminator.
				// readParam relies on this layout to skip to the end of a block.
				ms.WriteInt(1000);
				long startPos = ms.Position;
				ms.WriteInt(-1);

				SimpleData.writeSimpleData(ms, 1001, name);

				SimpleData.writeSimpleData(ms, 1002, minimal_hole_len);

				SimpleData.writeSimpleData(ms, 1003, format_gost);
				SimpleData.writeSimpleData(ms, 1004, format_magrin_l);
				SimpleData.writeSimpleData(ms, 1005, format_magrin_r);
				SimpleData.writeSimpleData(ms, 1006, format_magrin_t);
				SimpleData.writeSimpleData(ms, 1007, format_magrin_b);

				SimpleData.writeSimpleData(ms, 1008, develop);
				SimpleData.writeSimpleData(ms, 1009, check);
				SimpleData.writeSimpleData(ms, 1010, t_control);
				SimpleData.writeSimpleData(ms, 1011, n_control);
				SimpleData.writeSimpleData(ms, 1012, confirme);
				SimpleData.writeSimpleData(ms, 1013, factory);

				SimpleData.writeSimpleData(ms, 1014, sign_size);
				SimpleData.writeSimpleData(ms, 1015, draw_hole_sign);

				SimpleData.writeSimpleData(ms, 1016, solid_line_width);
				SimpleData.writeSimpleData(ms, 1017, auxiliary_line_width);
				SimpleData.writeSimpleData(ms, 1018, dashed_stroke_len);
				SimpleData.writeSimpleData(ms, 1019, center_stroke_len);

				SimpleData.writeSimpleData(ms, 1020, table_in_drawing);
				SimpleData.writeSimpleData(ms, 1021, nearest_corner);

				SimpleData.writeSimpleData(ms, 1022, set_drawing_params);
				SimpleData.writeSimpleData(ms, 1023, draw_panel_size);
				SimpleData.writeSimpleData(ms, 1024, draw_edge);

				SimpleData.writeSimpleData(ms, 1025, draw_title);
				SimpleData.writeSimpleData(ms, 1026, draw_hole_pos);
				SimpleData.writeSimpleData(ms, 1027, draw_series_pos);
				SimpleData.writeSimpleData(ms, 1028, draw_userbnd);
				SimpleData.writeSimpleData(ms, 1029, draw_grid);
				SimpleData.writeSimpleData(ms, 1030, grid_step);
				SimpleData.writeSimpleData(ms, 1031, add_material_path);
				SimpleData.writeSimpleData(ms, 1032, add_userbnd_path);

				SimpleData.writeSimpleData(ms, 1033, use_step);
				SimpleData.writeSimpleData(ms, 1034, step_value);

				// A new field needs both a write and a read case under an unused tag.
				SimpleData.writeSimpleData(ms, 1035, draw_blank_size);

				SimpleData.writeSimpleData(ms, 1036, layer);

				SimpleData.writeSimpleData(ms, 1037, panel_place_type);

				SimpleData.writeSimpleData(ms, 1038, addTextureDirection);
				SimpleData.writeSimpleData(ms, 1039, addKeySign);
				SimpleData.writeSimpleData(ms, 1040, addSawcutSize);
				SimpleData.writeSimpleData(ms, 1041, draw_edgeContour);
				SimpleData.writeSimpleData(ms, 1042, inNewModel);
				SimpleData.writeSimpleData(ms, 1043, draw_base_dot);
				SimpleData.writeSimpleData(ms, 1044, inNewView);

				ms.WriteInt(-1000);
				long endPos = ms.Position;
				ms.Position = startPos;
				// The stored length runs from the 1000 marker to the end of the block. startPos is
				// taken after the marker, so 4 bytes are added for it. readParam adds this length
				// to the marker position, so a change on one side must be matched on the other.
				// Example: startPos 104 and endPos 300 store 200, which reaches 100 + 200 = 300.
				ms.WriteInt((int)(endPos - startPos + 4));
				// The position must return to the end of the block, or the next block would
				// overwrite this one.
				ms.Position = endPos;
			}
			catch(Exception e)
			{
				baseDir.traceErrorMessage("DrawingParam.writeParam", e);

				result = false;
			}

			return (result);
		}

		/// <summary>
		/// читает параметры из потока и возвращает их
		/// </summary>
		/// <param name="ms">поток</param>
		/// <returns>группа параметров из потока</returns>
		public static DrawingParam readParam(
			SupportClass.DataStream ms)
		{
			DrawingParam result = new DrawingParam();

			try
			{
				long startSpecPos = ms.Position;
				// A block that does not start with 1000 is not treated as a parameter block. The
				// result is null and the position is restored, so the caller can see that nothing
				// was consumed.
				if(ms.ReadInt() != 1000)
				{
					result = null;
					ms.Position = startSpecPos;
				}
				else
				{
					int valueFlag = -1000;
					int dataLen = ms.ReadInt();
					while(result != null &&
					(valueFlag = ms.ReadInt()) != -1000)
					{
						switch(valueFlag)
						{
							case 1001: result.name = ms.ReadString(); break;

							case 1002: result.minimal_hole_len = ms.ReadDouble(); break;
							               
							case 1003: result.format_gost = ms.ReadBoolean(); break;
							case 1004: result.format_magrin_l = ms.ReadDouble(); break;
							case 1005: result.format_magrin_r = ms.ReadDouble(); break;
							case 1006: result.format_magrin_t = ms.ReadDouble(); break;
							case 1007: result.format_magrin_b = ms.ReadDouble(); break;

							case 1008: result.develop = ms.ReadString(); break;
							case 1009: result.check = ms.ReadString(); break;
							case 1010: result.t_control = ms.ReadString(); break;
							case 1011: result.n_control = ms.ReadString(); break;
							case 1012: result.confirme = ms.ReadString(); break;
							case 1013: result.factory = ms.ReadString(); break;

							case 1014: result.sign_size = ms.ReadDouble(); break;
							case 1015: result.draw_hole_sign = ms.ReadBoolean(); break;

							case 1016: result.solid_line_width = ms.ReadDouble(); break;
							case 1017: result.auxiliary_line_width = ms.ReadDouble(); break;
							case 1018: result.dashed_stroke_len = ms.ReadDouble(); break;
							case 1019: result.center_stroke_len = ms.ReadDouble(); break;

							case 1020: result.table_in_drawing = ms.ReadBoolean(); break;
							case 1021: result.nearest_corner = ms.ReadBoolean(); break;

							case 1022: result.set_drawing_params = ms.ReadBoolean(); break;
							case 1023: result.draw_panel_size = ms.ReadBoolean(); break;
							case 1024: result.draw_edge = ms.ReadBoolean(); break;

							case 1025: result.draw_title = ms.ReadBoolean(); break;
							case 1026: result.draw_hole_pos = ms.ReadBoolean(); break;
							case 1027: result.draw_series_pos = ms.ReadBoolean(); break;
							case 1028: result.draw_userbnd = ms.ReadBoolean(); break;
							case 1029: result.draw_grid = ms.ReadBoolean(); break;
							case 1030: result.grid_step = ms.ReadDouble(); break;
							case 1031: result.add_material_path = ms.ReadBoolean(); break;
							case 1032: result.add_userbnd_path = ms.ReadBoolean(); break;

							case 1033: result.use_step = ms.ReadBoolean(); break;
							case 1034: result.step_value = ms.ReadDouble(); break;

							case 1035: result.draw_blank_size = ms.ReadBoolean(); break;

							case 1036: result.layer = ms.ReadInt(); break;

							case 1037: result.panel_place_type = ms.ReadInt(); break;

							case 1038: result.addTextureDirection = ms.ReadBoolean(); break;
							case 1039: result.addKeySign = ms.ReadBoolean(); break;
							case 1040: result.addSawcutSize = ms.ReadBoolean(); break;
						       
							case 1041: result.draw_edgeContour = ms.ReadBoolean(); break;
						       
							case 1042: result.inNewModel = ms.ReadBoolean(); break;

							case 1043: result.draw_base_dot = ms.ReadBoolean(); break;
      
							case 1044: result.inNewView = ms.ReadBoolean(); break;

							// An unknown tag nulls the result and ends the loop, because the size
							// of its value is unknown. The position is still reset from dataLen
							// below, so the stream can stay aligned on the next block.
							default: result = null; break;
						}
					}
					
					// The jump by the stored block length is taken whether parsing finished or
					// stopped on an unknown tag. The block's own byte count, not the fields
					// consumed, decides where the next block starts.
					ms.Position = startSpecPos + dataLen;
				}
			}
			catch(Exception)
			{
				// Any read error, for example a truncated stream, also gives null. In that case
				// the stream position is left wherever the failure happened.
				result = null;
			}

			return (result);
		}

		/// <summary>
		/// записывает параметры в файл
		/// </summary>
		/// <param name="file">файл</param>
		/// <returns>запись проведена успешно</returns>
		public static bool writeParamsToFile(
			SupportClass.File file,
			List<DrawingParam> dataList)
		{
			bool result = true; // записьь успешна
			
			try
			{
				SupportClass.DataStream fs = file;

				// Files start with VERSION_VAL, which readParamsFromFile checks before reading any
				// block.
				fs.WriteInt(VERSION_VAL);

				for(int i = 0; i < dataList.Count; i++)
				{
					result = dataList[i].writeParam(fs);
					// Writing stops at the first failed block, so the file may end partway through
					// the list.
					if (!result) break; // записьь неуспешна
				}
			}
			catch (IOException e)
			{
				result = false; // записьь неуспешна

				baseDir.traceErrorMessage("DrawingParam.writeParamsToFile", e);

			}
			finally
			{
				// The file is always closed here, even on success, so callers must not reuse it
				// afterwards.
				if (null != file)
					((Stream)file).Close();   // закрытие файла
				else
					result = false;
			}

			return (result);
		}

		/// <summary>
		/// чтение параметров отрисовки
		/// </summary>
		/// <param name="file">файл с параметрами отрисовки</param>
		/// <param name="dataList">возвращается прочитанный список параметров отрисовки</param>
		/// <returns>чтение удачно</returns>
		public static bool readParamsFromFile(
			SupportClass.File file,
			List<DrawingParam> dataList)
		{
			bool result = true; // записьь успешна

			try
			{
				SupportClass.DataStream fs = file;

				// A file whose first int differs from VERSION_VAL is treated as unreadable. The
				// list is not cleared and true is still returned.
				if (fs.ReadInt() == VERSION_VAL)
				{
                    long cur_pos = fs.Position;
                    long file_length = fs.Length;

					// The list is cleared only after the version matches, so a wrong file leaves
					// the caller's list unchanged.
					dataList.Clear();

                    // The loop needs exact equality with the length. A block length that jumps
                    // past the end of the file would keep the loop going until a read throws.
                    while (cur_pos != file_length)
                    {
                        DrawingParam param = readParam(fs);
						// A null result with an unchanged position means no block was recognised.
						// Skipping to the end of the file stops the loop from spinning forever.
						if(param == null && cur_pos == fs.Position)
						{
							fs.Position = file_length;
						}
						else
						{
							// A block skipped because of an unknown tag is not added, but the
							// position moved, so reading goes on with the next block.
							if(param != null)
								dataList.Add(param);
							cur_pos = fs.Position;
						}
                    }
				}
			}
			catch (Exception e)
			{
				result = false;

				baseDir.traceErrorMessage("DrawingParam.readParamsFromFile", e);
			}
			finally
			{
				if (null != file)
					((Stream)file).Close();   // закрытие файла
				else
					result = false;
			}
			
			return (result);
		}

		/// <summary>
		/// To support Equal method of collections 
		/// </summary>
		public bool EqualName(
			string name)
		{
			bool result = this.name == name;
			return (result);
		}

		/// <summary>
		/// returns drawing parameter with specified name from list. Null if not exists 
		/// </summary>
		/// <param name="paramList">list where to search</param>
		/// <param name="name">name of specified parameter</param>
		/// <returns>drawing parameter with specified name from list. Null if not exists</returns>
		public static DrawingParam GetFromList(
			List<DrawingParam> paramList,
			string name)
		{
			DrawingParam result = null;

			for(int i = 0; i < paramList.Count; i++)
			{
				// Plain == on strings compares case-sensitively, and only the first match is
				// returned.
				if(paramList[i].name == name)
				{
					result = paramList[i];
					break;
				}
			}
			return (result);
		}

		/// <summary>
		/// Performs a culture-sensitive comparison of this instance with another object
		/// </summary>
		public int CompareTo(object other)
		{
			int cmp = 1;
			
			if (other is DrawingParam)
				cmp = String.Compare(name, ((DrawingParam)other).name);
			
			return cmp;
	    }
	}
}

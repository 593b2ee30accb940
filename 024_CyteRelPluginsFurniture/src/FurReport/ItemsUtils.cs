using System.Collections.Generic;

namespace CyteRel.Plugins.Furniture.FurReport
{
	/// <summary> Класс содержит константы и функции для отчетов
	/// </summary>
	
	public class ItemsUtils
	{
		// константы для отображения пути к материалу в  ведомостях
		public static bool SHOW_MAT_PATH  = true;
		// константы для отображения пути к профилю в  ведомостях
		public static bool SHOW_PROF_PATH = true;
        // константы для отображения пути к кромочному материалу в  ведомостях
        public static bool SHOW_BND_PATH  = true;
        
		// паметры отчета
		public static int SIZEPOS = 1;// размещение габаритов в ведомости плитного матердиала (по вертикали слева и под наименованием материала)
		public static int RADTYPE = 1;// способ  указания радиуса профиля в ведомости орофилей
		// способы указания габаритов в ведомости плитного матердиала
		public static string ALONG  = foStrings.ID_ALONG;
		public static string ACROSS = foStrings.ID_ACROSS;
		// отсутствие текстуры
		public static string NO_TEXTURE = foStrings.ID_NONE;
		// отсутствие материала
		public static string NO_MAT     = foStrings.ID_NOMAT;			
		// вывод материала, заданного для доски
		public static string BY_BOARD =  foStrings.ID_PROF_BY_BOARD;
		// вывод материала, заданного для профиля
		public static string BY_OBJ   =  foStrings.ID_PROF_BY_OBJ;
		// указание на гибкие профили в строчке ведомости профилей 
		public static string FLEX = foStrings.ID_FLEX;
		// указание на жесткие профили в строчке ведомости профилей 
		public static string RIGID = foStrings.ID_RIGID;
		// указание на неопределенность материала
		public static string NOMAT_DEF = foStrings.ID_NOMAT_DEF;
		// способ  указания радиуса профиля в ведомости орофилей - по пути
		public static string R_PATH = foStrings.ID_RP;
		// способ  указания радиуса профиля в ведомости орофилей - наружный
		public static string R_EXT = "R";
		// способ  указания радиуса профиля в ведомости орофилей - внутренний
		public static string R_INT = "r";

        //Название кромки
        public static string[] EDGE_ABBREVIATION = new string[] {
            foStrings.ID_BOT_EDGE,
            foStrings.ID_LEFT_EDGE,
            foStrings.ID_TOP_EDGE,
            foStrings.ID_RIGHT_EDGE,
            foStrings.ID_LB_EDGE,
            foStrings.ID_LT_EDGE,
            foStrings.ID_RT_EDGE,
            foStrings.ID_RB_EDGE,
            foStrings.ID_NONE_EDGE,
            foStrings.ID_AROUND
            };

        //Порядок колонок фурнитуры и колонок профилей
        protected internal static int BOARD_VISIBLE_COLUMNS_COUNT = 19;
        /// <summary>
        /// Each visibility array is indexed by column position, and its length fixes the width of
        /// every row built for that list; the paired count field must equal the number of true
        /// entries.
        /// </summary>
        protected internal static bool[] BOARD_VISIBLE_COLUMNS = new bool[] { 
                true,//name
                true,//code
                true,//business
                true,//material
                true,//face material
                true,//core material
                true,//edge
                true,//edge material
                true,//length
                true,//width
                true,//thick
                true,//shapeIndex
                true,//area
                true,//mass
                false,//color
                true,//axes orientation
                true,//elements
                true,//first profile
                true,//last profile
                true//comment
        };

        /// <summary>
        /// The count fields start out matching their arrays and are recomputed by the setters
        /// below, so edit an array and its count together.
        /// </summary>
        protected internal static int EDGE_MAT_VISIBLE_COLUMNS_COUNT = 7;
        protected internal static bool[] EDGE_MAT_VISIBLE_COLUMNS = new bool[] { 
                true,//name
                true,//business
                true,//material
                true,//width
                true,//length
                true,//count
                true//comment
        };

        protected internal static int CORE_MAT_VISIBLE_COLUMNS_COUNT = 7;
        protected internal static bool[] CORE_MAT_VISIBLE_COLUMNS = new bool[] { 
                true,//name
                true,//business
                true,//material
                true,//length
                true,//width
                true,//thick
                false,//square
                true//comment
        };

        protected internal static int FACE_MAT_VISIBLE_COLUMNS_COUNT = 7;
        protected internal static bool[] FACE_MAT_VISIBLE_COLUMNS = new bool[] { 
                true,//name
                true,//business
                true,//material
                true,//length
                true,//width
                true,//count
                true//comment
        };

        protected internal static int PROFILE_VISIBLE_COLUMNS_COUNT = 15;
        protected internal static bool[] PROFILE_VISIBLE_COLUMNS = new bool[] { 
                true,//name
                true,//code
                true,//bussines 
                true,//path
                true,//length
                true,//counter
                true,//flexible
                true,//material
                true,//cover
                true,//template
                true,//angle 1
                true,//angle 2
                true,//assortment
                true,//weight
                true//comment
        };

        protected internal static int PROF_MAT_VISIBLE_COLUMNS_COUNT = 7;
        protected internal static bool[] PROF_MAT_VISIBLE_COLUMNS = new bool[] { 
                true,//name
                true,//business
                true,//material
                true,//length
                true,//width
                true,//count
                true//comment
        };

        protected internal static int BND_VISIBLE_COLUMNS_COUNT = 5;
        protected internal static bool[] BND_VISIBLE_COLUMNS = new bool[] { 
            true,//length
            true,//surfaces
            true,//edges
            true,//material
            true // comment
        };

        protected internal static int FUR_VISIBLE_COLUMNS_COUNT = 5;
        protected internal static bool[] FUR_VISIBLE_COLUMNS = new bool[] { 
                true,//name
                true,//code
                true,//bussines
                true,//count
                true//comment
        };

        protected internal static int ACC_VISIBLE_COLUMNS_COUNT = 4;
        protected internal static bool[] ACC_VISIBLE_COLUMNS = new bool[] { 
                true,//name
                true,//code
                true,//bussines
                true,//count
                false//comment
        };

        // объект-создатель для классов реализующих интерфейс ContBase.ContItemInd
		protected internal static ContBase.ContItemIndCreator IND_CREATOR = new ContBase.ContItemIndCreator();
        //Методы изменения отображаемых столбцов

        public static void setBoardVisibleColumns(bool[] vis)
        {
            // A null array or one of another length is ignored rather than thrown on, so a stale
            // saved layout leaves the current columns unchanged.
            if (vis == null || vis.Length != BOARD_VISIBLE_COLUMNS.Length)
                return;
            // Copies into the existing array instead of replacing it, so code holding a reference
            // to BOARD_VISIBLE_COLUMNS sees the new flags.
            copyBooleanArray(BOARD_VISIBLE_COLUMNS, vis);
            BOARD_VISIBLE_COLUMNS_COUNT = getTrueCount(BOARD_VISIBLE_COLUMNS);
        }
        public static void setEdgeMatVisibleColumns(bool[] vis)
        {
            if (vis == null || vis.Length != EDGE_MAT_VISIBLE_COLUMNS.Length)
                return;
            copyBooleanArray(EDGE_MAT_VISIBLE_COLUMNS, vis);
            EDGE_MAT_VISIBLE_COLUMNS_COUNT = getTrueCount(EDGE_MAT_VISIBLE_COLUMNS);
        }
        public static void setCoreMatVisibleColumns(bool[] vis)
        {
            if (vis == null || vis.Length != CORE_MAT_VISIBLE_COLUMNS.Length)
                return;
            copyBooleanArray(CORE_MAT_VISIBLE_COLUMNS, vis);
            CORE_MAT_VISIBLE_COLUMNS_COUNT = getTrueCount(CORE_MAT_VISIBLE_COLUMNS);
        }
        public static void setFaceMatVisibleColumns(bool[] vis)
        {
            if (vis == null || vis.Length != FACE_MAT_VISIBLE_COLUMNS.Length)
                return;
            copyBooleanArray(FACE_MAT_VISIBLE_COLUMNS, vis);
            FACE_MAT_VISIBLE_COLUMNS_COUNT = getTrueCount(FACE_MAT_VISIBLE_COLUMNS);
        }

        /// <summary>
        /// Unlike the other setters, this one replaces the array with a new copy, so references
        /// taken earlier keep the old flags.
        /// </summary>
        public static void setProfileVisibleColumns(bool[] vis)
        {
            if (vis == null || vis.Length != PROFILE_VISIBLE_COLUMNS.Length)
                return;
            PROFILE_VISIBLE_COLUMNS = copyBooleanArray(vis);
            PROFILE_VISIBLE_COLUMNS_COUNT = getTrueCount(PROFILE_VISIBLE_COLUMNS);
        }
        public static void setProfMatVisibleColumns(bool[] vis)
        {
            if (vis == null || vis.Length != PROF_MAT_VISIBLE_COLUMNS.Length)
                return;
            copyBooleanArray(PROF_MAT_VISIBLE_COLUMNS, vis);
            PROF_MAT_VISIBLE_COLUMNS_COUNT = getTrueCount(PROF_MAT_VISIBLE_COLUMNS);
        }
        public static void setBndVisibleColumns(bool[] vis)
        {
            if (vis == null || vis.Length != BND_VISIBLE_COLUMNS.Length)
                return;
            copyBooleanArray(BND_VISIBLE_COLUMNS, vis);
            BND_VISIBLE_COLUMNS_COUNT = getTrueCount(BND_VISIBLE_COLUMNS);
        }

        public static void setFurVisibleColumns(bool[] vis)
        {
            if (vis == null || vis.Length != FUR_VISIBLE_COLUMNS.Length)
                return;
            copyBooleanArray(FUR_VISIBLE_COLUMNS, vis);
            FUR_VISIBLE_COLUMNS_COUNT = getTrueCount(FUR_VISIBLE_COLUMNS);
        }
        public static void setAccVisibleColumns(bool[] vis)
        {
            if (vis == null || vis.Length != ACC_VISIBLE_COLUMNS.Length)
                return;
            copyBooleanArray(ACC_VISIBLE_COLUMNS, vis);
            ACC_VISIBLE_COLUMNS_COUNT = getTrueCount(ACC_VISIBLE_COLUMNS);
        }

        /// <summary>
        /// Returns a copy of noMat when the name is null or empty; with a path of {"A","B"} and
        /// name "X" the result is "A/B/X".
        /// </summary>
        public static string getMaterialFullName(string name, string[] path, bool withPath, string noMat)
        {
            if (string.IsNullOrEmpty(name))
                return string.Copy(noMat);
            string res = name;
            if (withPath && path != null && path.Length > 0)
            {
                // Walks the path from last to first, prepending each level, so the outermost
                // folder ends up leftmost.
                for (int i = path.Length - 1; i > -1; --i)
                    res = path[i] + '/' + res;
            }
            return res;
        }
        public static string getMaterialFullName(string name, string[] path, bool withPath)
        {
            return getMaterialFullName(name, path, withPath, ItemsUtils.NO_MAT);
        }
        /// <summary>
        /// Returns null, not an empty array, for a null or empty source.
        /// </summary>
        protected internal static bool[] copyBooleanArray(bool[] from)
        {
            if (from == null || from.Length == 0)
                return null;
            bool[] to = new bool[from.Length];
            for (int i = 0; i < from.Length; ++i)
                to[i] = from[i];
            return to;
        }
        /// <summary>
        /// Both arrays must be non-null and "to" at least as long as "from"; the setters guarantee
        /// this by checking lengths first.
        /// </summary>
        protected internal static void copyBooleanArray(bool[] to, bool[] from)
        {
            for (int i = 0; i < from.Length; i++)
                to[i] = from[i];
        }
        protected internal static int getTrueCount(bool[] arr)
        {
            int res = 0;
            for (int i = 0; i < arr.Length; i++)
                if (arr[i])
                    ++res;
            return res;
        }
        // выбор "разрешенных" для рисования палоски данных
		public static string[] getVisibleStrings(string[] data, bool[] vis)
		{
			System.Collections.Generic.List<string> res = new System.Collections.Generic.List<string>();
			// data must have at least vis.Length entries; each visible cell goes through
			// fo.FurUtil.getString before being added.
			for (int i = 0; i < vis.Length; i++)
				if (vis[i])
					res.Add(fo.FurUtil.getString(data[i]));
			// Returns null instead of an empty array when no column is visible, so callers must
			// check for it.
			if (res.Count != 0)
				return res.ToArray();
			return null;
		}
	}
}

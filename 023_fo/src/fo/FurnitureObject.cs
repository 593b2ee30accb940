/*
 * Abstract base for furniture objects bound to bCAD drawing objects. On top of CommentedObject it
 * adds static drawing settings and error flags shared by all instances. It also sets the contract
 * each subclass fills: build itself from a bCAD object index, report a price, compare with an
 * object index or another IFurnitureObject, and return its data and its type.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using drarebex;
using drarebex.sys;
using drarebex.util;

using CyteRel.bCAD4;
using System.Windows.Forms;

using bcadCam = CyteRel.bCAD4.bCAD;
using CyteRel.Plugins.Furniture;
using fo.material;


namespace fo
{
    public abstract class FurnitureObject : CommentedObject, IFurnitureObject
    {

        #region 静态常量和静态变量
        
        /// <summary>
        /// These flags are static, so a value set by one object is seen by all of them.
        /// </summary>
        public static bool ERR_ST = false;
        public static bool ERR_PR = false;
        public static bool ERR_SL = false;
        public static bool ERR_MS = false;
        public const int ERR_OK = 0;
 	    public const int ERR_CONTOUR = 1;
 	    public const int ERR_EDGE = 2;
        public const int ERR_HOLE = 3;
        public int ERR_CODE;
        /// <summary>
        /// What the board checks give: the contours are usable, or a form milling, sawcut or hole
        /// outline is too small to build.
        /// </summary>
        public const int VALID = 0;
        public const int LESS_SIZE_STATE = 1;

        public static string FACE_NAME = foStrings.FACE_NAME;

        public static string BACK_NAME = foStrings.BACK_NAME;

        public static string EDGE_NAME = foStrings.EDGE_NAME;

        public static string HOLE_NAME = foStrings.HOLE_NAME;

        public static string FM_NAME = foStrings.FM_NAME;

        /// <summary>
        /// Every instance holds the same value from StdGuids.
        /// </summary>
        protected internal readonly Guid inseparableObjGuid = StdGuids.InseparableObjGuid;

        public static double tolerance = 0.001;//为精度而设的.  

        public static string PATH = null;

        public static string pattAxis = "Center";

        public static string patt3D = "Solid";

        public static double axisScale = 1.0;//刻度缩放值

        public static double axisWidth = 0.5;//中心线宽(中心线对象的宽度由上个和当前参数作乘积而确定)

        public static double lineWidth = 1.0;//线宽
        
        public static int clrAxis = 14;

        public static int clr3D = 0;

        public static int clr2D = 0;

        public static double maxSolidAxis = 12;//中心线区分实体与否的值
        #endregion

        public FurnitureObject()
        {
            // The material folder path is computed once, by the first object built through this
            // constructor, and then reused.
            if (PATH == null)
            {
                PATH = baseDir.getDataBankDir() + "material\\";
            }
        }

        public FurnitureObject(bCADEditor ctxt)
            : this()
        {
            _ctxt = ctxt;
        }

        public FurnitureObject(string name)
            : this()
        {
            _name = FurUtil.getString(name);
        }

        /// <summary>
        /// Goes straight to the CommentedObject copy constructor, so the parameterless constructor
        /// and its PATH setup do not run here.
        /// </summary>
        public FurnitureObject(FurnitureObject obj)
            : base(obj)
        {
        }

        /// <summary>
        /// This field is static, so each call of the editor constructor replaces the editor for
        /// every object.
        /// </summary>
        public static bCADEditor _ctxt = null;

        /// <summary>
        /// 从序号为idx的软件对象上创建自定义对象
        /// </summary>
        public abstract bool fromBCAD(int idx);

        /// <summary>
        /// 返回当前的零售价
        /// </summary>
        public abstract double getPrice();

        /// <summary>
        /// 是否和指定序号的软件对象等值
        /// </summary>
        public abstract bool equals(int idx);

        public abstract bool equals(IFurnitureObject obj);

        public abstract FurnitureObjectData getData();

        /// <summary>
        /// 返回源对象的类型
        /// </summary>
        public abstract int ObjType { get; }
    }
}

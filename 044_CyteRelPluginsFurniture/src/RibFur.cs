
/*
 * Holds one set of shelf or partition settings: count, board size, gap from the foot pad, face,
 * back and edge materials, thickness, grain direction and edge type. One constructor gives
 * starting values and the other copies them from another instance.
 */
namespace CyteRel.Plugins.Furniture
{
    //********************************************
    //* 类型: class
    //* 名称: RibFur
    //* 用途: 隔板/隔层参数
    //********************************************
    public class RibFur
    {
        public int number = 0;		///隔层数量
        public double width = 0;			///隔板宽度
        public double height = 0;			///隔板高度
        public double landing = 0;			///隔板与柜子脚垫的间距
        public fo.Material material = null;	///隔板材料
        public fo.Material faceMaterial = null;	///隔板材料
        public fo.Material backMaterial = null;	///隔板材料
        public int m_eMatType = 0 ;
        public fo.Material edgeMaterial = null;///隔板封边材料
        public double thickness = 0;		///隔板厚度
        public double texture = 0;			///隔板材料方向
        public int edge = 0;                //封边类型

        /// <summary>
        /// Every field is set again here, overriding the zero initializers, so a new instance
        /// starts as zero layers of a 300 by 500 board, 16 thick, with edge type 85.
        /// </summary>
        public RibFur()
        {
            number = 0;
            width = 300;
            height = 500;
            landing = 0;
            // All four material references start null and stay so until a caller assigns them.
            material = null;
            faceMaterial = null;
            backMaterial = null;
            edgeMaterial = null;
            thickness = 16;
            texture = 0;
            edge = 85;
            m_eMatType = 0;
        }

        /// <summary>
        /// Copies all twelve fields from p. Reading p.number throws a NullReferenceException when p
        /// is null.
        /// </summary>
        public RibFur(RibFur p)
        {
            number = p.number;
            width = p.width;
            height = p.height;
            landing = p.landing;
            material = p.material;
            faceMaterial = p.faceMaterial;
            backMaterial = p.backMaterial;
            edgeMaterial = p.edgeMaterial;
            thickness = p.thickness;
            texture = p.texture;
            edge = p.edge;
            m_eMatType = p.m_eMatType;
        }
    };
}

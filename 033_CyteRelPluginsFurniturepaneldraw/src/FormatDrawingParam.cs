using drarebex.geom;
using CyteRel.Plugins.Furniture;
using CyteRel.Works.Core;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
    /// <summary>
    /// Параметры для чертежа панели с разными видами - лицо и задник на отдельных форматках.
    /// </summary>
    public class FormatDrawingParam : SimpleDrawingParam
    {

        /// <summary>
        /// Ширина таблицы лицо.
        /// </summary>
        public double face_width = 0.0;

        /// <summary>
        /// Высота таблицы лица.
        /// </summary>
        public double face_height = 0.0;

        /// <summary>
        /// Ширина таблицы задник.
        /// </summary>
        public double back_width = 0.0;

        /// <summary>
        /// Высота таблицы задника.
        /// </summary>
        public double back_height = 0.0;

        /// <summary>
        /// Высота таблицы с обрезами.
        /// </summary>
        public double corner_height = 0.0;

        /// <summary>
        /// Высота колпака на вид спереди.
        /// </summary>
        public double hole_cap_face_height = 0.0;

        /// <summary>
        /// Высота колпака на вид сзади.
        /// </summary>
        public double hole_cap_back_height = 0.0;

        /// <summary>
        /// Высота рабочей области эскиза на первом формате.
        /// </summary>
        public double firstPageDrawH = 0.0;

        /// <summary>
        /// Ширина рабочей области эскиза на первом формате.
        /// </summary>
        public double firstPageDrawW = 0.0;

        /// <summary>
        /// Высота рабочей области эскиза на втором формате.
        /// </summary>
        public double secondPageDrawH = 0.0;

        /// <summary>
        /// Ширина рабочей области эскиза на втором формате.
        /// </summary>
        public double secondPageDrawW = 0.0;

        /// <summary>
        /// Количество форматов.
        /// </summary>
        public int formatCount = 1;

        /// <summary>
        /// Starts with one format and all table and page sizes at zero, on top of the base class
        /// defaults.
        /// </summary>
        public FormatDrawingParam()
        {
        }

    }// class FormatDrawingParam
}

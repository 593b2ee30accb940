/*
 * Base for the Kaskad sections: it maps the section type code to an insert-block identifier, and
 * holds the part codes and offsets that subclasses use to place supports and insertion points. It
 * also builds insertion rules as rows of points stepped along Y. A subclass such as Support10
 * picks codes and offsets by m_type and passes them to getSecInsertRule.
 */
using System;
using drarebex.sydevia.nonfood.objtypes;
using CyteRel.bCAD4;
using static SupportClass;
using drarebex.sydevia.nonfood.creator;
using System.Windows.Forms;

namespace drarebex.sydevia.nonfood.objtypes.kaskad
{
    /// <summary>
    /// абстрактный класс для реализации секции "Каскад"
    /// </summary>
    public abstract class KaskadSection : Section
    {
        /// <summary>
        /// Section type codes kept in m_type. In Support10, types 1 and 2 use LEN_1800 and types 3
        /// and 4 use LEN_2300, while odd codes use the _600 offsets and even codes the _900 ones.
        /// </summary>
        protected internal const int SEC_1800_600 = 1;
        protected internal const int SEC_1800_900 = 2;
        protected internal const int SEC_2300_600 = 3;
        protected internal const int SEC_2300_900 = 4;
        
                                      
        /// <summary>
        /// Support object codes, picked by a subclass's SupportObjAlias according to section
        /// length; Support10 returns the STAINLESS10 pair.
        /// </summary>
        protected internal string STAINLESS05_1800 = "63697";
        protected internal string STAINLESS05_2300 = "63698";
        protected internal string STAINLESS06_1800 = "63703";
        protected internal string STAINLESS06_2300 = "63704";
        protected internal string STAINLESS07_1800 = "63699";
        protected internal string STAINLESS07_2300 = "63700";
        protected internal string STAINLESS08_1800 = "63705";
        protected internal string STAINLESS08_2300 = "63706";
        protected internal string STAINLESS09_1800 = "63701";
        protected internal string STAINLESS09_2300 = "63702";
        protected internal string STAINLESS10_1800 = "63707";
        protected internal string STAINLESS10_2300 = "63708";
                
        protected internal string POWDER05_1800 = "";
        protected internal string POWDER05_2300 = "";
        protected internal string POWDER06_1800 = "";
        protected internal string POWDER06_2300 = "";
        protected internal string POWDER07_1800 = "";
        protected internal string POWDER07_2300 = "";
        protected internal string POWDER08_1800 = "";
        protected internal string POWDER08_2300 = "";
        protected internal string POWDER09_1800 = "76715";
        protected internal string POWDER09_2300 = "76716";
        protected internal string POWDER10_1800 = "76724";
        protected internal string POWDER10_2300 = "76725";
        

        protected internal string STAINLESS_BUCKLE_600 = "60628";
        protected internal string STAINLESS_BUCKLE_900 = "60629";
        
        // если дельта X положительная - смещение вправо, отрицательная - смещение влево
        protected internal double SUPPORT_DELTAX_600 = 298;
        /// <summary>
        /// Half the spacing between the supports: Support10 shifts the left support by minus and
        /// the right by plus this value, so a 900 section's supports end up 896 apart.
        /// </summary>
        protected internal double SUPPORT_DELTAX_900 = 448;

        // дельта между вставками поперечин
        protected internal double INS_DELTAY = 50;

        // смещение относительно левого нижнего угла секции по оси Z
        protected internal double INS_Z = 12.5;

        // смещение по оси Y относительно левого нижнего угла секции при вставке поперечин
        protected internal double INS_STARTY1 = 87.5;

        protected internal double INS_STARTY2 = 374.5;

        /// <summary>
        /// Gap left at the far end of the rows; for a 1800 section the rows end at 1800 - 87.5 =
        /// 1712.5.
        /// </summary>
        protected internal double INS_ENDDELTAY1 = 87.5;

        protected internal double LEN_1800 = 1800;
        protected internal double LEN_2300 = 2300;

        protected internal KaskadSection( )
        {
        }

        /// <summary>
        /// Under the parameterless constructor m_type stays -1 until readData restores it, and
        /// until then the type switches here and in Support10 throw.
        /// </summary>
        protected internal KaskadSection( int type )
            : base( type )
        {
        }

        /// <summary>
        /// присваиваем имя таблицы базы данных
        /// </summary>
        public override string DataBaseTableName
        {
            get { return "KaskadBlock"; }
        }

        /// <summary>
        /// Возвращает массив с guid блока вставка секции
        /// </summary>
        /// <returns></returns>
        public override ulong[] getSectionsInsGuid()
        {                   
            // Types of the same length share one section block, whatever their width offsets.
            switch ( m_type  )
            {
                case SEC_1800_600:
                case SEC_1800_900:
                    return RuleTypeEnum.KASKAD_SEC_1820;

                case SEC_2300_600:
                case SEC_2300_900:
                    return RuleTypeEnum.KASKAD_SEC_2300;
                default:
                   throw new ApplicationException ( "Unknown type");
            }
           
            
        }

        /// <summary>
        /// Генерирует правило вставки для секции
        /// </summary>
        /// <returns></returns>
        protected internal virtual InsertRule getSecInsertRule( double sY, double eY, double dY,
                                                  double x, double z, double[] dir, ulong[] guid )
        {
            // insert y,z - смещение относительно левого нижнего угола 
            InsPointPointsDir poi = new InsPointPointsDir(new Tform());
            // Every point of this rule goes into this single direction series.
            int dirid = poi.addNewSeries(dir);

            // The bound is inclusive and the step is accumulated. From 87.5 to 1712.5 by 50 this
            // adds 33 rows, the last at 1687.5. If eY is below sY, no point is added, and dY must
            // be positive for the loop to end.
            for ( double i = sY; i <= eY; i = i + dY )
            {
                poi.addPoint( dirid, new double[] { x, i, z } );
            }

            return new InsertRule( guid, poi ); 
        }

        /// <summary>
        /// Генерирует правило вставки для секции
        /// </summary>
        /// <returns></returns>
        protected internal virtual InsertRule getSecInsertRule( double[] y, double x, double z, ulong[] guid )
        {
            // Plain points with no direction, one for each y value at the given x and z, in array
            // order.
            InsPointPoints poi = new InsPointPoints(new Tform());                                    
            
            for ( int i = 0; i < y.Length; i++ )
            {
                poi.addPoint( new double[] { x, y[i], z } );
            }

            return new InsertRule( guid, poi );
        }        

    }
}

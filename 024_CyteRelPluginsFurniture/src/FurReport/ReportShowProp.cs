/*
 * Tracks which report columns are visible: each column takes its flag from a report property
 * chosen through m_assocValIdx, so one property can drive several columns; all flags start true.
 */
namespace CyteRel.Plugins.Furniture.FurReport
{
    public class ReportShowProp
    {
        private bool m_showAll;
        private bool[] m_reportVis;
        private bool[] m_reportPropVal;
        /// <summary>
        /// Entry i names the property for column i; it needs at least valueQty entries, each below
        /// reportValQty, or getReportColumnVisibility throws.
        /// </summary>
        private int[] m_assocValIdx;
        private int m_imgIdx;
        
        public ReportShowProp(int valueQty,int reportValQty,int[] assocValIdx,int imgIdx) {
            m_reportPropVal=initBooleanArr(reportValQty,true);
            m_reportVis=initBooleanArr(valueQty,true);
            m_assocValIdx=assocValIdx;
            m_imgIdx=imgIdx;
        }
        
        private bool[] initBooleanArr(int qty,bool defVal) {
            bool[] b_arr=new bool[qty];
            for(int i=0;i<b_arr.Length;i++) {
                b_arr[i]=defVal;
            }
            
            return b_arr;
        }
                
        private bool[] getReportColumnVisibility() {
            for(int i=0;i<m_reportVis.Length;i++) {
                m_reportVis[i]=m_reportPropVal[m_assocValIdx[i]];
            }
            bool[] b_arr=new bool[m_reportVis.Length];
            // Returns a copy, so callers cannot change m_reportVis.
            ItemsUtils.copyBooleanArray(b_arr,m_reportVis);
            
            return b_arr;
        }
               
        public bool ShowAll {
            get {
                return m_showAll;
            }
            set {
                m_showAll=value;
            }
        }
    }
}

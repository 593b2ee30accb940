/*
 * Builds the report text that states the saw blade widths, and any allowance, used by a sawing
 * operation, wrapped in a StringRect for layout. The widths come from the operation's regime if
 * there is one, otherwise from its machine, and otherwise from the cuts recorded in its first
 * cutting ticket.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics.Eventing.Reader;
using System.Diagnostics.Eventing;
using System.Drawing.Text;
using System.Windows.Forms;
using CyteRel.Works.Core.GdiPlus;
using CyteRel.Works.Manufacturing;
using CyteRel.Works.Core.Measures;
using CyteRel.WinApp.Tables;

namespace bCutter.Reporting
{
    internal class CommonReportDocument
    {
        /// <summary>
        /// When both widths give equal BringToDefault values, a single saw string is written;
        /// otherwise the direct and cross widths are listed separately. Example: a regime with 4 mm
        /// direct and 4 mm cross blades and a 1 mm allowance gives SawString, a space, the 4 mm
        /// width, then the allowance text.
        /// </summary>
        public static StringRect RegimeString( ISawing operation )
        {
            String regimeStr = String.Empty;
            MeasuredValue cutWidht, crossCutWidth;

            // Starts at zero millimetres, so adding Regime.DirectCut.Allowance gives a value in a
            // known unit; without a regime it stays zero.
            MeasuredValue allowance = new MeasuredValue( 0, MeasureSystem.Millimeter );
            if( operation.Regime == null )
            {
                if( operation.Machine == null )
                {
                    // With neither regime nor machine, this needs at least one ticket in ticket
                    // group 0 and reads only the first of them.
                    CuttingTicket ticket = operation.GetTicketGroup( 0 )[ 0 ];
                    var list = ticket.CuttingList;
                    var count = ticket.CutsCount;

                    cutWidht = new MeasuredValue( MeasuredValue.zero, MeasureSystem.Millimeter );
                    crossCutWidth = new MeasuredValue( MeasuredValue.zero, MeasureSystem.Millimeter );

                    // A later cut of the same orientation overwrites the earlier width, and the
                    // scan stops once both widths are non-zero. If the ticket has no horizontal or
                    // no vertical cut, that width stays zero.
                    for( uint i = 0; i < count; i++ )
                    {
                        var cut = list[ (int)i ];
                        if( cut.IsHorizontal ) cutWidht = new MeasuredValue( cut.Width, MeasureSystem.Millimeter );
                        if( cut.IsVertical ) crossCutWidth = new MeasuredValue( cut.Width, MeasureSystem.Millimeter );
                        if( cutWidht != MeasuredValue.zero && crossCutWidth != MeasuredValue.zero )
                            break;
                    }
                }
                else
                {
                    cutWidht = new MeasuredValue( operation.Machine.CutBladeWidth, MeasureSystem.Millimeter );
                    crossCutWidth = new MeasuredValue( operation.Machine.CrosscutBladeWidth, MeasureSystem.Millimeter );
                }
            }
            else
            {
                cutWidht = new MeasuredValue( operation.Regime.DirectCut.BladeThickness, MeasureSystem.Millimeter );
                crossCutWidth = new MeasuredValue( operation.Regime.CrossCut.BladeThickness, MeasureSystem.Millimeter );
                allowance = allowance + operation.Regime.DirectCut.Allowance;
            }

            if( cutWidht.BringToDefault == crossCutWidth.BringToDefault )
            {
                regimeStr += ReportTitles.SawString + " " + cutWidht.ToString( "T" );
                // Allowance is only ever set when a regime exists, so this branch appends it
                // only then.
                if( operation.Regime != null && allowance.BringToDefault > 0 )
                    regimeStr += allowance.ToString();
            }
            else
            {
                // With different blades, the direct and cross widths are listed separately and the
                // allowance is not shown.
                regimeStr += ( ReportTitles.SawDirect + cutWidht.ToString( "T" ) + ",  " );
                regimeStr += ( ReportTitles.SawCross + crossCutWidth.ToString( "T" ) );
            }

            return new StringRect( regimeStr );
        }
    }
}

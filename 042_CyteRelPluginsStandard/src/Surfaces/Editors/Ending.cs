/*
 * Supplies what a SurfaceEditor needs for the Ending tool. It provides a form bound to
 * EndingSettings.Default and a selector that first asks for a single contour of any closure, then
 * for unclosed wires with Amount.Double under the arc prompt. It also builds an EndingSurface from
 * the selector's Generatins and Envelopes lists.
 */
using drarebex.geom;
using drarebex.geom.g3D;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Surfaces.Editors.UI;
using CyteRel.Plugins.Standard.Properties;
using System;
using System.Collections.Generic;


namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    [PluginAttribute("Standard.Ending")]
    public class Ending : SurfaceEditor
    {
        protected override SurfaceForm CreateForm()
        {
            return new SurfaceForm(EndingSettings.Default);
        }

        protected override WireframeSelector CreateSelector()
        {
            return new WireframeSelector(
                WireframeSelector.Amount.Single,
                WireframeSelector.Closure.Any,
                Messages.IDS_SELECT_CONTOUR,
                WireframeSelector.Amount.Double,
                WireframeSelector.Closure.Unclosed,
                Messages.IDS_SELECT_ARC
            );
        }

        protected override KinematicSurface CreateSurface(SurfaceForm form, WireframeSelector selector)
        {
            EndingSurface endSurf;
            // Both selector lists are copied to arrays at the moment the surface is created.
            endSurf = new EndingSurface(form, selector.Generatins.ToArray(), selector.Envelopes.ToArray());
            return endSurf;
        }

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            // The culture is set first so the Strings captions come out in the requested language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, Strings.Surfaces, Strings.Surfaces, Strings.Ending, Images.ConeSweeper);
        }
    }
}

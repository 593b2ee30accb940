/*
 * Defines surface-building tools that share one flow. A selector asks for generating and directing
 * curves, and a MorpherForm supplies the settings. CreateSurface turns both curve sets into MLine
 * lists, builds a formative net from them and wraps it in a MultilineSurface. The three plugin
 * classes differ in their menu entry. ThreeBorders and TwoSliders also ask for a single set of
 * generating curves instead of the default amount.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using drarebex.geom;
using drarebex.geom.g2D;
using drarebex.geom.g3D;
using CyteRel.Plugins.Standard.Surfaces.Geometry;
using CyteRel.bCAD4;
using drarebex.sys;
using CyteRel.Plugins.Standard.Surfaces.Editors.UI;

namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    public abstract class Morpher : SurfaceEditor
    {
        protected override SurfaceForm CreateForm()
        {
            return new MorpherForm(MorpherSettings.Default);
        }
        /// <summary>
        /// Amount requested for the generating curves; subclasses override it, while the directing
        /// curves always use Amount.Double in CreateSelector.
        /// </summary>
        protected virtual WireframeSelector.Amount GeneratorsCount
        {
            get { return WireframeSelector.Amount.Double; }
        }
        protected override WireframeSelector CreateSelector()
        {
            return new WireframeSelector(
                    GeneratorsCount,
                    WireframeSelector.Closure.Unclosed,
                    Messages.SelectGeneratingCurve,
                    WireframeSelector.Amount.Double,
                    WireframeSelector.Closure.Unclosed,
                    Messages.SelectDirectingCurve);
        }

        /// <summary>
        /// Generation info 0 and 1 supply the two dimensions given to CreateRagRepresentation, in
        /// that order. That call comes only after PrepareNet has run on the net built from the two
        /// line lists.
        /// </summary>
        protected override KinematicSurface CreateSurface(SurfaceForm form, WireframeSelector selector)
        {
            IToolUI _btl = null;
            MorpherForm _form = (MorpherForm)form;
            GenerationInfo _fitGen = _form.GetGenerationInfo(0);
            GenerationInfo _fitSle = _form.GetGenerationInfo(1);

            // Generators and envelopes go through the same conversion with the same form, and the
            // null IToolUI passed here is also what PrepareNet receives.
            List<MLine> _gens = PolyMorpher.CreateLines(selector.Generatins, _form, _btl, null);
            List<MLine> _env = PolyMorpher.CreateLines(selector.Envelopes, _form, _btl, null);

            CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces.SurfaceFormativeNet net =
                new CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces.SurfaceFormativeNet(_gens, _env);

            net.PrepareNet(_form, _btl);
            net.CreateRagRepresentation(_fitGen._dimention, _fitSle._dimention);
            
            return new CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces.MultilineSurface(net, _form);
        }
    }
    [Plugin("Standard.FourBorders")]
    public class FourBorders : Morpher
    {
        /// <summary>
        /// This is an iterator, so the language and UI culture are set only when the caller
        /// enumerates the result, not when the method is called. new CultureInfo(langID) throws for
        /// an unknown culture ID, and the thread culture stays changed afterwards.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, (string)Messages.Surfaces, (string)Messages.Surfaces, (string)Messages.FourBordersSurface, Images.FourBordersSurface);
        }
    }
    [Plugin("Standard.ThreeBorders")]
    public class ThreeBorders : Morpher
    {
        protected override WireframeSelector.Amount GeneratorsCount
        {
            get { return WireframeSelector.Amount.Single; }
        }
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, (string)Messages.Surfaces, (string)Messages.Surfaces, (string)Messages.ThreeBordersSurface, Images.ThreeBordersSurface);
        }
    }
    [Plugin("Standard.TwoSliders")]
    public class TwoSliders : Morpher
    {
        protected override WireframeSelector.Amount GeneratorsCount
        {
            get { return WireframeSelector.Amount.Single; }
        }
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, (string)Messages.Surfaces, (string)Messages.Surfaces, (string)Messages.TwoSlidersSurface, Images.TwoSlidersSurface);
        }
    }
}

/*
 * Registers a surface-editor plugin that builds a SweepSurface from two picks: first a single
 * contour, open or closed, then a single unclosed arc. The overrides supply the parameter form
 * (seeded from ConeMorpherSettings.Default), the selection rules, and the surface built from the
 * selector's generatrix and envelope lists. GetUIInfo switches language and UI culture before it
 * yields one tool entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Surfaces.Editors.UI;

namespace CyteRel.Plugins.Standard.Surfaces.Editors {
    [PluginAttribute("Standard.ConeSweeper")]
    public class ConeSweeper : SurfaceEditor {
        protected override SurfaceForm CreateForm() {
            return new SurfaceForm(ConeMorpherSettings.Default);
        }

        protected override WireframeSelector CreateSelector() {
            // The first pick is one contour with any closure and the second is one unclosed arc,
            // each with its own prompt.
            return new WireframeSelector(WireframeSelector.Amount.Single, WireframeSelector.Closure.Any, Messages.IDS_SELECT_CONTOUR,
                WireframeSelector.Amount.Single, WireframeSelector.Closure.Unclosed, Messages.IDS_SELECT_ARC);
        }

        protected override KinematicSurface CreateSurface(SurfaceForm form, WireframeSelector selector) {
            SweepSurface surface = new SweepSurface(form, selector.Generatins.ToArray(), 
                         selector.Envelopes.ToArray());

            return surface;
        }

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools) {
            bCAD.LanguageID = langID;
            // The thread UI culture is set before the Properties.Strings lookups below, so the
            // entry's texts resolve in the requested language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(
                bcadVers.Standard, Properties.Strings.Surfaces,
                Properties.Strings.SweepCone, Properties.Strings.SweepCone, Images.ConeSweeper);
        }
    }
}

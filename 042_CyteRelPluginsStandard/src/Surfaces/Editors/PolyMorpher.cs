/*
 * Builds a multiline surface from two sets of unclosed curves picked by the user. The selector
 * gathers the generating and the directing curves. CreateSurface turns each curve into an MLine,
 * puts both lists into a SurfaceFormativeNet and prepares it with the form settings. It then
 * derives a ruled representation from the dimensions of the two generation infos and wraps the net
 * in a MultilineSurface.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using System.Windows.Forms;
using drarebex;
using CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces;
using CyteRel.Plugins.Standard.Surfaces.Geometry;
using drarebex.geom;
using drarebex.util.editor;
using CyteRel.Plugins.Standard.Surfaces.Editors.UI;
using CyteRel.Plugins.Standard.Surfaces.Editors;

namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
	[Plugin("Standard.MultilineSurface")]
	public class PolyMorpher : SurfaceEditor
	{
		protected override SurfaceForm CreateForm()
		{
			return new PolyMorpherForm(PolyMorpherSettings.Default);
		}

		protected override WireframeSelector CreateSelector()
		{
			return new WireframeSelector(
				WireframeSelector.Amount.Nonzero, 
				WireframeSelector.Closure.Unclosed, 
				Messages.SelectGeneratingCurve,
				WireframeSelector.Amount.Nonzero,
				WireframeSelector.Closure.Unclosed, 
				Messages.SelectDirectingCurve);
		}

		protected override KinematicSurface CreateSurface(SurfaceForm form, WireframeSelector selector)
		{
			// Stays null here; CreateLines gets a null message, so it never calls ShowProgress on
			// it.
			IToolUI tool = null;

			PolyMorpherForm theForm = (PolyMorpherForm)form;
			// Entries 0 and 1 hold the settings for the two net directions; only their _dimention
			// is read below.
			var utdir = theForm.GetGenerationInfo(0);
			var uddir = theForm.GetGenerationInfo(1);

			List<MLine> ulist = CreateLines(selector.Generatins,theForm,tool,null);
			List<MLine> vlist = CreateLines(selector.Envelopes,theForm,tool,null);

			// create contour net representation
			SurfaceFormativeNet net = new SurfaceFormativeNet(ulist, vlist);
			net.PrepareNet(theForm, tool);

			// for resulting surface auto-ordered contours we produce minimal ruled surface representation
			net.CreateRagRepresentation(utdir._dimention, uddir._dimention);

			return new MultilineSurface(net, theForm);
		}
		#region UI methods
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			// GetUIInfo is an iterator, so these culture settings run on the first enumeration
			// step, not when GetUIInfo is called, and still before the Messages strings are read.
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			yield return new ToolUIEnrty(
				bcadVers.Standard,
				Messages.Surfaces,
				Messages.Surfaces,
				Messages.MultilineSurface,
				Images.MultilineSurface);
		}
		#endregion

		internal static List<MLine> CreateLines(List<int> ids, IGenerationInfo info, IToolUI ui, string message)
		{
			List<MLine> lines = new List<MLine>();
			for (int i = 0; i < ids.Count; i++)
			{
				if (!string.IsNullOrEmpty(message))
				{
					ui.ShowProgress(message, i, ids.Count);
				}
				double peri = bCAD.calculatePerimeter(ids[i]);
				// Point count is the perimeter divided by the tolerance; for example, perimeter
				// 100 and tolerance 0.5 give 200, and 400 is passed to GetCurveAp.
				double pnum = peri / info.IntersectionTolerance;

				lines.Add(MLine.GetCurveAp(bCAD.getObjectShape(ids[i]), 2 * pnum, false));
			}
			return lines;
		}

	}
}

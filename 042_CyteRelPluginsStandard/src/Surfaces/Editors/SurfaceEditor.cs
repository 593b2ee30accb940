/*
 * Runs a surface-building command as a fixed pipeline: a subclass supplies a wireframe selector, a
 * settings form and the surface object. bcadmain selects the input, shows the form modally, then
 * builds the surface and its CAD objects. ConeMorpher is one subclass, pairing one contour with
 * one unclosed arc into a ConeSurface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces;

namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
	public abstract class SurfaceEditor : bCAD
	{
		#region Abstract Members

		protected abstract SurfaceForm CreateForm();

		protected abstract WireframeSelector CreateSelector();

		protected abstract KinematicSurface CreateSurface(SurfaceForm form, WireframeSelector selector);

		#endregion

		#region bCAD Members

		public override void bcadmain()
		{
			try
			{
				WireframeSelector selector = CreateSelector();
				// A declined selection ends the command, but the finally block still unmarks every
				// object.
				if (!selector.Select())
					return;

				using (SurfaceForm form = CreateForm())
				{
					if (ShowModalForm(form) != System.Windows.Forms.DialogResult.OK)
						return;

					form.GetGenerationInfo(0);
					form.GetGenerationInfo(1);

					KinematicSurface surface = CreateSurface(form, selector);
					// The order matters: as SweepSurface shows, PrepareNet builds the resampled
					// lines that CreateSurface reads.
					surface.PrepareNet();
					surface.CreateSurface();
					surface.CreateCADObjects();
					bCAD.fixState(0);
				}
			}
			catch (CalculationException ex)
			{
				CatchError(ex);
			}
			finally
			{
				// Runs on success, on an early return and on any exception, so every object is
				// unmarked whatever the outcome.
				bCAD.objectUnMarkAll();
			}
		}

		#endregion

		#region Protected Members

		protected virtual bool GenerateMesh(KinematicSurface surface)
		{
			return true;
		}

		#endregion

		#region Private Members

		void CatchError(CalculationException ex)
		{
		}

		#endregion
	}

	[Plugin("Standard.ConeMorpher")]
	public class ConeMorpher : SurfaceEditor
	{
		#region SurfaceEditor Members

		protected override SurfaceForm CreateForm()
		{
			return new SurfaceForm(UI.ConeMorpherSettings.Default);
		}

		protected override WireframeSelector CreateSelector()
		{
			// The first pair asks for exactly one contour, open or closed; the second asks for
			// exactly one unclosed arc.
			return new WireframeSelector(
				   WireframeSelector.Amount.Single,
				   WireframeSelector.Closure.Any,
				   Messages.IDS_SELECT_CONTOUR,

				   WireframeSelector.Amount.Single,
				   WireframeSelector.Closure.Unclosed,
				   Messages.IDS_SELECT_ARC
			   );
		}

		protected override KinematicSurface CreateSurface(SurfaceForm form, WireframeSelector selector)
		{
			var surface = new ConeSurface(form,
				selector.Generatins.ToArray(),
				selector.Envelopes.ToArray()
				);

			return surface;
		}

		#endregion

		#region IGetUIInfo Members

		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			// As in the projector tool, the culture is set only once enumeration starts.
			bCAD.LanguageID = langID;

			System.Threading.Thread.CurrentThread.CurrentUICulture =
				new System.Globalization.CultureInfo(langID);

			yield return new ToolUIEnrty(
				bcadVers.Standard,
				Properties.Strings.Surfaces,
				Properties.Strings.MorphedCone,
				Properties.Strings.MorphedCone,
				Images.ConeSweeper
			);
		}

		#endregion
	}
}

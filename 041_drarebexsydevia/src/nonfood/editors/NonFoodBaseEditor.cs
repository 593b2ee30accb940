using System;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood.objtypes;

namespace drarebex.sydevia.nonfood.editors
{
	
	/// <summary> Base-class for bCAD editors. This editors displays non-dynamic NonFood
	/// objects on the screen with the cursor and snapping view.
	/// Also those editors do certain actions with non-dynamic objects (Fantom-Objects
	/// , which represent non-dynamic NonFood objects).
	/// </summary>
	public class NonFoodBaseEditor:Editor
	{
		
		private Fantom m_fantom;

		/// <summary> The tool this editor runs for; the selection editor it pushes runs for the
		/// same tool.</summary>
		protected internal bCADEditor m_ctxt;
		
		/// <summary> The transformation object which is used to convert the three
		/// dimensional space into the two dimensional screen space,
		/// which is determined by the actual view.
		/// </summary>
		protected internal Tform m_scrviewTf;
		
		/// <summary> The transformation object which is used to shift the data, which is
		/// presented on the screen, in the specific place of screen.
		/// The place is determined usually by the position of the cursor.
		/// </summary>
		protected internal Tform m_shiftTf;
		
		/// <summary> The transformation object wich is used to convert the three
		/// dimensional space into the specific view space.
		/// </summary>
		protected internal Tform m_viewTf;
		
		/// <summary> Constructs a NonFoodBaseEditor.</summary>
		public NonFoodBaseEditor()
		{
			m_fantom = null;
			m_scrviewTf = new Tform();
			m_shiftTf = new Tform();
			m_viewTf = new Tform();
		}
		
		/// <summary> Sets a Fantom object to display it.</summary>
		/// <param name="fantom">the Fantom-Object to display.
		/// 
		/// </param>
		public virtual void  setFantom(Fantom fantom)
		{
			m_fantom = fantom;
		}
		
		/// <summary> Creates specific NonFood-Shelving Object.
		/// 
		/// </summary>
		/// <param name="objId">the array of integer values, 
		/// which represent bCAD objects.
		/// </param>
		/// <param name="sec">The specific section in the NonFood-Shelving object,
		/// which contains the {@code objId}'s values.
		/// 
		/// </param>
		/// <returns> NonFood-Shelving object, which is build Sections.
		/// </returns>
		protected internal virtual NonFoodShelving createNonFoodShelving(int[] objId, Section sec)
		{
			NonFoodShelving nfs = objtypes.ProjectObjects.m_shelving.getShelving(objId, sec);
			return nfs;
		}
		
		/// <summary> Gets the first upper object, which has the sections.
		/// Note that the convention here is as following:
		/// If we have the top-object with sections, then we must not qualify 
		/// it as the specific one.
		/// If we have 2 general-type  objects, stay on the different shelfvings,
		/// then we must say, that the lower object contains the specific sections,
		/// on which it stays.
		/// 
		/// </summary>
		/// <param name="obj">The lower object, from which we can reach a Shelving.
		/// </param>
		/// <returns> 
		/// The upper specific object with the sections, 
		/// or null value.
		/// </returns>
		protected internal virtual SecObject getFirstObjectWithSection(SecObject obj)
		{
			SecObject secObj = obj;
			// Walks up the parent chain until it reaches an owner of sections; returns null if
			// none is found.
			while (secObj != null && secObj.getOwnedSections() == null)
			{
				secObj = secObj.getParentObject();
			}
			
			return secObj;
		}
		
		
		/// <summary> Calculates the place in the screen space, in which the fantom object
		/// will be displayed.
		/// 
		/// </summary>
		/// <param name="nFlags">making-snapping mode.
		/// </param>
		/// <param name="world">the cursor's coordinates.
		/// </param>
		protected internal virtual void  calculateEditorTform(int nFlags, double[] world)
		{
			// Only the translation is replaced; the base editor ignores nFlags.
			m_shiftTf.shift(world[0], world[1], world[2]);
		}
		
		
		/// <summary> Overrided method, which is called every time, when a mouse move action
		/// detected.</summary>
		/// <param name="nFlags">the system action number.
		/// 
		/// </param>
		/// <param name="world">the cursor's coordinates.
		/// 
		/// </param>
		public override void  onMouseMove(int nFlags, double[] world)
		{
			base.onMouseMove(nFlags, world);
			// Without a fantom there is nothing to place, so the shift is left as it was.
			if (m_fantom != null)
				calculateEditorTform(nFlags, world);
		}
		
		
		/// <summary> Overrided method, which allows to process the keyboard hits.
		/// 
		/// </summary>
		/// <param name="nChar">the pressed character.
		/// </param>
		public override void  onChar(char nChar)
		{
			// 27 is Escape; it cancels the editor the same way a right click does.
			if (nChar == 27)
				onRButtonDw(0, null);
		}
		
		
		/// <summary> Overrided method, which have to draw a cursor.
		/// But using this method we additionaly draw the Fantom-Object.
		/// </summary>
		public override void  drawCursor(int x, int y)
		{
			base.drawCursor(x, y);
			if (m_fantom != null)
			{
				// The screen and view transforms are read again on every draw, so zooming or
				// panning during placement stays in sync.
				m_scrviewTf = bCAD.getScreenTform();
				m_viewTf = bCAD.getViewTform();
				
				// Screen-from-view composed with view-from-world gives screen-from-world.
				m_scrviewTf.tformTform(m_scrviewTf, m_viewTf);
				Tform renderTf = new Tform();
				// The cursor shift is applied last, so the fantom is drawn at the cursor position
				// in screen space.
				m_scrviewTf.tformTform(renderTf, m_shiftTf);
				
				m_fantom.applyTform(renderTf);
				m_fantom.drawFantom(this);
			}
		}
	}
}

/*
 * Defines editors that collect contour items through a mode number. ContItemEditor stores the mode
 * and lets setMode change it only when isModeSupported accepts the value. ArcEditor handles the
 * first mouse click: it records the start point and the view transform, then moves to the
 * second-point mode. ArcAngle and Arc3Points add only constructors.
 */
using System;
using ContBase;

public abstract class ContItemEditor : drarebex.util.editor.CurEditor
{
	protected internal string m_curMsg;

	protected internal int m_mode;

	public abstract ContItem getContItem(CyteRel.bCAD4.Tform tf);
	protected internal abstract bool isModeSupported(int mode);

	public ContItemEditor( CyteRel.bCAD4.bCADEditor ctxt ) : base( ctxt )
			{}

	/// <summary>
	/// Returns false and leaves m_mode unchanged when the mode is rejected. In ArcEditor
	/// isModeSupported returns true, so every value is accepted.
	/// </summary>
	public virtual bool setMode(int mode)
	{
		if( isModeSupported(mode) )
		{
			m_mode = mode;
		}else
			return false;

		return true;
	}
}
public class ArcEditor : ContItemEditor
{
	protected internal double[] m_pointBeg;
	protected internal double[] m_pointEnd;
	protected internal double[] m_pointCenter;
	/// <summary>
	/// This field hides ContItemEditor.m_mode; this class reads and writes the base field that
	/// setMode sets.
	/// </summary>
	protected internal int m_mode;
	protected internal CyteRel.bCAD4.Tform m_tf;

	/// <summary>
	/// The mode numbers are compared with base.m_mode, the field that setMode writes.
	/// </summary>
	protected internal int FIRST_POINT_MODE = 1;
	protected internal int SECOND_POINT_MODE = 2;
	protected internal int THIRD_POINT_MODE = 3;
	protected internal int PLANE_MODE = 4;
	
	public ArcEditor( CyteRel.bCAD4.bCADEditor ctxt ): base(ctxt)
	{
	}

	public override ContItem getContItem(CyteRel.bCAD4.Tform tf)
	{
		return null;
	}

	protected internal override bool isModeSupported(int mode)
	{
		return true;       
	}
   
	protected internal virtual double[] getCurTformVert(double[] vert)
	{
		return null;
	
	}
   
	/// <summary>
	/// The click position is snapped before it is used. Only FIRST_POINT_MODE acts here, and other
	/// modes only reach the base handler.
	/// </summary>
	public override void onLButtonDw(int nFlags, double[] world)
	{
		applyObjectSnap(nFlags, world);

		base.onLButtonDw(nFlags, world);
		if(base.m_mode == FIRST_POINT_MODE)
		{
			m_pointBeg = new double[]{world[0], world[1],world[2]};

			m_tf = CyteRel.bCAD4.bCAD.getViewTform();

			// A nonzero z is folded into the transform as a z shift, applied to both the direct
			// and inverse matrices. For example, a click at (10,5,3) adds a shift of 3 to the
			// transform, and the stored start point becomes (10,5,0). This keeps later points in
			// that shifted plane.
			if(Math.Abs(m_pointBeg[2])>0.0001)
			{
				CyteRel.bCAD4.Tform trf = new CyteRel.bCAD4.Tform();
				trf.shift(0.0,0.0,m_pointBeg[2]);
				CyteRel.bCAD4.Tform.matrMatrix(m_tf.dir,m_tf.dir,trf.dir);
				CyteRel.bCAD4.Tform.matrMatrix(m_tf.inv,trf.inv,m_tf.inv);
				m_pointBeg[2] = 0.0;
			}

			base.m_mode = SECOND_POINT_MODE;
		}
	}

	public override void drawCursor(int x, int y)
	{
		base.drawCursor(x, y);
	}

}  

public class ArcAngle : ArcEditor
{
	public ArcAngle(CyteRel.bCAD4.bCADEditor ctxt): base(ctxt)
	{
	}
}

public class Arc3Points : ArcEditor
{
	public Arc3Points(CyteRel.bCAD4.bCADEditor ctxt):base(ctxt)
	{
	}
}

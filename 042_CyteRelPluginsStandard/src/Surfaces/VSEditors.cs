/*
 * Provides a numeric text box and a vertex editor for orthogonal moves. FloatEdit keeps a double
 * clamped to a range, parses typed text into it, lets the user change it by dragging while Shift
 * is held, and mirrors it into an optional NumericUpDown. VMoveOrtEditor takes two clicks once
 * vertex selection has finished: the first click fixes a base point and creates a TFVMoveOrt, and
 * the second updates that transform to the cursor and applies it to the selected objects. mode
 * records which click comes next, and drawCursor adds a rubber-band line while the second click is
 * pending.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using drarebex;
using drarebex.sys;
using drarebex.geom;
using drarebex.util;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Surfaces.Editors;

namespace CyteRel.Plugins.Standard.Surfaces
{
	[ToolboxItem(true)]
	public class FloatEdit : TextBox, System.ComponentModel.IComponent
	{
		private bool is_selecting = false;
		/// <summary>
		/// When set, addScaled truncates the value toward zero after clamping, so -2.7 becomes -2.
		/// </summary>
		public bool cut_to_int = false;

		private double d_value;
		private double scale = 1.0;
		private NumericUpDown u_controller;
		private int s_dist;
		/// <summary>
		/// The inclusive [min, max] limits used by CutValue. The parameterless constructor allows
		/// the whole double range.
		/// </summary>
		private double[] range;

		protected override void Dispose ( bool disposing )
		{
			base.Dispose ( disposing );
		}

		public FloatEdit ()
		{
			range = new double[2] { double.MinValue, double.MaxValue };
			this.InitHandlers ();
		}

		public FloatEdit ( double min_val, double max_val, bool c_to_i )
		{
		    range = new double[2] { min_val, max_val };
			this.cut_to_int = c_to_i;
			this.InitHandlers ();
		}

		private void InitHandlers ()
		{
			this.TextChanged += new EventHandler ( this.OnChangeText );
			this.MouseDown += new MouseEventHandler ( this.OnMouseDown );
			this.MouseMove += new MouseEventHandler ( this.OnMouseMove );
			this.KeyDown += new KeyEventHandler ( this.onKeyDown );
			this.KeyUp += new KeyEventHandler ( this.onKeyUp );
		}

		public virtual void updateText ()
		{
			d_value = CutValue( d_value );
			this.Text = d_value.ToString ();
		}

		public virtual double getTextValue ()
		{
			string[] lines = this.Lines;
			// Only the first line of the text is parsed.
			return DigitalParser.ParseDouble ( lines.Length > 0 ? lines[0] : string.Empty );
		}

		private double CutValue(double v) {
			if(v < range[0]) return range[0];
			if(v > range[1]) return range[1];
			return v;
		}

		public virtual void setTextValue(double value_Renamed)
		{
			this.d_value = CutValue(value_Renamed);
			this.Text = d_value.ToString();
		}

		public virtual double getScale ()
		{
			return scale;
		}

		public virtual void setScale ( double new_scale )
		{
			scale = new_scale;
		}

		public virtual void setScale ( int dights )
		{
			// The digit count becomes a step size: 2 gives 10^-2 = 0.01 for each unit passed to
			// addScaled.
			scale = 1.0 / System.Math.Pow ( 10.0, (double)dights );
		}

		public virtual void addScaled ( double v )
		{
			// Example: scale 0.01 and v = -30 lower the value by 0.3 before clamping.
			v = v * scale;
			d_value += v;
			d_value = CutValue(d_value);
			if ( cut_to_int )
				d_value = (int)( d_value );
			updateText ();
		}

		public virtual void setUpDown ( NumericUpDown o )
		{
			if ( o != null )
				u_controller = o;
		}

		public virtual void setIntCut ()
		{
			cut_to_int = true;
		}

		private void OnChangeText ( object source, EventArgs e )
		{
			FloatEdit UI = source as FloatEdit;
			if ( UI != null )
			{
				// Text that cannot be parsed keeps the previous value instead of failing. The
				// range clamp is not applied on this path.
				double tmpNew = this.d_value;
				try
				{
					tmpNew = drarebex.DigitalParser.ParseDouble ( UI.Text );
				}
				catch ( Exception )
				{
					tmpNew = this.d_value;
				}

				this.d_value = tmpNew;

				if ( u_controller != null )
				{
					// Values outside the NumericUpDown's limits, truncated to int, are pulled back
					// and the text is rewritten. That rewrite raises TextChanged again, and the
					// second pass finds the value in range and pushes it to the control. Example:
					// with Maximum 10, typing 12 gives 10.
					if ( d_value > (int)u_controller.Maximum )
					{
						d_value = (int)u_controller.Maximum;
						updateText ();
					}
					else if ( d_value < (int)u_controller.Minimum )
					{
						d_value = (int)u_controller.Minimum;
						updateText ();
					}
					else
						u_controller.Value = (decimal)( (double)d_value );
				}
			}
		}

		protected internal virtual void OnMouseDown ( System.Object sender, MouseEventArgs e )
		{
			if ( e.Button == MouseButtons.Left )
			{
				if ( sender is FloatEdit )
				{
					if ( this.is_selecting )
						s_dist = e.Y;
				}
			}
		}

		protected internal virtual void OnMouseMove ( System.Object source, MouseEventArgs e )
		{
			if ( e.Button == MouseButtons.Left )
			{
				// Each move adds -e.Y times scale, where e.Y is the cursor's current Y inside the
				// box, not a distance moved.
				if ( this.is_selecting )
					this.addScaled ( -e.Y );
			}
		}

		protected internal virtual void onKeyDown ( System.Object source, KeyEventArgs e )
		{
			// Dragging is armed only while Shift is reported down, and the release of any key
			// disarms it.
			this.is_selecting = e.Shift;
		}

		protected internal virtual void onKeyUp ( System.Object source, KeyEventArgs e )
		{
			this.is_selecting = false;
		}
	}

	internal class VMoveOrtEditor : VertEditor
	{
		/// <summary>
		/// 0 while waiting for the base point, 1 while waiting for the second point.
		/// </summary>
		internal int mode;

		internal double[] basePoint = new double[3];

		internal VMoveOrtEditor(bCADEditor api) : base(api)
		{
		}

		public override void onRestore(Editor prev, int res)
		{
			// After vertex selection returns successfully, the editor switches to asking for the
			// base point.
			base.onRestore(prev, res);
			if (res == 0 && prev is SelVerts)
			{
				setStatusString(Editors.Messages.IDS_BASE_POINT);
				setOnKeyboardAction(Editor.onKeybVertex);
			}
		}

		public override void onLButtonDw(int nFlags, double[] world)
		{
			applyObjectSnap(nFlags, world);
			base.onLButtonDw(nFlags, world);

			if (mode == 0)
			{
				this.applyObjectSnap(nFlags, world);
				basePoint[0] = world[0];
				basePoint[1] = world[1];
				basePoint[2] = world[2];
				// The move transform starts with the base point as both of its points; the second
				// click replaces the target through update.
				_tf = new TFVMoveOrt(_cverts, world, world);
				this.setEditTransf(_tf);
				this.setEditObjects(_objects);
				mode = 1;
				this.setStatusString(Editors.Messages.IDS_SECOND_POINT);
			}
			else if (mode == 1)
			{
				// Ortogonal move
				this.applyObjectSnap(nFlags, world);
				_tf.update(world);
				// bCAD.transform returning 0 ends the editor with onOk; any other result cancels
				// it.
				bool r = bCAD.transform(_objects, false, _tf) == 0;
				if (r)
					this.onOk();
				else
					this.onCancel();
			}
		}

		public override void drawCursor(int x, int y)
		{
			base.drawCursor(x, y);
			this.drawLine(x - 4000, y, x + 4000, y);
			this.drawLine(x, y - 4000, x, y + 4000);
			if (mode == 1)
			{
				this.drawFantom(x, y);
				//  Identity base point
				Tform curView = bCAD.getViewTform();
				Tform ScreenTmtx = bCAD.getScreenTform();
				double[] view_base = new double[3];
				// The base point goes through the view transform and then the screen transform, so
				// the line can be drawn in cursor coordinates.
				curView.tformVector(view_base, this.basePoint, false);
				ScreenTmtx.tformVector(view_base, view_base, false);
				this.drawLine((int)view_base[0], (int)view_base[1], x, y);
			}
		}
	}
}

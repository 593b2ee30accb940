/*
 * A Windows Forms base form that stores MustHide and MustShow subscribers in private delegate
 * fields and raises them through the overridable OnMustHide and OnMustShow methods.
 */
using System;

public class ModalForm : System.Windows.Forms.Form
{
	private System.EventHandler hide_event;
	private System.EventHandler show_event;
	
	public virtual event System.EventHandler MustHide 
	{
		add
		{
			hide_event += value;
		}
		remove
		{
			hide_event -= value;
		}
	}
	
	public virtual event System.EventHandler MustShow 
	{
		add
		{
			show_event += value;
		}
		remove
		{
			show_event -= value;
		}
	}
	
	protected internal virtual void OnMustHide(System.EventArgs event_Renamed)
	{
		// With no subscribers the field is null, so raising is skipped rather than throwing.
		if (hide_event != null)
		{
			hide_event(this, event_Renamed);
		}
	}
	
	protected internal virtual void OnMustShow(System.EventArgs event_Renamed)
	{
		if (show_event != null)
		{
			show_event(this, event_Renamed);
		}
	}

	private void  InitializeComponent()
	{
		this.SuspendLayout();
		this.ClientSize = new System.Drawing.Size(292, 273);
		this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) 204));
		this.Name = "ModalForm";
		this.ResumeLayout(false);
	}
}

/*
 * A user control that wraps one flat button and, on each click, steps it through corner-shape
 * states, showing the image that matches both the state and the corner it stands for. A click
 * raises the state by one up to the MaxState limit, wraps back to 0, redraws through newState and
 * then tells the optional _notify receiver the corner type and new state. The corner type should
 * be set through the constructor or Type before newState runs, since the image is chosen from it.
 * No image is shown until newState is first called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CyteRel.UILibrary;


namespace fo
{
	/// <summary>
	/// Summary description for CornerButton.
	/// </summary>
	public class CornerButton : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Corner type codes run 0 to 3, and typeLast equals the highest of them.
		/// </summary>
		public const int typeLB=0;
		public const int typeLT=typeLB+1;
		public const int typeRB=typeLT+1;
		public const int typeRT=typeRB+1;
		public const int typeLast=typeRT;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button _button;
		private int _buttonType;
		private int _currState;
		/// <summary>
		/// Highest state a click reaches before wrapping; the default of 1 makes clicks toggle
		/// between states 0 and 1, while 4 gives the cycle 0,1,2,3,4,0.
		/// </summary>
		private int _maxState=1;
		public IChangeValueControl _notify=null;
		public CornerButton()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
			_buttonType=typeLB;
			_button.FlatStyle=FlatStyle.Flat;

		}
		/// <summary>
		/// Chaining to this() first builds the child button, then the given corner type replaces
		/// the typeLB default.
		/// </summary>
		public CornerButton(int type):this()
		{
			_buttonType=type;

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _button
			// 
			this._button.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this._button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._button.Location = new System.Drawing.Point(0, 0);
			this._button.Name = "_button";
			this._button.Size = new System.Drawing.Size(32, 32);
			this._button.TabIndex = 0;
			this._button.UseVisualStyleBackColor = true;
			this._button.Click += new System.EventHandler(this.OnButtonClick);
			// 
			// CornerButton
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._button);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "CornerButton";
			this.Size = new System.Drawing.Size(32, 32);
			this.ResumeLayout(false);

		}
		#endregion
		
		public int Type
		{
			set{_buttonType=value;}
			get{return _buttonType;}
		}
		public int MaxState
		{
			set{_maxState=value;}
		}
		/// <summary>
		/// Images exist only for states 0 to 4 and the four corner codes; any other value leaves
		/// the image as it was, but _currState is still stored, so the next click counts on from
		/// it.
		/// </summary>
		public void newState(int state)
		{
			_currState=state;
			if(state==0)
			{
				if(_buttonType==typeLB) _button.Image=CyteRel.Plugins.Furniture.foIMG.simpLB;
				else if(_buttonType==typeLT) _button.Image=CyteRel.Plugins.Furniture.foIMG.simpleLT;
				else if(_buttonType==typeRB) _button.Image=CyteRel.Plugins.Furniture.foIMG.simpRB;
				else if(_buttonType==typeRT) _button.Image=CyteRel.Plugins.Furniture.foIMG.simpleRT;
			}
			else if(state==1)
			{
				if(_buttonType==typeLB) _button.Image=CyteRel.Plugins.Furniture.foIMG.roundLB;
				else if(_buttonType==typeLT) _button.Image=CyteRel.Plugins.Furniture.foIMG.roundLT;
				else if(_buttonType==typeRB) _button.Image=CyteRel.Plugins.Furniture.foIMG.roundRB;
				else if(_buttonType==typeRT) _button.Image=CyteRel.Plugins.Furniture.foIMG.roundRT;
			}
			else if(state==2)
			{
				if(_buttonType==typeLB) _button.Image=CyteRel.Plugins.Furniture.foIMG.chamferLB;
				else if(_buttonType==typeLT) _button.Image=CyteRel.Plugins.Furniture.foIMG.chamferLT;
				else if(_buttonType==typeRB) _button.Image=CyteRel.Plugins.Furniture.foIMG.chamferRB;
				else if(_buttonType==typeRT) _button.Image=CyteRel.Plugins.Furniture.foIMG.chamferRT;
			}
			else if(state==3)
			{
				if(_buttonType==typeLB) _button.Image=CyteRel.Plugins.Furniture.foIMG.roundInnerLB;
				else if(_buttonType==typeLT) _button.Image=CyteRel.Plugins.Furniture.foIMG.roundInnerLT;
				else if(_buttonType==typeRB) _button.Image=CyteRel.Plugins.Furniture.foIMG.roundInnerRB;
				else if(_buttonType==typeRT) _button.Image=CyteRel.Plugins.Furniture.foIMG.roundInnerRT;
			}
			else if(state==4)
			{
				if(_buttonType==typeLB) _button.Image=CyteRel.Plugins.Furniture.foIMG.innerLB;
				else if(_buttonType==typeLT) _button.Image=CyteRel.Plugins.Furniture.foIMG.innerLT;
				else if(_buttonType==typeRB) _button.Image=CyteRel.Plugins.Furniture.foIMG.innerRB;
				else if(_buttonType==typeRT) _button.Image=CyteRel.Plugins.Furniture.foIMG.innerRT;
			}	
		}
		private void OnButtonClick(object sender, System.EventArgs e)
		{
			// With _maxState 2 and state 2, the increment gives 3, which exceeds the limit, so the
			// state resets to 0.
			_currState++;
			if(_currState>_maxState)
			{
				_currState=0;
			}
			newState(_currState);
			// The receiver is told after the image is updated, and the third argument is always
			// null here.
			if(_notify!=null)_notify.OnNotify(_buttonType,_currState,null);
		}
	}
}

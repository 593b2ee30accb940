/*
 * Shows either an image file or a solid RGB colour in a ViewImgCtrl, with a read-only text box
 * below it that holds a comment line and then the file name or the RGB values. setImageVP picks
 * between the two paths by whether the visual property has a texture. Both paths end in
 * setUsed(true), which shows the controls, while a null property hides them and clears the text.
 * ResetSize lays the form out from ImgWidth and ImgHeight, so call it after changing them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 
using System.Reflection;

namespace fo.ui 
{
	/// <summary>
	/// Summary description for ViewIMGForm.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class ViewIMGForm : System.Windows.Forms.Form 
	{	   
		
		private const int img_st = 8;
		
		/// <summary>
		/// Image area size in pixels, read only by ResetSize; setting ImgWidth or ImgHeight does
		/// not relayout the form on its own.
		/// </summary>
		private int m_ImgWidth = 150;
		private int m_ImgHeight = 150;
		public int ImgWidth
		{
		    get
		    {
		        return m_ImgWidth;
			}
		    set
		    {
		        m_ImgWidth = value;
			}
		}		
		public int ImgHeight
		{
		    get
		    {
		        return m_ImgHeight;
			}
		    set
		    {
		        m_ImgHeight = value;
			}
		}		
		/// <summary>
		/// Forwarded straight to the picture control; the form keeps no copy.
		/// </summary>
		public string DefaultImagePath
		{
		    get
		    {
		        return picBox.DefaultImagePath;
			}
		    set
		    {
		        picBox.DefaultImagePath = value;
			}
		}		
		public Color ImageBackgroundColor
		{
		    get
		    {
		        return picBox.ImageBackgroundColor;
			}
		    set
		    {
		        picBox.ImageBackgroundColor = value;
			}
		}		
				
		[System.Reflection.Obfuscation(Exclude=true)]
		private System.ComponentModel.IContainer components;
		[System.Reflection.Obfuscation(Exclude=true)]
		public System.Windows.Forms.TextBox editFileName;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ToolTip toolTip;
        [System.Reflection.Obfuscation(Exclude=true)]
		private ViewImgCtrl picBox;
		

		public ViewIMGForm()
		{
			InitializeComponent();
		}
		
		public ViewIMGForm(string title) : this()
		{
			Text=title;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Width adds four border widths and height adds eight border heights plus caption and text
		/// box; with a 150x150 image and 2x2 borders that is 158 wide and 166 plus caption and text
		/// box high. The picture sits one border in from the top-left, and the text box goes one
		/// border below it at the image width.
		/// </summary>
		public virtual void ResetSize()
		{
	   		Size img_s=new Size(m_ImgWidth,m_ImgHeight);				
	   		Size br_s=SystemInformation.Border3DSize;
			Size new_s=new Size(img_s.Width+4*br_s.Width,img_s.Height+8*br_s.Height+
				          SystemInformation.CaptionHeight+editFileName.Height);
			Size=new_s;
			
			picBox.Size=img_s;
			Point pt=new Point(br_s.Width,br_s.Height);
			picBox.Location=pt;	
			
			pt.Y+=(picBox.Size.Height+br_s.Height);
			editFileName.Location=pt;
			editFileName.Width=img_s.Width;
		}
	   	 	
	   	
		public virtual void setImageFileName(string imgName)
		{
			setImageFileName(imgName,"");
		}
		
		
	   	 	
		public virtual void setImageFileName(string imgName,string comment)
		{
		    picBox.LoadImage(imgName);
		    
		    // The comment goes on the first line and the file name on the second.
		    editFileName.Lines=new string[]{comment,imgName};
		    setUsed(true);
		}

		public virtual void setColorRGB(int red,int green,int blue)
		{
			setColorRGB(red, green, blue, "");
			// Only this overload clears the text when imageSizeInComment is set; the four-argument
			// overload keeps its comment and values.
			if(imageSizeInComment)
				editFileName.Text="";
		}
		
		public bool imageSizeInComment = false;
	   	 	
		public virtual void setColorRGB(int red,int green,int blue,string comment)
		{
		    picBox.setColorRGB(red, green, blue);
			// For example 255, 128, 0 shows "R = 255; G = 128; B = 0" under the comment.
			editFileName.Lines=new string[]{comment,"R = "+red+"; G = "+green+"; B = "+blue};
			setUsed(true);
		}
	   		
	   		
		/// <summary>
		/// A null property hides the view; a texture wins over the RGB values, and the property's
		/// Name becomes the comment.
		/// </summary>
		public virtual void setImageVP(fo.material.VisualProp vp)
		{
			if(null == vp)
			{
				setUsed(false);
				return;
			}	
			
			if(null != vp.texture)
				setImageFileName(vp.texture.Name, vp.Name);
			else 
				setColorRGB(vp.red, vp.green, vp.blue, vp.Name);
		}

        private void loadImage(string img_name)
        {
            try
            {
                picBox.LoadImage(img_name);
                if (picBox.ImageSize != Size.Empty)
                {
	   				string size = picBox.ImageSize.Width + " x " 
						+ picBox.ImageSize.Height;
                    toolTip.SetToolTip(picBox, size);
                    if (imageSizeInComment)
                        editFileName.Text += " " + size;
					toolTip.SetToolTip(editFileName, img_name);
                }
                else
                    toolTip.SetToolTip(editFileName, "");
            }
            catch (Exception exc)
            {
               drarebex.sys.baseDir.traceErrorMessage(exc);
            }
        }
	   		
		
		public virtual Size getImageSize()
		{
		    return picBox.ImageSize;
		}	   	
	   	
		
		/// <summary>
		/// Every close request is cancelled, so the user cannot close this window; base handlers
		/// still run and see Cancel already true.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
		 	e.Cancel=true;
			base.OnClosing(e);
		}		
		
	   	/// <summary>
	   	/// Hiding clears the text so an old name is not shown again; focus goes back to the owner
	   	/// form when one is set.
	   	/// </summary>
	   	public virtual void setUsed(bool used)
	   	{
	   		editFileName.Visible=used;
	   		picBox.Visible=used;
	   		if(!used)
	   			editFileName.Text=string.Empty;
	   		Form p=this.Owner;
	   		if(null != p)
	   			p.Focus();	   
	   	}	   	
		
		
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewIMGForm));
			this.editFileName = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.picBox = new fo.ui.ViewImgCtrl();
			((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
			this.SuspendLayout();
			// 
			// editFileName
			// 
			this.editFileName.AcceptsReturn = true;
			this.editFileName.AccessibleDescription = null;
			this.editFileName.AccessibleName = null;
			resources.ApplyResources(this.editFileName, "editFileName");
			this.editFileName.BackgroundImage = null;
			this.editFileName.Font = null;
			this.editFileName.Name = "editFileName";
			this.editFileName.ReadOnly = true;
			this.editFileName.TabStop = false;
			this.toolTip.SetToolTip(this.editFileName, resources.GetString("editFileName.ToolTip"));
			// 
			// picBox
			// 
			this.picBox.AccessibleDescription = null;
			this.picBox.AccessibleName = null;
			resources.ApplyResources(this.picBox, "picBox");
			this.picBox.BackColor = System.Drawing.Color.Transparent;
			this.picBox.BackgroundImage = null;
			this.picBox.DefaultImageFileName = null;
			this.picBox.DefaultImagePath = null;
			this.picBox.Font = null;
			this.picBox.ImageBackgroundColor = System.Drawing.Color.Transparent;
			this.picBox.ImageLocation = null;
			this.picBox.Name = "picBox";
			this.picBox.TabStop = false;
			this.toolTip.SetToolTip(this.picBox, resources.GetString("picBox.ToolTip"));
			// 
			// ViewIMGForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.ControlBox = false;
			this.Controls.Add(this.picBox);
			this.Controls.Add(this.editFileName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ViewIMGForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

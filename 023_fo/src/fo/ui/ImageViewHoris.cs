/*
 * Displays a texture picture or a flat RGB color next to a read-only multiline text box holding a
 * comment line and either the image name with pixel size or the RGB values. The designer places
 * the text box to the right of the picture, but ResetSize stacks it below the picture, sized from
 * ImgWidth and ImgHeight. setImageVP chooses texture or color from a VisualProp and both paths end
 * in setUsed(true); a null VisualProp hides the content. Default image path and background color
 * are forwarded to the picture control.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;


using drarebex.sys;
using fo.material;

using System.IO;
namespace fo.ui
{
	/// <summary>
	/// Summary description for ImageView.
	/// </summary>
	public class ImageViewHoris : System.Windows.Forms.UserControl
	{
		private const int img_st = 8 ;

		private System.Windows.Forms.Label lblName;
		private ViewImgCtrl picBox;
		public  System.Windows.Forms.TextBox editFileName;
		/// <summary>
		/// Requested picture size; only applied when ResetSize runs.
		/// </summary>
		private int _imgWidth = 150;
		private int _imgHeight = 150;
		/// <summary>
		/// Changed only when LoadImage succeeds, so it can hold an earlier image after a failed
		/// load.
		/// </summary>
		private string _imageName = string.Empty;

		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// When true, the three-argument setColorRGB empties the text box and loadImage appends "W
		/// x H" to it.
		/// </summary>
		public bool imageSizeInComment = false;
		private System.ComponentModel.IContainer components;

		public ImageViewHoris()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public string Label
		{
			set { 
				lblName.Text = value;
			}
		}

		public int ImgWidth
		{
			get {  return _imgWidth; }
			set { _imgWidth = value; }
		}

		public int ImgHeight
		{
			get {  return _imgHeight; }
			set { _imgHeight = value; }
		}
		#region Default image
		public string DefaultImagePath
		{
			get { return picBox.DefaultImagePath; }
			set { picBox.DefaultImagePath = value; }
		}
		public System.Drawing.Color ImageBackgroundColor
		{
			get { return  picBox.ImageBackgroundColor; }
			set { picBox.ImageBackgroundColor = value; }
		}
		#endregion

		public virtual void ResetSize()
		{
			System.Drawing.Size imgSize = new System.Drawing.Size(_imgWidth, _imgHeight);
			System.Drawing.Size borderSize = System.Windows.Forms.SystemInformation.Border3DSize;
			// With a 150x150 image, 2x2 borders, a 23-pixel caption and a 152-pixel text box, the
			// control becomes 158 by 150+16+23+152 = 341.
			System.Drawing.Size editSize = new System.Drawing.Size(imgSize.Width + borderSize.Width * 4,
				imgSize.Height + borderSize.Height * 8 + 
				System.Windows.Forms.SystemInformation.CaptionHeight + editFileName.Height);
			Size = editSize;
			picBox.Size = imgSize;
			
			System.Drawing.Point loc = new System.Drawing.Point(borderSize.Width, borderSize.Height);
			picBox.Location = loc;
			// Puts the text box under the picture, one border below it, with the picture's width.
			loc.Y += picBox.Size.Height + borderSize.Height;
			editFileName.Location = loc;
			editFileName.Width = imgSize.Width;
		}
		public virtual void setImageFileName(string imgName)
		{
			setImageFileName(imgName, String.Empty);
		}
		public string ImageName
		{
			get { return _imageName; }
		}
		public virtual void setImageFileName(string imgName, string comment)
		{
			// On a failed load the name is shown without a size suffix.
			if( picBox.LoadImage(imgName) )
			{
				System.Drawing.Size size = picBox.ImageSize;
				// "oak.jpg" at 512x256 becomes "oak.jpg 512x256".
				imgName = imgName + " " + size.Width.ToString() + "x" + size.Height.ToString();
				_imageName = String.Copy(imgName);
			}
			editFileName.Lines = new string[] {comment, imgName};
			
			setUsed(true);
		}

		public virtual void setColorRGB(int red, int green, int blue) 
		{
			setColorRGB(red, green, blue, String.Empty);
			// The four-argument overload has already written the RGB line, so this leaves a
			// visible but empty box.
			if( imageSizeInComment )
			{
				editFileName.Text = String.Empty;
			}
		}

		public virtual void setColorRGB(int red, int green, int blue, string comment) 
		{
			picBox.setColorRGB(red, green, blue);
			// For 255, 128, 0 the second line reads "R = 255; G = 128; B = 0".
			editFileName.Lines = new string[] {comment,
												  "R = " + red + "; G = " + green + "; B = " + blue };
			setUsed(true);
		}
		public virtual void setImageVP(VisualProp vp)
		{
			if( vp == null )
			{
				setUsed(false);
				return;
			}
			// A texture wins over the RGB fields; the caption changes before the content.
			if ( vp.texture != null )
			{
				Label = CyteRel.Plugins.Furniture.foStrings.ID_TEXTURE;
				setImageFileName(vp.texture.Name, vp.Name);
			}
			else
			{
				Label = CyteRel.Plugins.Furniture.foStrings.IDS_COLOR;
				setColorRGB(vp.red, vp.green, vp.blue, vp.Name);
			}
		}
		private void loadImage(string img_name)
		{
			#region load image
			try
			{
				picBox.LoadImage(img_name) ;
				// Size.Empty means no image, so only the name tooltip is reset.
				if (picBox.ImageSize != Size.Empty)
				{
					string strs = picBox.ImageSize.Width + " x " + picBox.ImageSize.Height;
					toolTip.SetToolTip(picBox, strs);
					if( imageSizeInComment )
					{
						editFileName.Text = editFileName.Text + " " + strs;
					}
					toolTip.SetToolTip(editFileName, img_name);
				}
				else
				{
					toolTip.SetToolTip(editFileName, "");
				}
			}
			catch (System.Exception e)
			{
				// Any exception is logged and not rethrown.
				baseDir.traceErrorMessage(e);
			}
			#endregion
		}

		public virtual System.Drawing.Size ImageSize
		{
			get { return picBox.ImageSize; }
		}
		public virtual void setUsed(bool used) 
		{
			editFileName.Visible = used;
			picBox.Visible = used;
			// The label remains shown but disabled; text is cleared only when hiding.
			lblName.Enabled = used;

			if( !used ) 
			{
				editFileName.Text = string.Empty;
			}	
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageViewHoris));
			this.lblName = new System.Windows.Forms.Label();
			this.editFileName = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.picBox = new ViewImgCtrl();
			((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblName.Location = new System.Drawing.Point(15, 4);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(67, 13);
			this.lblName.TabIndex = 6;
			this.lblName.Text = "PictureName";
			// 
			// editFileName
			// 
			this.editFileName.AcceptsReturn = true;
			this.editFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.editFileName.Location = new System.Drawing.Point(170, 22);
			this.editFileName.MaxLength = 0;
			this.editFileName.Multiline = true;
			this.editFileName.Name = "editFileName";
			this.editFileName.ReadOnly = true;
			this.editFileName.Size = new System.Drawing.Size(92, 152);
			this.editFileName.TabIndex = 4;
			this.editFileName.TabStop = false;
			this.editFileName.Text = "File name of displayed picture";
			// 
			// picBox
			// 
			this.picBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.picBox.BackColor = System.Drawing.Color.Transparent;
			this.picBox.DefaultImageFileName = null;
			this.picBox.DefaultImagePath = null;
			this.picBox.Image = ((System.Drawing.Image)(resources.GetObject("picBox.Image")));
			this.picBox.ImageBackgroundColor = System.Drawing.Color.Transparent;
			this.picBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.picBox.Location = new System.Drawing.Point(15, 22);
			this.picBox.Name = "picBox";
			this.picBox.Size = new System.Drawing.Size(152, 152);
			this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picBox.TabIndex = 5;
			this.picBox.TabStop = false;
			// 
			// ImageViewHoris
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.picBox);
			this.Controls.Add(this.editFileName);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "ImageViewHoris";
			this.Size = new System.Drawing.Size(265, 185);
			((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

/*
 * Shows a 25-pixel picture of a square on a WinForms button and lets the user edit which lines are
 * bold through a dialog. The four sides and up to four cut corners are drawn bold or thin
 * according to a bit mask. setEdge and setCorner store state, then setEdgeImage rebuilds the
 * picture through createBitmap. A click loads a shared dialog with the current state, centres it
 * and, on OK, reads the mask back and redraws.
 */
using System;
using System.Drawing;
namespace CyteRel.Plugins.Furniture
{
	
	//*******************************
	// クリックすると設定用コントロールを開くボタン
	//*******************************
	[System.ComponentModel.ToolboxItem(true)]public class EdgeButton : System.Windows.Forms.Button
	{
		private System.Windows.Forms.ImageList m_imageList;
		
		/// <summary>
		/// Bit mask: 1 bottom, 4 left, 16 top, 64 right, and 2, 8, 32, 128 the left-bottom,
		/// left-top, right-top and right-bottom corner lines; a set bit draws that line bold.
		/// </summary>
		private int m_edge;
		private bool m_cnLB;
		private bool m_cnLT;
		private bool m_cnRB;
		private bool m_cnRT;
		
		private System.Drawing.Bitmap m_bmp = null;
		
		/// <summary>
		/// Static, so one dialog is created on the first click and reused by every EdgeButton.
		/// </summary>
		private static EdgeForm m_form = null;
		public EdgeButton()
		{
			m_edge = 0x0;
			m_cnLB = false;
			m_cnLT = false;
			m_cnRB = false;
			m_cnRT = false;
			m_imageList = new System.Windows.Forms.ImageList();
			m_imageList.ImageSize = new System.Drawing.Size(25, 25);
			m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			m_imageList.TransparentColor = Color.LightGray;
			// The image list must exist before this call because createBitmap reads its
			// transparent color.
			m_bmp = createBitmap();
			m_imageList.Images.AddStrip(m_bmp);
			ImageList = m_imageList;
			ImageIndex = 0;
		}
		
		public virtual void setEdge(int edge)
		{
			m_edge = edge;
			setEdgeImage();
		}
		
		public virtual int getEdge()
		{
			return m_edge;
		}
		
		public virtual void setCorner(bool cnLB, bool cnLT, bool cnRT, bool cnRB)
		{
			m_cnLB = cnLB;
			m_cnLT = cnLT;
			m_cnRT = cnRT;
			m_cnRB = cnRB;
			setEdgeImage();
		}
		
		private void  setModalFormLocation(System.Windows.Forms.Form form)
		{
			// Walks the Parent chain to the outermost control, then centres the form over it; a
			// 200x100 form gets a location 100 left and 50 above that control's screen centre.
			System.Windows.Forms.Control p = this;
			
			//先頭まで移動
			System.Windows.Forms.Control ph = this;
			while (ph != null)
			{
				p = ph;
				ph = ph.Parent;
			}
			//コントロールのpanel中央座標を求める
			Point pCenter = p.PointToScreen(new System.Drawing.Point(p.Width / 2, p.Height / 2));
			//ウィンドウ出現位置調整
			pCenter.X -= form.Width / 2;
			pCenter.Y -= form.Height / 2;
			form.Location = pCenter;
		}
		
		//********************
		// 絵を作る
		//********************
		private Bitmap createBitmap()
		{
			
			Bitmap bmp = new Bitmap(25, 25);
			
			// 25 - 1 = 24, divided by 3 gives grid = 8, so the square spans x 1 to 23 and y 1 to
			// 22, and each cut corner is 8 pixels across.
			int grid = (new System.Drawing.Point(bmp.Size)).X - 1;
			grid /= 3;
			Graphics g = System.Drawing.Graphics.FromImage(bmp);
			global::SupportClass.GraphicsManager.manager.SetBackColor(g, m_imageList.TransparentColor);
			g.FillRectangle(new System.Drawing.SolidBrush(global::SupportClass.GraphicsManager.manager.GetBackColor(g)), 0, 0, grid * 3 + 5, grid * 3 + 5);
			Pen PenBold = new Pen(Color.Black, 3f);
			PenBold.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			Pen PenNormal = new Pen(Color.Black, 1f);
			PenNormal.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			Pen p = null;
			
			int xb, xe, yb, ye, xb2, xe2, yb2, ye2, xb3, xe3, yb3, ye3, xb4, xe4, yb4, ye4;
			// A set corner flag draws a diagonal and moves the ends of the two adjacent sides onto
			// it; for left-bottom with grid 8 the diagonal runs (1,15) to (8,22), so the bottom
			// starts at x 8 and the left side at y 15.
			if (m_cnLB)
			{
				p = ((m_edge & 2) > 0)?PenBold:PenNormal;
				g.DrawLine(p, 1, grid * 2 - 1, grid, grid * 3 - 2);
				xb = grid * 1;
				yb2 = grid * 2 - 1;
			}
			else
			{
				xb = 0 + 1;
				yb2 = grid * 3 - 1 - 1;
			}
			yb = grid * 3 - 1 - 1;
			xb2 = 0 + 1;
			if (m_cnLT)
			{
				p = ((m_edge & 8) > 0)?PenBold:PenNormal;
				g.DrawLine(p, 0 + 1, grid * 1, grid * 1, 0 + 1);
				xb3 = grid * 1;
				ye2 = grid * 1;
			}
			else
			{
				xb3 = 0 + 1;
				ye2 = 0 + 1;
			}
			yb3 = 0 + 1;
			xe2 = 0 + 1;
			if (m_cnRT)
			{
				p = ((m_edge & 32) > 0)?PenBold:PenNormal;
				g.DrawLine(p, grid * 2, 0 + 1, grid * 3 - 1, grid * 1);
				xe3 = grid * 2;
				yb4 = grid * 1;
			}
			else
			{
				xe3 = grid * 3 - 1;
				yb4 = 0 + 1;
			}
			ye3 = 0 + 1;
			xb4 = grid * 3 - 1;
			if (m_cnRB)
			{
				p = ((m_edge & 128) > 0)?PenBold:PenNormal;
				g.DrawLine(p, grid * 2, grid * 3 - 2, grid * 3 - 1, grid * 2 - 1);
				xe = grid * 2;
				ye4 = grid * 2;
			}
			else
			{
				xe = grid * 3 - 1;
				ye4 = grid * 3 - 1 - 1;
			}
			ye = grid * 3 - 1 - 1;
			xe4 = grid * 3 - 1;
			p = ((m_edge & 1) > 0)?PenBold:PenNormal; // 下
			g.DrawLine(p, xb, yb, xe, ye);
			p = ((m_edge & 4) > 0)?PenBold:PenNormal; // 左
			g.DrawLine(p, xb2, yb2, xe2, ye2);
			p = ((m_edge & 16) > 0)?PenBold:PenNormal; // 上
			g.DrawLine(p, xb3, yb3, xe3, ye3);
			p = ((m_edge & 64) > 0)?PenBold:PenNormal; // 右
			g.DrawLine(p, xb4, yb4, xe4, ye4);
			
			g.Dispose();
			bmp.MakeTransparent(m_imageList.TransparentColor);
			
			return bmp;
		}
		
		//**************
		// 絵を塗り替える
		//**************
		private void  setEdgeImage()
		{
			m_bmp = createBitmap();
			// Only index 0 is used, so the old image is removed before the new strip is added and
			// ImageIndex 0 then shows the new picture.
			m_imageList.Images.RemoveAt(0);
			m_imageList.Images.AddStrip(m_bmp);
			Invalidate();
		}
		
		//********************
		// クリックしたときの動作
		//********************
		protected override void OnClick(System.EventArgs e)
		{
			
			base.OnClick(e);
			
			if (m_form == null)
				m_form = new EdgeForm();
			
			m_form.setEdge(m_edge, m_cnLB, m_cnLT, m_cnRT, m_cnRB);
			setModalFormLocation(m_form);
			if (m_form.ShowDialog(FindForm()) == System.Windows.Forms.DialogResult.OK)
			{
				// Only the mask is read back; the corner flags stay as set by setCorner.
				m_edge = m_form.getEdge();
				setEdgeImage();
			}
		}
	}
}

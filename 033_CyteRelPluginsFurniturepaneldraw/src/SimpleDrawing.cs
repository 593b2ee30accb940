/*
 * Lays out plane and bent panel drawings in a grid: createDrawing sets shared dimension and font
 * values in PanelDrConst, then draws each panel at a moving insert point. For a plane panel,
 * getDrawingParam first sizes every block, and drawPanelPlane stacks them upward in y: text table,
 * hole tables or hole names, edge names, main and back views, then edge elements, caption and
 * corner sign. Bent panels get a text table, edge names, a top view with the sweep above it, and a
 * caption. Each draw method returns the entity ids it created so the caller can measure their
 * bounds.
 */
using System;
using System.Collections.Generic;

using CyteRel.bCAD4;
using dim;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	public class SimpleDrawing : Drawing
	{
		public SimpleDrawing (List<DrawingPanel> panels, List<BoardDrawParam> dp) : 
			base(panels, dp)
		{
		}

		public override void createDrawing (bCADEditor ctxt)
		{
			base.createDrawing	(ctxt);
			
			m_dimP = new DimensionParam();
			m_dimD = new DimensionDraw(m_dimP);

			// PanelDrConst values set here are read by every draw and size method below, so they
			// must be set before the panel loop.
			PanelDrUtils.getMinDimOut(m_dimP, 4);
			PanelDrConst.ARROW_TYPE = m_dimP.arrow;
			PanelDrConst.FONT_H	= m_dimP.dim_h;
			PanelDrConst.FONT_W = m_dimP.dim_w;
			
			// Second argument is one fifth of the font height, or 1 for fonts under 5.
			m_dec = this.getDrawingEdgeCreator(1, PanelDrConst.FONT_H >= 5 ? PanelDrConst.FONT_H / 5 : 1);
			
			this.createBoardDrawEdge(m_dec);
			
			m_oth = this.getOneTypeHole();
			
			double[] insertPoint	= new double[3];
			
			// Columns per grid row: the square root of the panel count, rounded, e.g. 5 panels
			// give 2 and 10 give 3.
			int sq = (int)(Math.Sqrt(m_panels.Count) + 0.5);
			
			// r is the gap between panels, at least 30; maxHeight tracks the tallest panel in the
			// current grid row.
			double maxHeight = 0, r = Math.Max(PanelDrConst.FONT_H * 4, 30);
			
			double[] workPos1 = new double[3];
			double[] workPos2 = new double[3];
			
			bCAD.enableRedraw(false);
			
			for (int i = 0; i < m_panels.Count; i++)
			{
				List<int> ents = drawPanel(ctxt, insertPoint, m_panels[i], m_dp[i]);
				// A panel that draws nothing leaves the insert point where it is, but its index
				// still counts toward the column break.
				if(ents == null || ents.Count == 0) {  continue;  }
				
				CyteRel.bCAD4.bCAD.getObjectsBound(ents, workPos1, workPos2);
				
				if(workPos2[1] - workPos1[1] > maxHeight)  {  maxHeight = workPos2[1] - workPos1[1];  }
				
				// After every sq-th index x returns to 0 and y moves up past the tallest panel of
				// the row; otherwise x moves right by this panel's width plus r.
				if((i + 1) % sq == 0)
				{
					insertPoint[0] = 0;
					insertPoint[1] += (maxHeight + r);
					maxHeight = 0;
				}
				else
				{
					insertPoint[0] += workPos2[0] - workPos1[0] + r;
				}
			} 
			
			bCAD.enableRedraw(true);
		}

		private List<int> drawPanel(bCADEditor ctxt, double[] bp,DrawingPanel panel, BoardDrawParam dp)
		{
			if(panel is DrawingPanelPlane) {
				return drawPanelPlane(ctxt, bp, (DrawingPanelPlane)panel, dp);
			}
			else if(panel is DrawingPanelBent) {
				return	drawPanelBent(ctxt, bp, (DrawingPanelBent)panel);
			}
			
			throw new ApplicationException("Unknown DrawingPanel type");
		}

		private List<int> drawPanelPlane
		(bCADEditor ctxt, double[] bp,DrawingPanelPlane panel, BoardDrawParam dp) 
		{
			// A draw type of 0 draws nothing and returns null, which createDrawing skips.
			int	drawType = getDrawType(dp);
			if(drawType == 0)
			{
				return null;
			}
			
			// get drawing info
			SimpleDrawingParam param = getDrawingParam(ctxt, panel, dp);
			
			bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
			setLayer(panel);
			
			double[] pos = new double[] { bp[0], bp[1], bp[2] },
							
					pos21	= new double[3], 
					pos22	= new double[3];
			
			List<int> result = new List<int>();

			int count = 0, tableCount = 0;
			
			double factor = 1, charheight = PanelDrConst.FONT_H;
			
			// text table
			if(param.tt_height > 0)
			{
				result.AddRange(panel.createTT(pos, param.tt_width));
				
				pos[1] += (param.tt_height + charheight);
			}
			
			// additional table
			if(PanelDrConst.TABLE_IN_DRAWING)
			{
				double[] posO1 = new double[3];
				
				int drawnTableLen = 0;
				m_tbl = getDrawnTable(ctxt, panel, m_oth);	// list of holes
				// Ten canvases of drawing width and 30 font heights are offered to
				// fillHoleTableCanvas; counting stops at the first empty one, and drawnTableLen
				// keeps the last filled index.
				TableCanvas[] tcs = new TableCanvas[10];
				for(int k = 0; k < tcs.Length; k++)
			    {
					tcs[k] = new TableCanvas(posO1, (int)param.drawWidth, (int)(30 * PanelDrConst.FONT_H));
				}
				
			    fillHoleTableCanvas(panel, dp, null, null, tcs, (int) PanelDrConst.FONT_H);
			    
			    for(int k = 0; k < tcs.Length; k++)
			    {
			    	if(tcs[k].ItemCount <= 0)
			    	{
						break;
			    	}

			    	drawnTableLen = k;
			    	tableCount += tcs[k].ItemCount;
			    }

			    posO1[0] = bp[0];
			    posO1[1] = pos[1];

			    // Canvases are drawn from the last filled one upward, so canvas 0 ends at the
			    // highest y; each is moved up by its bound height before drawing.
			    for(int k = drawnTableLen; k >= 0; k--)
			    {
			    	tcs[k].getBound(pos21, pos22, false);
			    	posO1[1] += pos22[1] - pos21[1];
			        
			        result.AddRange(tcs[k].createDrawing(posO1, 0, 0, false, false, m_tbl));
			        
			        posO1[1] += charheight;
			    }

				pos[1] = posO1[1];
			}
			
			// Without table rows, the corner space reserved in getDrawingParam is dropped, so no
			// corner sign is drawn.
			if(tableCount == 0)
			{
				param.corner_width = 0; 
			}

			if(param.hole_cap_height > 0 && !PanelDrConst.TABLE_IN_DRAWING)
			{
				pos[1] += param.hole_cap_height;
				
				result.AddRange(panel.createHoleNames(ctxt, pos, param.hole_cap_width, drawType, m_oth));
				
				pos[1] += charheight;
			}
			
			if(param.edge_cap_height > 0)
			{
				pos[1] += param.edge_cap_height;
				count = panel.createEdgeName(ctxt, pos, param.edge_cap_width);
				result.Add(count);
				pos[1] += charheight;
			}
			
			// drawing
			double[] drawPos	= new double[3] { bp[0], bp[1], bp[2] }, 
					 workPos	= new double[3] { bp[0], bp[1], bp[2] };

			// Centres the views in drawWidth, e.g. drawWidth 1000 with views 800 wide starts 100
			// in, then adds the left margin; the larger bottom margin gives both views one
			// baseline.
			drawPos[0] = pos[0] + (param.drawWidth - getDrawingWidth(panel, dp, param)) / 2 + param.face_l_delta;
			drawPos[1] = pos[1] + Math.Max(param.face_b_delta, param.back_b_delta);
			
			createMainViewDrawing(ctxt, drawPos, panel, dp, param, drawType, factor, charheight, result);

			// draw back view
			if(dp.draw_main_view) drawPos[0] += (panel.SizeA * factor) + param.face_r_delta + 20 + param.back_l_delta;
			
			// When the main view is drawn, drawPos was moved past it by its width, right margin,
			// the 20 gap also counted in getDrawingWidth, and the back view's left margin.
			createBackViewDrawing(ctxt, drawPos, panel, dp, param, drawType, factor, charheight, result);
			
			// edge elems
			double maxLen, realPos = pos[1] + param.drawHeight + PanelDrConst.FONT_H + charheight;
			// realPos lies two character heights above the full view height; caption and edge
			// elements are placed at realPos plus the taller of header_height and maxLen.
			if(PanelDrConst.DRAW_EDGE)
			{
				// This width matches the one given to createEdgeElemDrawing below, leaving room
				// for the caption header, the corner and two character heights.
				maxLen = panel.getEdgeElemHeight(ctxt, param.drawWidth - param.header_width - param.corner_width - 2 * charheight, 
				                                 dp.draw_main_view, m_dec, m_dimD);
			}
			else {  maxLen = 0;  }
			
			// draw captions
			if(PanelDrConst.DRAW_TITLE) 
			{
				workPos[0] = pos[0];
				workPos[1] = realPos + Math.Max(param.header_height, maxLen);
				result.AddRange(panel.createCaption(ctxt, workPos, param.header_width));
			}
			
			// draw edgeElem
			if(PanelDrConst.DRAW_EDGE)
			{
				drawPos[0] = pos[0] + param.header_width + charheight;
				drawPos[1] = realPos + Math.Max(param.header_height, maxLen);

				panel.createEdgeElemDrawing(ctxt, drawPos, param.drawWidth - 
				                            param.header_width - param.corner_width - 2 * charheight, 
				                            dp.draw_main_view, m_dec, m_dimD);
			}
			
			// draw corner
			if(param.corner_width > 0)
			{
				drawPos[0] = pos[0] + param.drawWidth - param.corner_width;
				// The corner sign is right-aligned and lowered by four dimension text heights, but
				// never below realPos.
				drawPos[1] = realPos + Math.Max(param.header_height, maxLen) - m_dimP.dim_h * 4;
				
				if(drawPos[1] < realPos)  {  drawPos[1] = realPos;  }
				
				int ent = panel.createCornerSign(ctxt, drawPos, PanelDrConst.CORNER, m_dimD);
				
				result.Add(ent);
			}
			
			return result;
		}

		private List<int> drawPanelBent
		(bCADEditor ctxt, double[] bp,DrawingPanelBent panel) 
		{
			// get drawing info
			SimpleDrawingParam param = getDrawingParam(ctxt, panel);
			
			bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
			
			setLayer(panel);
			
			double[] pos = new double[]{bp[0], bp[1], bp[2]},
					
					workPos1	= new double[] {bp[0], bp[1], bp[2]},
					workPos2	= new double[] {bp[0], bp[1], bp[2]};

			List<int> result = new List<int>();

			int count;

			double factor = 1, charheight = PanelDrConst.FONT_H;
			
			// text table
			if(param.tt_height > 0)
			{
				result.AddRange(panel.createTextTable(ctxt, pos, param.tt_width));

				pos[1] += (param.tt_height + charheight);
			}

			param.corner_width = 0;

			if(param.edge_cap_height > 0)
			{
				pos[1] += param.edge_cap_height;
				count = panel.createEdgeName(ctxt, pos, param.edge_cap_width);
				result.Add(count);
				pos[1] += charheight;
			}
			
			// drawing

			double[] drawPos	= new double[]{bp[0], bp[1], bp[2]};
			
			// Top-view extent: [0] is the width used for centring, [1] the height used to place
			// the sweep above it.
			workPos2 = panel.getTopViewGabarit();
			
			drawPos[0] = pos[0] + (param.drawWidth - workPos2[0]) / 2 + param.back_l_delta;
			drawPos[1] = pos[1] + param.back_b_delta;

			createTopViewDrawing(ctxt, drawPos, panel, param, factor, result);

			bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
			
			drawPos[0] = pos[0] + param.face_l_delta;
			// The sweep sits above the top view by its height, the top margin, a 20 gap and the
			// sweep's bottom margin, matching the sum in getDrawingHeight.
			drawPos[1] = drawPos[1] + param.back_t_delta + 20 + param.face_b_delta + workPos2[1];
			
			createSweepDrawing(ctxt, drawPos, panel, param, factor, result);

			double realPos = pos[1] +
								param.drawHeight + PanelDrConst.FONT_H + charheight;

			if(PanelDrConst.DRAW_TITLE) 
			{
				workPos1[0] = pos[0];
				workPos1[1] = realPos + param.header_height;
				result.AddRange(panel.createCaption(ctxt, workPos1, param.header_width));
			}

			return result;
		}

		private double getDrawingHeight
		(DrawingPanelBent panel, SimpleDrawingParam param)
		{
			double result = panel.SizeB + param.face_t_delta + param.face_b_delta;
			
			double[] workPos = panel.getTopViewGabarit();
			result += workPos[1] + param.back_t_delta + param.back_b_delta + 20 + 2 * PanelDrConst.FONT_H;
			
			return result;
		}

		private double getDrawingWidth
		(DrawingPanelBent panel, SimpleDrawingParam param)
		{
			return panel.SizeA + param.face_l_delta + param.face_r_delta;
		}

		private double getDrawingHeight
		(DrawingPanelPlane panel, SimpleDrawingParam param)
		{
			// Both views share height SizeB, so only the larger of the two vertical margin pairs
			// is added.
			double result = panel.SizeB;

			result += Math.Max(param.face_t_delta + param.face_b_delta, 
			                   param.back_t_delta + param.back_b_delta);

			return result;
		}

		/// <summary>
		/// Sums the widths of the drawn views plus their margins, with a 20 gap when both are
		/// shown, e.g. SizeA 600 with both views gives 1220 plus four margins; no view gives 0.
		/// </summary>
		private double getDrawingWidth
		(DrawingPanelPlane panel, BoardDrawParam dp, SimpleDrawingParam param)
		{
			double result = 0;
			int vieCount = (dp.draw_main_view ? 1 : 0) + (dp.draw_back_view ? 1 : 0);
			
			result = panel.SizeA * vieCount;
			if(vieCount == 2) { result += 20;}

			if(dp.draw_main_view)
			{
				result += param.face_l_delta + param.face_r_delta;
			}

			if(dp.draw_back_view)
			{
				result += param.back_l_delta + param.back_r_delta;
			}

			return result;
		}

		private SimpleDrawingParam getDrawingParam
		(bCADEditor ctxt, DrawingPanelBent panel)
		{
			SimpleDrawingParam param = new SimpleDrawingParam();
			createDrawingParamBentPanel(panel, param, m_dimP);

			param.drawWidth = getDrawingWidth(panel, param);
			param.drawHeight = getDrawingHeight(panel, param);
			
			// The text table is at least 40 character widths or 210 wide, e.g. FONT_W 3 gives 210.
			double min = Math.Max(PanelDrConst.FONT_W * 40, 210);
			param.tt_width = param.drawWidth < min ? min : param.drawWidth;
			param.tt_height = panel.getTTCount() * PanelDrConst.FONT_H;

			if(PanelDrConst.DRAW_TITLE)
			{
				param.header_height = panel.getCaptionString().Length * PanelDrConst.FONT_H;
				param.header_width = param.drawWidth / 2;

				double len = panel.getCaptionLen(ctxt);
				
				// The header is half the drawing width, widened to two thirds of the caption
				// length if that is larger.
				if(param.header_width < len / 1.5)
				{
					param.header_width = len / 1.5;
				}
			}

			if(PanelDrConst.DRAW_EDGE)
			{
				param.edge_cap_height = panel.EdgeCount * PanelDrConst.FONT_H;
			
				if(param.edge_cap_height != 0)
				{
					param.edge_cap_width = param.tt_width;	
				}
			}
			
			if(param.tt_height == 0)
			{
				param.tt_width = 0;
			}

			double len2 = Math.Max(param.tt_width, param.edge_cap_width);
			
			param.drawWidth = Math.Max(param.drawWidth, Math.Max(param.header_width + param.corner_width + 50, len2));
			
			return param;
		}

		private SimpleDrawingParam getDrawingParam
		(bCADEditor ctxt, DrawingPanelPlane panel, BoardDrawParam dp)
		{
			SimpleDrawingParam param = new SimpleDrawingParam();
			if(dp.draw_main_view && dp.draw_back_view)
			{
				createDrawingDimParamTwoView(panel, param, m_dimP);
			}
			else
			{
				createDrawingDimParamSingleView(panel, param, dp, m_dimP);
			}

			param.drawWidth = getDrawingWidth(panel, dp, param);
			param.drawHeight = getDrawingHeight(panel, param);
			
			double min = Math.Max(PanelDrConst.FONT_W * 40, 210);
			param.tt_width = param.drawWidth < min ? min : param.drawWidth;
			param.tt_height = panel.getTTCount() * PanelDrConst.FONT_H;

			if(PanelDrConst.DRAW_TITLE)
			{
				param.header_height = panel.getCaptionString().Length * PanelDrConst.FONT_H;
				param.header_width = param.drawWidth / 2;

				double len = panel.getCaptionLen(ctxt);
				
				if(param.header_width < len / 1.5)
				{
					param.header_width = len / 1.5;
				}
			}

			// Hole names are listed only when holes are not drawn as tables; with tables,
			// corner_width reserves space for the corner sign.
			if(!PanelDrConst.TABLE_IN_DRAWING)
			{
				param.hole_cap_width = param.tt_width;
				param.hole_cap_height = panel.getHoleNamesHeight(ctxt, param.hole_cap_width, m_oth);
			}
			else
			{
				param.corner_width = m_dimP.dim_h * 4 + m_dimP.dim_w * 2;
			}

			if(PanelDrConst.DRAW_EDGE)
			{
				param.edge_cap_height = panel.EdgeCount * PanelDrConst.FONT_H;
			
				if(param.edge_cap_height != 0)
				{
					param.edge_cap_width = param.tt_width;	
				}
			}
			
			// With no text table, tt_width must not widen the drawing below.
			if(param.tt_height == 0)
			{
				param.tt_width = 0;
			}

			double len2 = Math.Max(param.tt_width, param.edge_cap_width);
			
			// The final width fits the header, the corner and 50 side by side, and also the wider
			// of the text table and the edge caption.
			param.drawWidth = Math.Max(param.drawWidth, Math.Max(param.header_width + param.corner_width + 50, len2));
			
			return param;
		}
	}
}

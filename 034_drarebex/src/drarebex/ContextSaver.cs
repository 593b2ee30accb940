/*
 * Snapshots the drawing settings held by the static CyteRel.bCAD4.bCAD API and puts them back on
 * request. Each constructor reads every setting at once: current layer, entity and line colors,
 * line pattern and width, the dimension settings, text color and line width, and the split-group
 * flag. revert() writes the same values back through the matching setters. A caller creates the
 * saver before changing settings and calls revert() afterwards, so the state from before
 * construction comes back.
 */
using System;
namespace drarebex{
	public class ContextSaver
	{
		/// <summary>
		/// Public and settable, so a caller can change which layer revert() switches to.
		/// </summary>
		public string _curLayer=String.Empty;
		private int _initColor;
		private int _initLineColor;
		private string _initLinePattern=String.Empty;
		private double _initLineWidth;

		private double _initDimArrowSize;
		private int _initDialogPrec;
		private int _initDimArrowStyle;
		private bool _initDimDw;
		private double _initDimEnd;
		private int _initDimensFrame;
		private int _initDimensionPrec;
		private double _initDimFontH;
		private double _initDimFontW;
		private double _initDimIt;
		private bool _initDimItaliano;
		private int _initDimLedStyle;
		private int _initDimTextStyle;

		private int _initTextColor;
		private double _initTextLineWidth;
		private bool _splitGroup;
		
		public ContextSaver ()
		{
			init();
		}
		/// <summary>
		/// init() runs first so every setting is captured. A null or empty layer keeps the captured
		/// current layer; otherwise revert() switches to the given layer instead of the one active
		/// at construction.
		/// </summary>
		public ContextSaver(string layer)
		{
			init();
			if(!String.IsNullOrEmpty(layer))
			{
				_curLayer=layer;
			}
		}
		/// <summary>
		/// Each value is read once, so changes made in the CAD after construction never reach the
		/// snapshot.
		/// </summary>
		void init()
		{
			_curLayer=CyteRel.bCAD4.bCAD.getCurrentLayer();		
			_initColor=CyteRel.bCAD4.bCAD.getColor();
			_initLineColor=CyteRel.bCAD4.bCAD.getLineColor();
			_initLinePattern=CyteRel.bCAD4.bCAD.getLinePattern();
			_initLineWidth=CyteRel.bCAD4.bCAD.getLineWidth();
			
			_initDimArrowSize=CyteRel.bCAD4.bCAD.getDimArrowSize();
			_initDialogPrec=CyteRel.bCAD4.bCAD.getDialogPrec();
			_initDimArrowStyle=CyteRel.bCAD4.bCAD.getDimArrowStyle();
			_initDimDw=CyteRel.bCAD4.bCAD.getDimDw();
			_initDimEnd=CyteRel.bCAD4.bCAD.getDimEnd();
			_initDimensFrame=CyteRel.bCAD4.bCAD.getDimensFrame();
			_initDimensionPrec=CyteRel.bCAD4.bCAD.getDimensionPrec();
			_initDimIt=CyteRel.bCAD4.bCAD.getDimIt();
			_initDimItaliano=CyteRel.bCAD4.bCAD.getDimItaliano();
			_initDimLedStyle=CyteRel.bCAD4.bCAD.getDimLedStyle();
			_initDimTextStyle=CyteRel.bCAD4.bCAD.getDimTextStyle();
			_initDimFontH=CyteRel.bCAD4.bCAD.getDimFontH();
			_initDimFontW=CyteRel.bCAD4.bCAD.getDimFontW();
			
			_initTextColor=CyteRel.bCAD4.bCAD.getTextColor();
			_initTextLineWidth=CyteRel.bCAD4.bCAD.getTextLineWidth();
			_splitGroup=CyteRel.bCAD4.bCAD.getSplitGroup();
		}

		public void revert()
		{
			// An empty layer name leaves the active layer untouched instead of passing an empty
			// name to setLayer.
			if(!String.IsNullOrEmpty(_curLayer))
			{
				CyteRel.bCAD4.bCAD.setLayer(_curLayer,true,true);
			}
			CyteRel.bCAD4.bCAD.setColor(_initColor);
			CyteRel.bCAD4.bCAD.setLineColor(_initLineColor);
			// An empty pattern is skipped, so whatever pattern is active at revert time stays.
			if(!String.IsNullOrEmpty(_initLinePattern)) 
			{
				CyteRel.bCAD4.bCAD.setLinePattern(_initLinePattern);
			}
			CyteRel.bCAD4.bCAD.setLineWidth(_initLineWidth);
			
			CyteRel.bCAD4.bCAD.setDimArrowSize(_initDimArrowSize);
			CyteRel.bCAD4.bCAD.setDialogPrec(_initDialogPrec);
			CyteRel.bCAD4.bCAD.setDimArrowStyle(_initDimArrowStyle);
			CyteRel.bCAD4.bCAD.setDimDw(_initDimDw);
			CyteRel.bCAD4.bCAD.setDimEnd(_initDimEnd);
			CyteRel.bCAD4.bCAD.setDimensFrame(_initDimensFrame);
			CyteRel.bCAD4.bCAD.setDimensionPrec(_initDimensionPrec);
			CyteRel.bCAD4.bCAD.setDimIt(_initDimIt);
			CyteRel.bCAD4.bCAD.setDimItaliano(_initDimItaliano);
			CyteRel.bCAD4.bCAD.setDimLedStyle(_initDimLedStyle);
			CyteRel.bCAD4.bCAD.setDimTextStyle(_initDimTextStyle);
			CyteRel.bCAD4.bCAD.setDimFontH(_initDimFontH);
			CyteRel.bCAD4.bCAD.setDimFontW(_initDimFontW);

			CyteRel.bCAD4.bCAD.setTextColor(_initTextColor);
			CyteRel.bCAD4.bCAD.setTextLineWidth(_initTextLineWidth);
			CyteRel.bCAD4.bCAD.setSplitGroup(_splitGroup);
		}
	}
}

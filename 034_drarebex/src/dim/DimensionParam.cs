/*
 * Holds the settings used to draw dimensions. The constructor copies the current bCAD dimension
 * style into the public fields through readBCADParam, and setGostParam can then overwrite most of
 * them with fixed values. Callers fill mainDim, tolUp and tolDw, and getDimTextLen measures them.
 * Scale derives the drawing scale from the two ratio fields.
 */
using System;
using CyteRel.bCAD4;

namespace dim {
public class DimensionParam {

	public int arrow;
	public int leader;
	public int dframe;
	public double dim_h;
	public double dim_w;
	public double dimArr;
	public double dimEnd;
	public double dimIt;
	public double dimW;
	public int textStyle;	// INTERNAL, STANDARD 
	public bool dimUp;
	public bool dimDw;
	public int dimCh;
	public int dimPc;
	public bool inscale;
	public double ratio2;
	public double ratio1;
	public bool italiano;		// used to set dimension horizontality
	public bool suppZero;		// to suppress trailing zeroes in dim values
	public int dimPrec;			// 1 = 0.0; 2 = 0.00; 3 = 0.000
	public int dialogPrec = 1;	// to read precision in DGEN
	
	public String mainDim = String.Empty;		// text with main dim value
	public String tolUp = String.Empty;
	public String tolDw = String.Empty;

	/// <summary>
	/// Every instance starts from the live bCAD settings, not from the field initialisers.
	/// </summary>
	public DimensionParam(){
		readBCADParam();
	}

	public void readBCADParam(){
		arrow = bCAD.getDimArrowStyle();
		dframe = bCAD.getDimensFrame();
		dim_h = bCAD.getDimFontH();
		dim_w = bCAD.getDimFontW();
		dimArr = bCAD.getDimArrowSize();
		dimCh = bCAD.getTextColor();
		dimUp = bCAD.getDimUp();
		dimDw = bCAD.getDimDw();
		dimEnd = bCAD.getDimEnd();
		dimIt = bCAD.getDimIt();
		dimPc = bCAD.getLineColor();
		dimW = bCAD.getDimLineWidth();
		inscale = bCAD.getUseScale();
		// ratio1 takes the scale denominator and ratio2 the numerator; Scale divides them in that
		// order.
		ratio1 = bCAD.getScaleDenominator();
		ratio2 = bCAD.getScaleNumerator();
		italiano = bCAD.getDimItaliano();
		leader = bCAD.getDimLedStyle();
		textStyle = bCAD.getDimTextStyle();
		suppZero = bCAD.getSuppressZero();
		// The two precision values come from DimensionConst rather than from bCAD.
		dialogPrec = DimensionConst.DialogPrec;
		dimPrec = DimensionConst.DimensionPrec;
	}
	
	/// <summary>
	/// Leaves ratio1, ratio2 and the three text fields untouched, so Scale still reflects bCAD.
	/// </summary>
	public virtual void setGostParam(){
		arrow = 1;
		dframe = 0;
		dim_h = 5.0;
		dim_w = 3.5;
		dimArr = 5.0;
		dimCh = 0;
		dimDw = true;
		dimEnd = 2.5;
		dimIt = 0.261799;
		dimPc = 0;
		dimUp = true;
		dimW = 0.4;
		inscale = true;
		italiano = false;
		leader = 1;
		textStyle = 1;
		suppZero = false;
		dialogPrec = 1;
		dimPrec = 1;
	}
	
	/// <summary>
	/// Null or empty text returns 0 without calling bCAD; otherwise the length is measured in the
	/// DEFAULT font at width fW.
	/// </summary>
	public static double textLen(String text, double fW){
		double ret = 0;
		if (text != null && text.Length > 0) {
			ret += bCAD.textLength(text, "DEFAULT", fW);
		}
		return ret;
	}
	
	/// <summary>
	/// Tolerance texts are measured at width dim_w / 1.4, and only the longer one is added. For
	/// example, main 20, upper 6 and lower 8 give 28.
	/// </summary>
	public virtual double getDimTextLen(){
		double ret1 = textLen(mainDim, dim_w);
		double ret2 = textLen(tolUp, dim_w / 1.4);
		double ret3 = textLen(tolDw, dim_w / 1.4);
		return ret1 + Math.Max(ret2, ret3);
	}
	
	public virtual void cleanDimValues(){
		mainDim = String.Empty;
		tolUp = String.Empty;
		tolDw = String.Empty;
	}

	/// <summary>
	/// This is double division, so 1 over 2 gives 0.5, and a zero ratio1 gives infinity or NaN
	/// rather than an exception.
	/// </summary>
	public virtual double Scale{
		get{ return ratio2 / ratio1; }
	}

}
}

/*
 * Shared numeric tolerances for comparing distances, angles, areas, vectors and other values. Each
 * tolerance is paired with the number of decimal places that matches it, for example 0.001 with 3.
 * Compare and compare do the actual tests, and the named helpers only fix which tolerance is used;
 * the angle-normalising variants rewrite their ref arguments first. The drilling precision is read
 * lazily from the registry through reg and cached in a static field.
 */
using System;
using Microsoft.Win32;
using drarebex.sys;

namespace drarebex.geom {
public class Tolerances {

	// tolerances to compare distances
 	public const double ToleranceDistance = 0.001;
	/// <summary>
	/// Unlike its neighbours, this is a mutable static rather than a const, so it can change at run
	/// time.
	/// </summary>
	public static int ToleranceDistanceDigit = 3;
	
	// tolerances to compare angles
	public const double ToleranceAngles = 1.0E-7;
	public const int ToleranceAnglesDigit = 7;
	
	// tolerances to compare rads
	public const double ToleranceAnglesOrtho = 0.001;
	public const int ToleranceAnglesOrthoDigit = 3;
	public const double ToleranceAnglesRad = 0.001;
	public const int ToleranceAnglesRadDigit = 3;
	
	// degs
	public const double ToleranceAnglesDeg = 0.01;
	public const int ToleranceAnglesDigitDeg = 2;
	
	// degs to texture
	public const double ToleranceAnglesTextureDirection = 1;
	public const int ToleranceAnglesTextureDirectionDigit = 0;
	
	// tolerances to compare material size Meters
	public const double ToleranceMaterialSizeMeter = 0.01;
	public const int ToleranceMaterialSizeDigitMeter = 2;

	// tolerances to compare squares
	public const double ToleranceSquare = 0.001;
	public const int ToleranceSquareDigit = 3;
	public const double ToleranceSquareReport = 0.00001;
	public const int ToleranceSquareReportDigit = 5;

	// tolerances to compare edge lengths
	public const double ToleranceEdgeLengthReport = 0.00001;
	public const int ToleranceEdgeLengthReportDigit = 5;

	// tolerances to compare numbers
	public const double ToleranceMath = 1.0E-7;
	public const int ToleranceMathDigit = 7;

	// tolerances to compare numbers
	public const double ToleranceZero = 1.0E-9;
	public const int ToleranceZeroDigit = 9;

	// tolerances to compare vectors
	public const double ToleranceVectors = 1.0E-4;
	public const int ToleranceVectorsDigit = 4;

	// tolerance to construct
	public const int ToleranceConstructDigit = 1;
	public const double ToleranceConstruct = 0.1;

	// tolerance to construct point
	public const int ToleranceConstructPointDigit = 2;
	public const double ToleranceConstructPoint = 0.01;

	// tolerance to cutting
	public const int ToleranceCuttingDigit = 2;
	public const double ToleranceCutting = 0.01;

	// tolerance to furniture object
	public const int FurnitureObjectDigit = 3;
	public const double FurnitureObject = 0.001;

	// tolerance to CSV cutrite file
	public const int ToleranceCSV_CutriteDigit = 0;
	public const double ToleranceCSV_Cutrite = 1.0;

	// tolerance to DXF Homag machine : always 2 digits after dot
	public const int ToleranceDXF_DrillDeeps	= 2;

	// tolerance to dxf layer to NC_1000
	public const int ToleranceDXF_LayersDigit_NC1000 = 0;
	public const double ToleranceDXF_Layers_NC1000 = 1.0;

	// tolerance to dxf layer to Homag
	public const int ToleranceDXF_LayersDigit_Homag = 1;
	public const double ToleranceDXF_Layers_Homag = 0.1;

	
	/// <summary>
	/// Three-way comparison: returns 0 within tolerance, otherwise the sign of one minus two. For
	/// example, 1.0005 against 1.0 at 0.001 gives 0, and 1.002 against 1.0 gives 1. A NaN operand
	/// is neither equal nor greater, so it yields -1.
	/// </summary>
	public static int compare(double one, double two, double tolerance){
		if(Compare(one, two, tolerance)) return 0;
		else{ if(one > two) return 1; else return -1;}
    }

	/// <summary>
	/// Uses strict less-than on the absolute difference, so a gap exactly equal to the tolerance
	/// counts as unequal. Any NaN or infinite operand returns false: the first operand is checked
	/// here, and a non-finite second operand makes the difference fail the test below.
	/// </summary>
	public static bool Compare(double one, double two, double tolerance){
		if(double.IsNaN(one) || double.IsInfinity(one))
			return false;
        if(Math.Abs(one-two) < tolerance)
            return true;
        return false;
    }
    
    public static bool CompareMath(double one, double two){
		return Compare(one, two, ToleranceMath);
    }
    
    public static int compareMath(double one, double two){
		return compare(one, two, ToleranceMath);
    }
    
    public static bool CompareDistance(double one, double two){
		return Compare(one, two, ToleranceDistance);
    }
    
    public static int compareDistance(double one, double two){
		return compare(one, two, ToleranceDistance);
    }
    
    public static bool CompareAngles(double one, double two){
		return Compare(one, two, ToleranceAngles);
    }
    
    public static int compareAngles(double one, double two){
		return compare(one, two, ToleranceAngles);
    }
    
    /// <summary>
    /// Both ref arguments are replaced by their normalised values, so the caller's variables change
    /// too.
    /// </summary>
    public static bool CompareAnglesNormalize(ref double one, ref double two){
		one = NormalizeAngle(one);
		two = NormalizeAngle(two);
		return Compare(one, two, ToleranceAngles);
    }
    
    public static int compareAnglesNormalize(ref double one, ref double two){
		one = NormalizeAngle(one);
		two = NormalizeAngle(two);
		return compare(one, two, ToleranceAngles);
    }
    
    /// <summary>
    /// Brings the angle into [0, 2π] by repeated steps of 2π: 7.0 becomes about 0.7168 and -1
    /// becomes about 5.2832. An input of exactly 2π is kept as is, and the number of loop passes
    /// grows with the size of the input.
    /// </summary>
    public static double NormalizeAngle(double ang) {
        double res = ang;
        if(ang >= 0)
        	for(; res > 2*Math.PI; res -= 2*Math.PI); else
	        while(res < 0)
    	        res += 2*Math.PI;
        return res;
    }
    
    /// <summary>
    /// A value of -1 means not yet read; the first getDrillingPrecission call loads it and later
    /// calls reuse it.
    /// </summary>
    static double DrillingPrecission = -1;

    const String STR_DrillingPrecission = "MinimalHoleLen";
    
    public static double getDrillingPrecission(){
	    if (DrillingPrecission < 0) {
		    RegistryKey key = reg.getSubMebKey(reg.Draft_REG_NAME);
		    // Falls back to 0.5 when the key or the value is missing.
		    DrillingPrecission = reg.getDouble(key, STR_DrillingPrecission, 0.5);
	    }
	    return DrillingPrecission;
    }
    
    /// <summary>
    /// Non-positive input stores 0.5 instead and returns false. A positive value returns true only
    /// if the registry write succeeds. The cache is updated before the write, so it holds the new
    /// value even when writing fails.
    /// </summary>
    public static bool setDrillingPrecission(double value){
	    RegistryKey key = reg.getSubMebKey(reg.Draft_REG_NAME);
	    bool ret = value > 0;
	    DrillingPrecission = ret? value: 0.5;
	    ret &= reg.setDouble(key, STR_DrillingPrecission, DrillingPrecission);
	    return ret;
    }
}

}

/*
 * Keeps the header variables of a drawing file in one table that maps each variable name to a
 * typed element holding its default value, and writes them out as the body of the "HEADER"
 * section. The constructor fills the table, and afterwards the public setters change the extents,
 * the current layer and the text, dimension and multiline style names in place. When the section
 * is written, the code first refreshes the stored update and editing times from the current clock
 * and takes a new handle seed, then writes every element in the table. All reads and writes go
 * through the shared m_table, and each setter throws SystemException if its key is absent or holds
 * an element of another type.
 */
using System;
using System.Collections.Generic;
using drarebex.util;
using drarebex.dxf.header;
using drarebex.dxf.commondata;
using System.Globalization;
using Win32Api;
using System.Collections;

namespace drarebex.dxf
{
	/// <summary>
	/// Header section whose variables all live in m_table; the base class gets the section name,
	/// and writeBody supplies the section's content.
	/// </summary>
	public class HEADER:SectionBase
	{
		/// <summary>
		/// Maps each variable name, such as "$CLAYER", to its element object (Int16Elem,
		/// DoubleElem, String2049Elem, BooleanElem, Vertex2DElem or Vertex3DElem); the helpers and
		/// setters check the element type before casting.
		/// </summary>
		private Hashtable m_table;

		/// <summary>
		/// The section name "HEADER" is handed to the base constructor; the variable table is
		/// created and filled here, so every setter can rely on its keys from the start.
		/// </summary>
		public HEADER():base("HEADER")
		{
			m_table = new Hashtable();
			// Must follow the table's creation, since fillTable adds straight into m_table.
			fillTable();
		}

		/// <summary>
		/// Builds the code page name from the current culture's ANSI code page; for example, a
		/// culture whose ANSI code page is 1252 gives "ANSI_1252".
		/// </summary>
		private String getAnsiCodePage()
		{
			return "ANSI_"+CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
		}

		/// <summary>
		/// Returns a fresh random GUID in the default hyphenated text form, such as
		/// "xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx", so each HEADER instance gets its own values.
		/// </summary>
		private String getNewGUID()
		{
			Guid guid;
			guid = Guid.NewGuid();
			return guid.ToString();
		}

		/// <summary>
		/// Integer Julian day number of the calendar date in st, counted at noon; the time of day
		/// is added separately by getJulianDateRealPart.
		/// </summary>
		private int getJulianDateIntPart(Win32Api.SYSTEMTIME st)
		{
			int jd;
			int a, y, m;

			// a is 1 for January and February and 0 for other months; this moves the year start to
			// March so the leap day falls at the end of the shifted year.
			a = (14 - st.wMonth)/12;
			y = st.wYear + 4800 - a;
			m = st.wMonth + 12*a - 3;

			// All integer division. Worked for 2000-01-01: a=1, y=6799, m=10, (153*10+2)/5=306, so
			// jd = 1+306+2481635+1699-67+16-32045 = 2451545.
			jd = st.wDay
			     + (153*m + 2)/5
			     + 365*y + y/4 - y/100 + y/400 - 32045;

			return jd;
		}

		/// <summary>
		/// Fraction of a day measured from noon, which the Julian day number counts from; times
		/// before noon give a negative result that is added to the integer day.
		/// </summary>
		private double getJulianDateRealPart(Win32Api.SYSTEMTIME st)
		{
			double time;
			double jd;

			// For 18:00:00.000 this gives (18-12)/24 = 0.25, so 2000-01-01 at 18:00 becomes
			// 2451545.25; at 06:00 it gives -0.25.
			time = (st.wHour-12)/24.0 + st.wMinute/1440.0 + (st.wSecond + st.wMilliseconds/1000.0)/86400.0;
			// Scaling by 1e9 and casting to Int64 cuts the fraction to nine decimal places; the
			// cast truncates toward zero, so negative fractions are cut toward zero as well.
			jd = (Int64)(time*1000000000);
			jd = jd*0.000000001;
			return jd;
		}

		/// <summary>
		/// Julian date of the local wall-clock time, used for the creation and update times.
		/// </summary>
		private double getCurrentJulianTime()
		{
			SYSTEMTIME st = new SYSTEMTIME();

			// Kernel32.GetLocalTime fills st in place, so the SYSTEMTIME object must be created
			// before the call.
			Kernel32.GetLocalTime(st);
			return getJulianDateIntPart(st) + getJulianDateRealPart(st);
		}

		/// <summary>
		/// Julian date of the current UTC time, used for the universal creation and update
		/// variables.
		/// </summary>
		private double getUniversalCurrentJulianTime()
		{
			SYSTEMTIME st = new SYSTEMTIME();
			DateTime dt;

			Kernel32.GetLocalTime(st);
			// The clock is read again here and converted to UTC, and the result overwrites every
			// field of st; in a UTC+2 zone the result is about 2/24 ≈ 0.0833 days less than
			// getCurrentJulianTime.
			dt = System.DateTime.Now;
			dt = dt.ToUniversalTime();
			st.wYear = (Int16)dt.Year;
			st.wMonth = (Int16)dt.Month;
			st.wDay = (Int16)dt.Day;
			st.wDayOfWeek = (Int16)dt.DayOfWeek;
			st.wHour = (Int16)dt.Hour;
			st.wMinute = (Int16)dt.Minute;
			st.wSecond = (Int16)dt.Second;
			st.wMilliseconds = (Int16)dt.Millisecond;
			return getJulianDateIntPart(st) + getJulianDateRealPart(st);
		}

		/// <summary>
		/// Reads a double variable by name; a missing key gives null from the Hashtable indexer,
		/// which fails the type test and leads to the SystemException just like an element of the
		/// wrong type.
		/// </summary>
		private double getDoubleFromTable(String name)
		{
			Object o = m_table[name];

			if ( (o is DoubleElem) )
			{
				return (((DoubleElem)(o))).getValue();
			}
			else
			{
				throw new SystemException("Header does not hold "+name+" element");
			}
		}

		/// <summary>
		/// Changes the value inside the stored DoubleElem object itself; the table entry is not
		/// replaced, so the element keeps its name and other settings.
		/// </summary>
		private void setDoubleToTable(String name, double val)
		{
			Object o = m_table[name];

			if ( (o is DoubleElem) )
			{
				(((DoubleElem)(o))).setValue(val);
			}
			else
			{
				throw new SystemException("Header does not hold "+name+" element");
			}
		}
		/// <summary>
		/// Run on every write, so the stored update times always reflect the moment of saving.
		/// $TDINDWG and $TDUPDATE are read before they are overwritten. Swapping these steps would
		/// measure the elapsed time from the new update time instead of the old one.
		/// </summary>
		private void setUpdateTimes()
		{
			double lastJT = getDoubleFromTable("$TDINDWG");
			double curJT = getCurrentJulianTime();
			// Worked example: with $TDUPDATE at 2451545.0, $TDINDWG at 0.5 and the clock at
			// 2451545.25, elapsed is 0.25 and $TDINDWG becomes 0.75.
			double elapsed = curJT - getDoubleFromTable("$TDUPDATE");

			setDoubleToTable("$TDUPDATE", curJT);
			setDoubleToTable("$TDUUPDATE", getUniversalCurrentJulianTime());
			setDoubleToTable("$TDINDWG",lastJT+elapsed);
			// $TDUSRTIMER gets the same accumulated value as $TDINDWG, not a separately timed
			// value.
			setDoubleToTable("$TDUSRTIMER",lastJT+elapsed);
		}
		/// <summary>
		/// Changes the X, Y and Z of the existing $EXTMAX vertex element in place; no check is made
		/// that the values lie above those of $EXTMIN.
		/// </summary>
		public virtual void setExtMax(double x, double y, double z)
		{
			Object o = m_table["$EXTMAX"];

			if ( (o is Vertex3DElem) )
			{
				Vertex3DElem e = (Vertex3DElem)(o);
				e.X = x;
				e.Y = y;
				e.Z = z;
			}
			else
			{
				throw new SystemException("Header does not hold EXTMAX element");
			}
		}
		/// <summary>
		/// Same pattern as setExtMax for the $EXTMIN vertex; the two setters are independent and
		/// either may be called first.
		/// </summary>
		public virtual void setExtMin(double x, double y, double z)
		{
			Object o = m_table["$EXTMIN"];

			if ( (o is Vertex3DElem) )
			{
				Vertex3DElem e = (Vertex3DElem)(o);
				e.X = x;
				e.Y = y;
				e.Z = z;
			}
			else
			{
				throw new SystemException("Header does not hold EXTMIN element");
			}
		}
		/// <summary>
		/// Stores only the layer's name in $CLAYER; the Layer object itself is not kept, so
		/// renaming the layer later does not change the header.
		/// </summary>
		public virtual void setCurrentLayer(tables.Layer layer)
		{
			Object o = m_table["$CLAYER"];
			if(o is String2049Elem) {
				((String2049Elem)o).setValue(layer.getName());
			}
			else
			{
				throw new SystemException("Header does not hold CLAYER element");
			}
		}
		/// <summary>
		/// Stores only the style's name in $TEXTSTYLE, which starts out as an empty string until
		/// this is called.
		/// </summary>
		public virtual void setCurrentTextStyle(tables.Style style)
		{
			Object o = m_table["$TEXTSTYLE"];
			if(o is String2049Elem) {
				((String2049Elem)o).setValue(style.getName());
			}
			else
			{
				throw new SystemException("Header does not hold TEXTSTYLE element");
			}
		}
		/// <summary>
		/// Writes the same dimension style name into both $DIMTXSTY and $DIMSTYLE.
		/// </summary>
		public virtual void setCurrentDimstyle(tables.Dimstyle dimstyle)
		{
			Object o = m_table["$DIMTXSTY"];
			if(o is String2049Elem) {
				((String2049Elem)o).setValue(dimstyle.getName());
			}
			else
			{
				throw new SystemException("Header does not hold DIMTXSTY element");
			}
			// Reached only after $DIMTXSTY was set, so if $DIMSTYLE is absent the exception leaves
			// $DIMTXSTY already changed.
			o = m_table["$DIMSTYLE"];
			if(o is String2049Elem) {
				((String2049Elem)o).setValue(dimstyle.getName());
			}
			else
			{
				throw new SystemException("Header does not hold DIMSTYLE element");
			}
		}

		/// <summary>
		/// Stores the multiline style's name in $CMLSTYLE, whose default is an empty string.
		/// </summary>
		public virtual void setCurrentMultiLineStyle(Objects.MLINESTYLE style)
		{
			Object o = m_table["$CMLSTYLE"];
			if(o is String2049Elem) {
				(((String2049Elem)(o))).setValue(style.getName());
			}
			else
			{
				throw new SystemException("Header does not hold CMLSTYLE element");
			}
		}

		/// <summary>
		/// Adds each header variable with its default; the key string always matches the name given
		/// to the element, so lookups elsewhere by that name find the same object.
		/// </summary>
		private void fillTable()
		{
			Hashtable t = m_table;
			SupportClass.AddToHashTable(t, "$ACADMAINTVER", new Int16Elem("$ACADMAINTVER", 70, 13));
			SupportClass.AddToHashTable(t, "$ACADVER", new String2049Elem("$ACADVER", 1, "AC1015"));
			SupportClass.AddToHashTable(t, "$ANGBASE", new DoubleElem("$ANGBASE", 50, 0));
			SupportClass.AddToHashTable(t, "$ANGDIR", new Int16Elem("$ANGDIR", 70, 0));
			SupportClass.AddToHashTable(t, "$ATTMODE", new Int16Elem("$ATTMODE", 70, 1));
			SupportClass.AddToHashTable(t, "$AUNITS", new Int16Elem("$AUNITS", 70, 0));
			SupportClass.AddToHashTable(t, "$AUPREC", new Int16Elem("$AUPREC", 70, 0));
			SupportClass.AddToHashTable(t, "$CECOLOR", new Int16Elem("$CECOLOR", 62, 256));
			SupportClass.AddToHashTable(t, "$CELTSCALE", new DoubleElem("$CELTSCALE", 40, 1.0));
			SupportClass.AddToHashTable(t, "$CELTYPE", new String2049Elem("$CELTYPE",6,"ByLayer"));
			SupportClass.AddToHashTable(t, "$CELWEIGHT", new Int16Elem("$CELWEIGHT", 370, -1));
			SupportClass.AddToHashTable(t, "$CEPSNTYPE", new Int16Elem("$CEPSNTYPE", 380, 0));
			SupportClass.AddToHashTable(t, "$CHAMFERA", new DoubleElem("$CHAMFERA", 40, 10.0));
			SupportClass.AddToHashTable(t, "$CHAMFERB", new DoubleElem("$CHAMFERB", 40, 10.0));
			SupportClass.AddToHashTable(t, "$CHAMFERC", new DoubleElem("$CHAMFERC", 40, 20.0));
			SupportClass.AddToHashTable(t, "$CHAMFERD", new DoubleElem("$CHAMFERD", 40, 0.0));
			SupportClass.AddToHashTable(t, "$CLAYER", new String2049Elem("$CLAYER", 8, "DEFAULT"));
			SupportClass.AddToHashTable(t, "$CMLJUST", new Int16Elem("$CMLJUST", 70, 0));
			SupportClass.AddToHashTable(t, "$CMLSCALE", new DoubleElem("$CMLSCALE", 40, 0.5));
			SupportClass.AddToHashTable(t, "$CMLSTYLE", new String2049Elem("$CMLSTYLE", 2, ""));
			SupportClass.AddToHashTable(t, "$DIMADEC", new Int16Elem("$DIMADEC", 70, 4));
			SupportClass.AddToHashTable(t, "$DIMALT", new Int16Elem("$DIMALT", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMALTD", new Int16Elem("$DIMALTD", 70, 2));
			SupportClass.AddToHashTable(t, "$DIMALTF", new DoubleElem("$DIMALTF", 40, 25.4));
			SupportClass.AddToHashTable(t, "$DIMALTRND", new DoubleElem("$DIMALTRND", 40, 0.0));
			SupportClass.AddToHashTable(t, "$DIMALTTD", new Int16Elem("$DIMALTTD", 70, 2));
			SupportClass.AddToHashTable(t, "$DIMALTTZ", new Int16Elem("$DIMALTTZ", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMALTU", new Int16Elem("$DIMALTU", 70, 2));
			SupportClass.AddToHashTable(t, "$DIMALTZ", new Int16Elem("$DIMALTZ", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMAPOST", new String2049Elem("$DIMAPOST",1,""));
			SupportClass.AddToHashTable(t, "$DIMASO", new Int16Elem("$DIMASO", 70, 1));
			SupportClass.AddToHashTable(t, "$DIMASZ", new DoubleElem("$DIMASZ", 40, 0.18));
			SupportClass.AddToHashTable(t, "$DIMATFIT", new Int16Elem("$DIMATFIT", 70, 3));
			SupportClass.AddToHashTable(t, "$DIMAUNIT", new Int16Elem("$DIMAUNIT", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMAZIN", new Int16Elem("$DIMAZIN", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMBLK", new String2049Elem("$DIMBLK",1,""));
			SupportClass.AddToHashTable(t, "$DIMBLK1", new String2049Elem("$DIMBLK1",1,""));
			SupportClass.AddToHashTable(t, "$DIMBLK2", new String2049Elem("$DIMBLK2",1,""));
			SupportClass.AddToHashTable(t, "$DIMCEN", new DoubleElem("$DIMCEN", 40, 0.09));
			SupportClass.AddToHashTable(t, "$DIMCLRD", new Int16Elem("$DIMCLRD", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMCLRE", new Int16Elem("$DIMCLRE", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMCLRT", new Int16Elem("$DIMCLRT", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMDEC", new Int16Elem("$DIMDEC", 70, 4));
			SupportClass.AddToHashTable(t, "$DIMDLE", new DoubleElem("$DIMDLE", 40, 0.0));
			SupportClass.AddToHashTable(t, "$DIMDLI", new DoubleElem("$DIMDLI", 40, 0.38));
			SupportClass.AddToHashTable(t, "$DIMDSEP", new Int16Elem("$DIMDSEP", 70, 46));
			SupportClass.AddToHashTable(t, "$DIMEXE", new DoubleElem("$DIMEXE", 40, 0.18));
			SupportClass.AddToHashTable(t, "$DIMEXO", new DoubleElem("$DIMEXO", 40, 0.0625));
			SupportClass.AddToHashTable(t, "$DIMGAP", new DoubleElem("$DIMGAP", 40, 0.09));
			SupportClass.AddToHashTable(t, "$DIMJUST", new Int16Elem("$DIMJUST", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMLDRBLK", new String2049Elem("$DIMLDRBLK",1,""));
			SupportClass.AddToHashTable(t, "$DIMLFAC", new DoubleElem("$DIMLFAC", 40, 1.0));
			SupportClass.AddToHashTable(t, "$DIMLIM", new Int16Elem("$DIMLIM", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMLUNIT", new Int16Elem("$DIMLUNIT", 70, 2));
			SupportClass.AddToHashTable(t, "$DIMLWD", new Int16Elem("$DIMLWD", 70, -2));
			SupportClass.AddToHashTable(t, "$DIMLWE", new Int16Elem("$DIMLWE", 70, -2));
			SupportClass.AddToHashTable(t, "$DIMPOST", new String2049Elem("$DIMPOST",1,""));
			SupportClass.AddToHashTable(t, "$DIMRND", new DoubleElem("$DIMRND", 40, 0.0));
			SupportClass.AddToHashTable(t, "$DIMSAH", new Int16Elem("$DIMSAH", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMSCALE", new DoubleElem("$DIMSCALE", 40, 1.0));
			SupportClass.AddToHashTable(t, "$DIMSD1", new Int16Elem("$DIMSD1", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMSD2", new Int16Elem("$DIMSD2", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMSE1", new Int16Elem("$DIMSE1", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMSE2", new Int16Elem("$DIMSE2", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMSHO", new Int16Elem("$DIMSHO", 70, 1));
			SupportClass.AddToHashTable(t, "$DIMSOXD", new Int16Elem("$DIMSOXD", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMSTYLE", new String2049Elem("$DIMSTYLE", 2, "Standart"));
			SupportClass.AddToHashTable(t, "$DIMTAD", new Int16Elem("$DIMTAD", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMTDEC", new Int16Elem("$DIMTDEC", 70, 4));
			SupportClass.AddToHashTable(t, "$DIMTFAC", new DoubleElem("$DIMTFAC", 40, 1.0));
			SupportClass.AddToHashTable(t, "$DIMTIH", new Int16Elem("$DIMTIH", 70, 1));
			SupportClass.AddToHashTable(t, "$DIMTIX", new Int16Elem("$DIMTIX", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMTM", new DoubleElem("$DIMTM", 40, 0.0));
			SupportClass.AddToHashTable(t, "$DIMTMOVE", new Int16Elem("$DIMTMOVE", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMTOFL", new Int16Elem("$DIMTOFL", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMTOH", new Int16Elem("$DIMTOH", 70, 1));
			SupportClass.AddToHashTable(t, "$DIMTOL", new Int16Elem("$DIMTOL", 70, 1));
			SupportClass.AddToHashTable(t, "$DIMTOLJ", new Int16Elem("$DIMTOLJ", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMTP", new DoubleElem("$DIMTP", 40, 0.0));
			SupportClass.AddToHashTable(t, "$DIMTSZ", new DoubleElem("$DIMTSZ", 40, 0.0));
			SupportClass.AddToHashTable(t, "$DIMTVP", new DoubleElem("$DIMTVP", 40, 0.0));
			SupportClass.AddToHashTable(t, "$DIMTXSTY", new String2049Elem("$DIMTXSTY", 7, "Standart"));
			SupportClass.AddToHashTable(t, "$DIMTXT", new DoubleElem("$DIMTXT", 40, 0.18));
			SupportClass.AddToHashTable(t, "$DIMTZIN", new Int16Elem("$DIMTZIN", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMUPT", new Int16Elem("$DIMUPT", 70, 0));
			SupportClass.AddToHashTable(t, "$DIMZIN", new Int16Elem("$DIMZIN", 70, 0));
			SupportClass.AddToHashTable(t, "$DISPSILH", new Int16Elem("$DISPSILH", 70, 0));
			// The code page text comes from the culture current when the header is constructed,
			// not when it is written.
			SupportClass.AddToHashTable(t, "$DWGCODEPAGE", new String2049Elem("$DWGCODEPAGE", 3, getAnsiCodePage()));
			SupportClass.AddToHashTable(t, "$ELEVATION", new DoubleElem("$ELEVATION", 40, 0.0));
			SupportClass.AddToHashTable(t, "$ENDCAPS", new Int16Elem("$ENDCAPS", 280, 0));
			// Extents start at the origin and stay there unless setExtMin and setExtMax are called
			// before writing.
			SupportClass.AddToHashTable(t, "$EXTMAX", new Vertex3DElem("$EXTMAX", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$EXTMIN", new Vertex3DElem("$EXTMIN", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$EXTNAMES", new BooleanElem("$EXTNAMES", 290, true));
			SupportClass.AddToHashTable(t, "$FILLETRAD", new DoubleElem("$FILLETRAD", 40, 0.0));
			SupportClass.AddToHashTable(t, "$FILLMODE", new Int16Elem("$FILLMODE", 70, 1));
			// A new GUID per HEADER instance; $VERSIONGUID below gets its own, separate GUID.
			SupportClass.AddToHashTable(t, "$FINGERPRINTGUID", new String2049Elem("$FINGERPRINTGUID",2,getNewGUID()));
			// Placeholder value only; writeBody replaces it with the next handle in hex before
			// anything is written.
			SupportClass.AddToHashTable(t, "$HANDSEED", new String2049Elem("$HANDSEED", 5, "0"));
			SupportClass.AddToHashTable(t, "$HYPERLINKBASE", new String2049Elem("$HYPERLINKBASE",1,""));
			SupportClass.AddToHashTable(t, "$INSBASE", new Vertex3DElem("$INSBASE", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$INSUNITS", new Int16Elem("$INSUNITS", 70, 4));
			SupportClass.AddToHashTable(t, "$JOINSTYLE", new Int16Elem("$JOINSTYLE", 280, 0));
			SupportClass.AddToHashTable(t, "$LIMCHECK", new Int16Elem("$LIMCHECK", 70, 0));
			SupportClass.AddToHashTable(t, "$LIMMAX", new Vertex2DElem("$LIMMAX", 12, 9));
			SupportClass.AddToHashTable(t, "$LIMMIN", new Vertex2DElem("$LIMMIN", 0, 0));
			SupportClass.AddToHashTable(t, "$LTSCALE", new DoubleElem("$LTSCALE", 40, 1.0));
			SupportClass.AddToHashTable(t, "$LUNITS", new Int16Elem("$LUNITS", 70, 2));
			SupportClass.AddToHashTable(t, "$LUPREC", new Int16Elem("$LUPREC", 70, 4));
			SupportClass.AddToHashTable(t, "$LWDISPLAY", new BooleanElem("$LWDISPLAY", 290, false));
			SupportClass.AddToHashTable(t, "$MAXACTVP", new Int16Elem("$MAXACTVP", 70, 64));
			SupportClass.AddToHashTable(t, "$MEASUREMENT", new Int16Elem("$MEASUREMENT", 70, 1));
			SupportClass.AddToHashTable(t, "$MENU", new String2049Elem("$MENU",1,"."));
			SupportClass.AddToHashTable(t, "$MIRRTEXT", new Int16Elem("$MIRRTEXT", 70, 1));
			SupportClass.AddToHashTable(t, "$ORTHOMODE", new Int16Elem("$ORTHOMODE", 70, 0));
			SupportClass.AddToHashTable(t, "$PDMODE", new Int16Elem("$PDMODE", 70, 0));
			SupportClass.AddToHashTable(t, "$PDSIZE", new DoubleElem("$PDSIZE", 40, 0.0));
			SupportClass.AddToHashTable(t, "$PELEVATION", new DoubleElem("$PELEVATION", 40, 0.0));
			SupportClass.AddToHashTable(t, "$PEXTMAX", new Vertex3DElem("$PEXTMAX", 10, 10, 0));
			SupportClass.AddToHashTable(t, "$PEXTMIN", new Vertex3DElem("$PEXTMIN", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$PINSBASE", new Vertex3DElem("$PINSBASE", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$PLIMCHECK", new Int16Elem("$PLIMCHECK", 70, 0));
			SupportClass.AddToHashTable(t, "$PLIMMAX", new Vertex2DElem("$PLIMMAX", 10, 10));
			SupportClass.AddToHashTable(t, "$PLIMMIN", new Vertex2DElem("$PLIMMIN", 0, 0));
			SupportClass.AddToHashTable(t, "$PLINEGEN", new Int16Elem("$PLINEGEN", 70, 0));
			SupportClass.AddToHashTable(t, "$PLINEWID", new DoubleElem("$PLINEWID", 40, 0.0));
			SupportClass.AddToHashTable(t, "$PROXYGRAPHICS", new Int16Elem("$PROXYGRAPHICS", 70, 1));
			SupportClass.AddToHashTable(t, "$PSLTSCALE", new Int16Elem("$PSLTSCALE", 70, 1));
			SupportClass.AddToHashTable(t, "$PSTYLEMODE", new BooleanElem("$PSTYLEMODE", 290, true));
			SupportClass.AddToHashTable(t, "$PSVPSCALE", new DoubleElem("$PSVPSCALE", 40, 0.0));
			SupportClass.AddToHashTable(t, "$PUCSBASE", new String2049Elem("$PUCSBASE", 2, ""));
			SupportClass.AddToHashTable(t, "$PUCSNAME", new String2049Elem("$PUCSNAME", 2, ""));
			SupportClass.AddToHashTable(t, "$PUCSORG", new Vertex3DElem("$PUCSORG", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$PUCSORGBACK", new Vertex3DElem("$PUCSORGBACK", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$PUCSORGBOTTOM", new Vertex3DElem("$PUCSORGBOTTOM", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$PUCSORGFRONT", new Vertex3DElem("$PUCSORGFRONT", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$PUCSORGLEFT", new Vertex3DElem("$PUCSORGLEFT", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$PUCSORGRIGHT", new Vertex3DElem("$PUCSORGRIGHT", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$PUCSORGTOP", new Vertex3DElem("$PUCSORGTOP", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$PUCSORTHOREF", new String2049Elem("$PUCSORTHOREF", 2, ""));
			SupportClass.AddToHashTable(t, "$PUCSORTHOVIEW", new Int16Elem("$PUCSORTHOVIEW", 70, 0));
			SupportClass.AddToHashTable(t, "$PUCSXDIR", new Vertex3DElem("$PUCSXDIR", 1, 0, 0));
			SupportClass.AddToHashTable(t, "$PUCSYDIR", new Vertex3DElem("$PUCSYDIR", 0, 1, 0));
			SupportClass.AddToHashTable(t, "$QTEXTMODE", new Int16Elem("$QTEXTMODE", 70, 0));
			SupportClass.AddToHashTable(t, "$REGENMODE", new Int16Elem("$REGENMODE", 70, 1));
			SupportClass.AddToHashTable(t, "$SHADEDGE", new Int16Elem("$SHADEDGE", 70, 3));
			SupportClass.AddToHashTable(t, "$SHADEDIF", new Int16Elem("$SHADEDIF", 70, 70));
			SupportClass.AddToHashTable(t, "$SKETCHINC", new DoubleElem("$SKETCHINC", 40, 0.1));
			SupportClass.AddToHashTable(t, "$SKPOLY", new Int16Elem("$SKPOLY", 70, 0));
			SupportClass.AddToHashTable(t, "$SPLFRAME", new Int16Elem("$SPLFRAME", 70, 0));
			SupportClass.AddToHashTable(t, "$SPLINESEGS", new Int16Elem("$SPLINESEGS", 70, 8));
			SupportClass.AddToHashTable(t, "$SPLINETYPE", new Int16Elem("$SPLINETYPE", 70, 6));
			SupportClass.AddToHashTable(t, "$SURFTAB1", new Int16Elem("$SURFTAB1", 70, 6));
			SupportClass.AddToHashTable(t, "$SURFTAB2", new Int16Elem("$SURFTAB2", 70, 6));
			SupportClass.AddToHashTable(t, "$SURFTYPE", new Int16Elem("$SURFTYPE", 70, 6));
			SupportClass.AddToHashTable(t, "$SURFU", new Int16Elem("$SURFU", 70, 6));
			SupportClass.AddToHashTable(t, "$SURFV", new Int16Elem("$SURFV", 70, 6));
			// Creation times are read from the clock once, during construction, and setUpdateTimes
			// never changes them afterwards.
			SupportClass.AddToHashTable(t, "$TDCREATE", new DoubleElem("$TDCREATE", 40, getCurrentJulianTime()));
			SupportClass.AddToHashTable(t, "$TDINDWG", new DoubleElem("$TDINDWG", 40, 0.0));
			SupportClass.AddToHashTable(t, "$TDUCREATE", new DoubleElem("$TDUCREATE", 40, getUniversalCurrentJulianTime()));
			// $TDUPDATE starts at construction time, so the first write adds the span from
			// construction to that write to $TDINDWG.
			SupportClass.AddToHashTable(t, "$TDUPDATE", new DoubleElem("$TDUPDATE", 40, getCurrentJulianTime()));
			SupportClass.AddToHashTable(t, "$TDUSRTIMER", new DoubleElem("$TDUSRTIMER", 40, 0.0));
			SupportClass.AddToHashTable(t, "$TDUUPDATE", new DoubleElem("$TDUUPDATE", 40, getUniversalCurrentJulianTime()));
			SupportClass.AddToHashTable(t, "$TEXTSIZE", new DoubleElem("$TEXTSIZE", 40, 3.0));
			SupportClass.AddToHashTable(t, "$TEXTSTYLE", new String2049Elem("$TEXTSTYLE", 7, ""));
			SupportClass.AddToHashTable(t, "$THICKNESS", new DoubleElem("$THICKNESS", 40, 0.0));
			SupportClass.AddToHashTable(t, "$TILEMODE", new Int16Elem("$TILEMODE", 70, 1));
			SupportClass.AddToHashTable(t, "$TRACEWID", new DoubleElem("$TRACEWID", 40, 0.05));
			SupportClass.AddToHashTable(t, "$TREEDEPTH", new Int16Elem("$TREEDEPTH", 70, 3020));
			SupportClass.AddToHashTable(t, "$UCSBASE", new String2049Elem("$UCSBASE", 2, ""));
			SupportClass.AddToHashTable(t, "$UCSNAME", new String2049Elem("$UCSNAME", 2, ""));
			SupportClass.AddToHashTable(t, "$UCSORG", new Vertex3DElem("$UCSORG", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$UCSORGBACK", new Vertex3DElem("$UCSORGBACK", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$UCSORGBOTTOM", new Vertex3DElem("$UCSORGBOTTOM", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$UCSORGFRONT", new Vertex3DElem("$UCSORGFRONT", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$UCSORGLEFT", new Vertex3DElem("$UCSORGLEFT", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$UCSORGRIGHT", new Vertex3DElem("$UCSORGRIGHT", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$UCSORGTOP", new Vertex3DElem("$UCSORGTOP", 0, 0, 0));
			SupportClass.AddToHashTable(t, "$UCSORTHOREF", new String2049Elem("$UCSORTHOREF", 2, ""));
			SupportClass.AddToHashTable(t, "$UCSORTHOVIEW", new Int16Elem("$UCSORTHOVIEW", 70, 0));
			SupportClass.AddToHashTable(t, "$UCSXDIR", new Vertex3DElem("$UCSXDIR", 1, 0, 0));
			SupportClass.AddToHashTable(t, "$UCSYDIR", new Vertex3DElem("$UCSYDIR", 0, 1, 0));
			SupportClass.AddToHashTable(t, "$UNITMODE", new Int16Elem("$UNITMODE", 70, 0));
			SupportClass.AddToHashTable(t, "$USRTIMER", new Int16Elem("$USRTIMER", 70, 1));
			// Evaluated during construction, so it stays fixed for every later write of the same
			// instance.
			SupportClass.AddToHashTable(t, "$VERSIONGUID", new String2049Elem("$VERSIONGUID", 2, getNewGUID()));
			SupportClass.AddToHashTable(t, "$VISRETAIN", new Int16Elem("$VISRETAIN", 70, 1));
			SupportClass.AddToHashTable(t, "$WORLDVIEW", new Int16Elem("$WORLDVIEW", 70, 1));
			SupportClass.AddToHashTable(t, "$XEDIT", new BooleanElem("$XEDIT", 290, true));
			SupportClass.AddToHashTable(t, "$USERI1", new Int16Elem("$USERI1", 70, 0));
			SupportClass.AddToHashTable(t, "$USERI2", new Int16Elem("$USERI2", 70, 0));
			SupportClass.AddToHashTable(t, "$USERI3", new Int16Elem("$USERI3", 70, 0));
			SupportClass.AddToHashTable(t, "$USERI4", new Int16Elem("$USERI4", 70, 0));
			SupportClass.AddToHashTable(t, "$USERI5", new Int16Elem("$USERI5", 70, 0));
			SupportClass.AddToHashTable(t, "$USERR1", new DoubleElem("$USERR1", 40, 0));
			SupportClass.AddToHashTable(t, "$USERR2", new DoubleElem("$USERR2", 40, 0));
			SupportClass.AddToHashTable(t, "$USERR3", new DoubleElem("$USERR3", 40, 0));
			SupportClass.AddToHashTable(t, "$USERR4", new DoubleElem("$USERR4", 40, 0));
			SupportClass.AddToHashTable(t, "$USERR5", new DoubleElem("$USERR5", 40, 0));
		}

		/// <summary>
		/// Writes the section body: refreshes the time variables, sets the handle seed, then has
		/// each element write itself to the stream.
		/// </summary>
		internal protected override void writeBody(SupportClass.DataStream stream)
		{
			// Done before the write loop so the written times include this save; each call also
			// adds to $TDINDWG, so writing one instance twice counts both spans.
			setUpdateTimes();
			// The handle seed is taken from CommonProp at write time rather than at construction,
			// and it must be set before the loop below writes it.
			Object o = m_table["$HANDSEED"];
			if(o is String2049Elem) {
				((String2049Elem)o).setValue(CommonProp.getNextHandleHex());
			}
			else
			{
				throw new SystemException("Header does not hold HANDSEED element");
			}

			// Hashtable does not keep insertion order, so elements come out in the table's
			// internal order rather than the order used in fillTable; every value is cast to
			// HEADER_ELEM, and any other type would throw InvalidCastException.
			System.Collections.IEnumerator e = m_table.Keys.GetEnumerator();
			e.Reset();
			while(e.MoveNext())
			{
				((HEADER_ELEM)m_table[e.Current]).write(stream);
			}
		}
	}
}

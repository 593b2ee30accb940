/*
 * Collects DXF header variable names as 198 string constants, each being the field's own name with
 * a leading dollar sign. Callers can pass them wherever a header element name is expected, such as
 * the name argument of Vertex2DElem, instead of spelling the text by hand. The class holds only
 * these constants and no behaviour.
 */
using System;

namespace drarebex.dxf.header
{
	public class ElemNames
	{
		/// <summary>
		/// Each entry is a const, so its value is compiled into every caller, and changing a value
		/// means recompiling the code that uses it. As compile-time constants, they can also serve
		/// as switch case labels. When adding an entry, keep the pattern every line here follows:
		/// the field name equals the text after the '$'.
		/// </summary>
		public const System.String ACADMAINTVER = "$ACADMAINTVER";
		public const System.String ACADVER = "$ACADVER";
		public const System.String ANGBASE = "$ANGBASE";
		public const System.String ANGDIR = "$ANGDIR";
		public const System.String ATTMODE = "$ATTMODE";
		public const System.String AUNITS = "$AUNITS";
		public const System.String AUPREC = "$AUPREC";
		public const System.String CECOLOR = "$CECOLOR";
		public const System.String CELTSCALE = "$CELTSCALE";
		public const System.String CELTYPE = "$CELTYPE";
		public const System.String CELWEIGHT = "$CELWEIGHT";
		/// <summary>
		/// The order is mostly alphabetical but not strict: this entry sits before CEPSNTYPE, and
		/// the USER entries come after XEDIT, so no code should rely on position.
		/// </summary>
		public const System.String CPSNID = "$CPSNID";
		public const System.String CEPSNTYPE = "$CEPSNTYPE";
		public const System.String CHAMFERA = "$CHAMFERA";
		public const System.String CHAMFERB = "$CHAMFERB";
		public const System.String CHAMFERC = "$CHAMFERC";
		public const System.String CHAMFERD = "$CHAMFERD";
		public const System.String CLAYER = "$CLAYER";
		public const System.String CMLJUST = "$CMLJUST";
		public const System.String CMLSCALE = "$CMLSCALE";
		public const System.String CMLSTYLE = "$CMLSTYLE";
		/// <summary>
		/// The 67 DIM entries from here to DIMZIN form one contiguous run. DIMBLK1 and DIMBLK2
		/// follow DIMBLK, and the numbered DIMSD and DIMSE pairs sit together further down.
		/// </summary>
		public const System.String DIMADEC = "$DIMADEC";
		public const System.String DIMALT = "$DIMALT";
		public const System.String DIMALTD = "$DIMALTD";
		public const System.String DIMALTF = "$DIMALTF";
		public const System.String DIMALTRND = "$DIMALTRND";
		public const System.String DIMALTTD = "$DIMALTTD";
		public const System.String DIMALTTZ = "$DIMALTTZ";
		public const System.String DIMALTU = "$DIMALTU";
		public const System.String DIMALTZ = "$DIMALTZ";
		public const System.String DIMAPOST = "$DIMAPOST";
		public const System.String DIMASO = "$DIMASO";
		public const System.String DIMASZ = "$DIMASZ";
		public const System.String DIMATFIT = "$DIMATFIT";
		public const System.String DIMAUNIT = "$DIMAUNIT";
		public const System.String DIMAZIN = "$DIMAZIN";
		public const System.String DIMBLK = "$DIMBLK";
		public const System.String DIMBLK1 = "$DIMBLK1";
		public const System.String DIMBLK2 = "$DIMBLK2";
		public const System.String DIMCEN = "$DIMCEN";
		public const System.String DIMCLRD = "$DIMCLRD";
		public const System.String DIMCLRE = "$DIMCLRE";
		public const System.String DIMCLRT = "$DIMCLRT";
		public const System.String DIMDEC = "$DIMDEC";
		public const System.String DIMDLE = "$DIMDLE";
		public const System.String DIMDLI = "$DIMDLI";
		public const System.String DIMDSEP = "$DIMDSEP";
		public const System.String DIMEXE = "$DIMEXE";
		public const System.String DIMEXO = "$DIMEXO";
		public const System.String DIMFAC = "$DIMFAC";
		public const System.String DIMGAP = "$DIMGAP";
		public const System.String DIMJUST = "$DIMJUST";
		public const System.String DIMLDRBLK = "$DIMLDRBLK";
		public const System.String DIMLFAC = "$DIMLFAC";
		public const System.String DIMLIM = "$DIMLIM";
		public const System.String DIMLUNIT = "$DIMLUNIT";
		public const System.String DIMLWD = "$DIMLWD";
		public const System.String DIMLWE = "$DIMLWE";
		public const System.String DIMPOST = "$DIMPOST";
		public const System.String DIMRND = "$DIMRND";
		public const System.String DIMSAH = "$DIMSAH";
		public const System.String DIMSCALE = "$DIMSCALE";
		public const System.String DIMSD1 = "$DIMSD1";
		public const System.String DIMSD2 = "$DIMSD2";
		public const System.String DIMSE1 = "$DIMSE1";
		public const System.String DIMSE2 = "$DIMSE2";
		public const System.String DIMSHO = "$DIMSHO";
		public const System.String DIMSOXD = "$DIMSOXD";
		public const System.String DIMSTYLE = "$DIMSTYLE";
		public const System.String DIMTAD = "$DIMTAD";
		public const System.String DIMTDEC = "$DIMTDEC";
		public const System.String DIMTFAC = "$DIMTFAC";
		public const System.String DIMTIH = "$DIMTIH";
		public const System.String DIMTIX = "$DIMTIX";
		public const System.String DIMTM = "$DIMTM";
		public const System.String DIMTMOVE = "$DIMTMOVE";
		public const System.String DIMTOFL = "$DIMTOFL";
		public const System.String DIMTOH = "$DIMTOH";
		public const System.String DIMTOL = "$DIMTOL";
		public const System.String DIMTOLJ = "$DIMTOLJ";
		public const System.String DIMTP = "$DIMTP";
		public const System.String DIMTSZ = "$DIMTSZ";
		public const System.String DIMTVP = "$DIMTVP";
		public const System.String DIMTXSTY = "$DIMTXSTY";
		public const System.String DIMTXT = "$DIMTXT";
		public const System.String DIMTZIN = "$DIMTZIN";
		public const System.String DIMUPT = "$DIMUPT";
		public const System.String DIMZIN = "$DIMZIN";
		public const System.String DISPSILH = "$DISPSILH";
		public const System.String DWGCODEPAGE = "$DWGCODEPAGE";
		public const System.String ELEVATION = "$ELEVATION";
		public const System.String ENDCAPS = "$ENDCAPS";
		public const System.String EXTMAX = "$EXTMAX";
		public const System.String EXTMIN = "$EXTMIN";
		public const System.String EXTNAMES = "$EXTNAMES";
		public const System.String FILLETRAD = "$FILLETRAD";
		public const System.String FILLMODE = "$FILLMODE";
		public const System.String FINGERPRINTGUID = "$FINGERPRINTGUID";
		public const System.String HANDSEED = "$HANDSEED";
		public const System.String HYPERLINKBASE = "$HYPERLINKBASE";
		public const System.String INSBASE = "$INSBASE";
		public const System.String INSUNITS = "$INSUNITS";
		public const System.String JOINSTYLE = "$JOINSTYLE";
		public const System.String LIMCHECK = "$LIMCHECK";
		public const System.String LIMMAX = "$LIMMAX";
		public const System.String LIMMIN = "$LIMMIN";
		public const System.String LTSCALE = "$LTSCALE";
		public const System.String LUNITS = "$LUNITS";
		public const System.String LUPREC = "$LUPREC";
		public const System.String LWDISPLAY = "$LWDISPLAY";
		public const System.String MAXACTVP = "$MAXACTVP";
		public const System.String MEASUREMENT = "$MEASUREMENT";
		public const System.String MENU = "$MENU";
		public const System.String MIRRTEXT = "$MIRRTEXT";
		public const System.String ORTHOMODE = "$ORTHOMODE";
		public const System.String PDMODE = "$PDMODE";
		public const System.String PDSIZE = "$PDSIZE";
		/// <summary>
		/// PELEVATION, PEXTMAX, PEXTMIN, PINSBASE and the three PLIM entries repeat ELEVATION,
		/// EXTMAX, EXTMIN, INSBASE and the LIM entries with a leading P.
		/// </summary>
		public const System.String PELEVATION = "$PELEVATION";
		public const System.String PEXTMAX = "$PEXTMAX";
		public const System.String PEXTMIN = "$PEXTMIN";
		public const System.String PINSBASE = "$PINSBASE";
		public const System.String PLIMCHECK = "$PLIMCHECK";
		public const System.String PLIMMAX = "$PLIMMAX";
		public const System.String PLIMMIN = "$PLIMMIN";
		public const System.String PLINEGEN = "$PLINEGEN";
		public const System.String PLINEWID = "$PLINEWID";
		public const System.String PROXYGRAPHICS = "$PROXYGRAPHICS";
		public const System.String PSLTSCALE = "$PSLTSCALE";
		public const System.String PSTYLEMODE = "$PSTYLEMODE";
		public const System.String PSVPSCALE = "$PSVPSCALE";
		/// <summary>
		/// The 13 PUCS entries match the 13 UCS entries further down, name for name, with a leading
		/// P.
		/// </summary>
		public const System.String PUCSBASE = "$PUCSBASE";
		public const System.String PUCSNAME = "$PUCSNAME";
		public const System.String PUCSORG = "$PUCSORG";
		public const System.String PUCSORGBACK = "$PUCSORGBACK";
		public const System.String PUCSORGBOTTOM = "$PUCSORGBOTTOM";
		public const System.String PUCSORGFRONT = "$PUCSORGFRONT";
		public const System.String PUCSORGLEFT = "$PUCSORGLEFT";
		public const System.String PUCSORGRIGHT = "$PUCSORGRIGHT";
		public const System.String PUCSORGTOP = "$PUCSORGTOP";
		public const System.String PUCSORTHOREF = "$PUCSORTHOREF";
		public const System.String PUCSORTHOVIEW = "$PUCSORTHOVIEW";
		public const System.String PUCSXDIR = "$PUCSXDIR";
		public const System.String PUCSYDIR = "$PUCSYDIR";
		public const System.String QTEXTMODE = "$QTEXTMODE";
		public const System.String REGENMODE = "$REGENMODE";
		public const System.String SHADEDGE = "$SHADEDGE";
		public const System.String SHADEDIF = "$SHADEDIF";
		public const System.String SKETCHINC = "$SKETCHINC";
		public const System.String SKPOLY = "$SKPOLY";
		public const System.String SPLFRAME = "$SPLFRAME";
		public const System.String SPLINESEGS = "$SPLINESEGS";
		public const System.String SPLINETYPE = "$SPLINETYPE";
		public const System.String SURFTAB1 = "$SURFTAB1";
		public const System.String SURFTAB2 = "$SURFTAB2";
		public const System.String SURFTYPE = "$SURFTYPE";
		public const System.String SURFU = "$SURFU";
		public const System.String SURFV = "$SURFV";
		/// <summary>
		/// The six TD entries are grouped here, while USRTIMER, which shares the ending of
		/// TDUSRTIMER, is listed separately under U.
		/// </summary>
		public const System.String TDCREATE = "$TDCREATE";
		public const System.String TDINDWG = "$TDINDWG";
		public const System.String TDUCREATE = "$TDUCREATE";
		public const System.String TDUPDATE = "$TDUPDATE";
		public const System.String TDUSRTIMER = "$TDUSRTIMER";
		public const System.String TDUUPDATE = "$TDUUPDATE";
		public const System.String TEXTSIZE = "$TEXTSIZE";
		public const System.String TEXTSTYLE = "$TEXTSTYLE";
		public const System.String THICKNESS = "$THICKNESS";
		public const System.String TILEMODE = "$TILEMODE";
		public const System.String TRACEWID = "$TRACEWID";
		public const System.String TREEDEPTH = "$TREEDEPTH";
		public const System.String UCSBASE = "$UCSBASE";
		public const System.String UCSNAME = "$UCSNAME";
		public const System.String UCSORG = "$UCSORG";
		public const System.String UCSORGBACK = "$UCSORGBACK";
		public const System.String UCSORGBOTTOM = "$UCSORGBOTTOM";
		public const System.String UCSORGFRONT = "$UCSORGFRONT";
		public const System.String UCSORGLEFT = "$UCSORGLEFT";
		public const System.String UCSORGRIGHT = "$UCSORGRIGHT";
		public const System.String UCSORGTOP = "$UCSORGTOP";
		public const System.String UCSORTHOREF = "$UCSORTHOREF";
		public const System.String UCSORTHOVIEW = "$UCSORTHOVIEW";
		public const System.String UCSXDIR = "$UCSXDIR";
		public const System.String UCSYDIR = "$UCSYDIR";
		public const System.String UNITMODE = "$UNITMODE";
		public const System.String USRTIMER = "$USRTIMER";
		public const System.String VERSIONGUID = "$VERSIONGUID";
		public const System.String VISRETAIN = "$VISRETAIN";
		public const System.String WORLDVIEW = "$WORLDVIEW";
		public const System.String XEDIT = "$XEDIT";
		/// <summary>
		/// USERI1 to USERI5 and USERR1 to USERR5 are two numbered series of five each. Nothing here
		/// builds these names from a number, so a sixth would need its own constant.
		/// </summary>
		public const System.String USERI1 = "$USERI1";
		public const System.String USERI2 = "$USERI2";
		public const System.String USERI3 = "$USERI3";
		public const System.String USERI4 = "$USERI4";
		public const System.String USERI5 = "$USERI5";
		public const System.String USERR1 = "$USERR1";
		public const System.String USERR2 = "$USERR2";
		public const System.String USERR3 = "$USERR3";
		public const System.String USERR4 = "$USERR4";
		public const System.String USERR5 = "$USERR5";
	}
}

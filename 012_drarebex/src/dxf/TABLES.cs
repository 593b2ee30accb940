/*
 * Builds the TABLES section from nine symbol tables, each created with its table type and record
 * subclass marker. Callers reach a table through its getter or add records through the typed add
 * methods. writeBody emits all nine tables in a fixed order. VIEW and UCS have neither a getter
 * nor an add method, so they are written as constructed.
 */
namespace drarebex.dxf
{
	using drarebex.dxf.tables;
	using drarebex.dxf.util;
	using static SupportClass;

	public class TABLES : SectionBase
	{
		private Table APPID;
		private Table BLOCK_RECORD;
		private Table DIMSTYLE;
		private Table LAYER;
		private Table LTYPE;
		private Table STYLE;
		private Table UCS;
		private Table VIEW;
		private Table VPORT;

		public TABLES() : base("TABLES")
		{

			VPORT = new Table("VPORT", "AcDbViewportTableRecord");
			LTYPE = new Table("LTYPE", "AcDbLinetypeTableRecord");
			LAYER = new Table("LAYER", "AcDbLayerTableRecord");
			STYLE = new Table("STYLE", "AcDbTextStyleTableRecord");
			VIEW = new Table("VIEW", "AcDbViewTableRecord");
			UCS = new Table("UCS", "AcDbUCSTableRecord");
			APPID = new Table("APPID", "AcDbRegAppTableRecord");
			DIMSTYLE = new Table("DIMSTYLE", "AcDbDimStyleTableRecord");
			BLOCK_RECORD = new Table("BLOCK_RECORD", "AcDbBlockTableRecord");
		}
		public virtual Table getLTypeTable()
		{
			return LTYPE;
		}
		public virtual Table getLayerTable()
		{
			return LAYER;
		}
		public virtual Table getVPortTable()
		{
			return VPORT;
		}
		public virtual Table getAppIDTable()
		{
			return APPID;
		}
		public virtual Table getStyleTable()
		{
			return STYLE;
		}
		public virtual Table getDimStyleTable()
		{
			return DIMSTYLE;
		}
		public virtual Table getBlockRecordTable()
		{
			return BLOCK_RECORD;
		}
		/// <summary>
		/// Each add method passes the record to its table and casts the returned record back to the
		/// specific type; callers should use that return value.
		/// </summary>
		public virtual LType addLineType(LType type)
		{
			return (LType) LTYPE.add(type);
		}
		public virtual Layer addLayer(Layer type)
		{
			return (Layer) LAYER.add(type);
		}
		public virtual VPort addViewPort(VPort vport)
		{
			return (VPort) VPORT.add(vport);
		}
		public virtual AppID addAppID(AppID appid)
		{
			return (AppID) APPID.add(appid);
		}
		public virtual Style addStyle(Style style)
		{
			return (Style) STYLE.add(style);
		}
		public virtual Dimstyle addDimStyle(Dimstyle style)
		{
			return (Dimstyle) DIMSTYLE.add(style);
		}
		public virtual BlockRecord addBlockRecord(BlockRecord blocks)
		{
			return (BlockRecord) BLOCK_RECORD.add(blocks);
		}
		/// <summary>
		/// The order is VPORT, LTYPE, LAYER, STYLE, VIEW, UCS, APPID, DIMSTYLE and BLOCK_RECORD,
		/// the same order in which the constructor creates them.
		/// </summary>
		protected internal override void writeBody(DataStream stream)
		{
			VPORT.write(stream);
			LTYPE.write(stream);
			LAYER.write(stream);
			STYLE.write(stream);
			VIEW.write(stream);
			UCS.write(stream);
			APPID.write(stream);
			DIMSTYLE.write(stream);
			BLOCK_RECORD.write(stream);
		}
	}
}

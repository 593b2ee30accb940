/*
 * Builds a DXF drawing in memory and writes it out as the sequence of DXF sections. The
 * constructor creates the seven section objects and seeds them with default table records, layout
 * dictionary entries, class records and three layout blocks, in an order where later steps look up
 * records that earlier steps added. Callers then create layers, choose the current layer, attach
 * blocks and entities, and set the model bounds. Each added entity takes the current layer and
 * line type. write copies the current settings into the header, then emits every section and an
 * EOF group.
 */
using System;
using drarebex.util;
using drarebex.exp;
using drarebex.dxf.tables;
using drarebex.dxf.blocks;
using drarebex.dxf.entities;
using drarebex.dxf.util;
using drarebex.dxf.Objects;


namespace drarebex.dxf
{
	public class DocDXF: DocExport
	{
		// sections
		HEADER m_header;
		CLASSES m_classes;
		TABLES m_tables;
		BLOCKS m_blocks;
		ENTITIES m_entities;
		OBJECTS m_objects;
		THUMBNAILIMAGE m_thumbnailimage;

		// Some default objects in table
		LType	m_curLType;
		Layer	m_curLayer;
		VPort	m_curVPort;
		Style	m_curStyle;
		Dimstyle m_curDimstyle;
		BlockRecord	m_modelSpace;

		// object for export of file
		static readonly Value0_9Gr		EOF = new Value0_9Gr(0, "EOF");


		// methods
		public DocDXF()
		{
			initialize();
		}

		void initialize()	
		{
			m_header = new HEADER();
			m_classes = new CLASSES();
			m_tables = new TABLES();
			m_blocks = new BLOCKS();
			m_entities = new ENTITIES();
			m_objects = new OBJECTS();
			m_thumbnailimage = new THUMBNAILIMAGE();

			// Order matters: the dictionary and block steps find block records and layer "0" by
			// name, so the tables must be filled first.
			initializeTables();
			initializeDictionary();
			initializeClasses();
			initializeBlocks();
		}

		void initializeTables()
		{
			// ByLayer and ByBlock are added without being kept; Continuous becomes the current
			// line type used by layer "0", by later layers and by every entity.
			m_tables.addLineType( LType.createByLayer(m_tables.getLTypeTable()) );
			m_tables.addLineType( LType.createByBlock(m_tables.getLTypeTable()) );
			m_curLType = m_tables.addLineType( LType.createContinuous(m_tables.getLTypeTable()) );
			// Layer "0" (color 3) is the starting current layer, and tieBlock assigns it to every
			// block.
			m_curLayer = m_tables.addLayer( new Layer(m_tables.getLayerTable(), m_curLType, "0", 3) );
			m_curVPort = m_tables.addViewPort( VPort.createActiveView( m_tables.getVPortTable() ) );
			m_tables.addAppID( new AppID(m_tables.getAppIDTable(), "ACAD") );
			m_curStyle = m_tables.addStyle( Style.createStandartTextStyle(m_tables.getStyleTable()) );
			m_curDimstyle =
				m_tables.addDimStyle(
					Dimstyle.createStandartDimStyle(m_tables.getDimStyleTable(), m_curStyle) );

			Table brTable = m_tables.getBlockRecordTable();
			// Kept as the owner block record for every entity passed to tieObject.
			m_modelSpace = BlockRecord.craateLayoutAttached(brTable, "*Model_Space");
			m_tables.addBlockRecord( m_modelSpace );
			m_tables.addBlockRecord( BlockRecord.craateLayoutAttached(brTable, "*Paper_Space") );
			m_tables.addBlockRecord( BlockRecord.craateLayoutAttached(brTable, "*Paper_Space0") );
		}

		void initializeDictionary()
		{
			Table brTable = m_tables.getBlockRecordTable();
			DICTIONARY objDict = m_objects.getLayoutDictionary();
			// The layouts find their block records by name, so the casts rely on initializeTables
			// having added them; the two paper layouts are numbered 1 and 2.
			objDict.add(
				LAYOUT.createModelLayout(
					objDict.getHandle(),
					(BlockRecord)brTable.find("*Model_Space") ) );
			objDict.add(
				LAYOUT.createNumLayout(
					objDict.getHandle(),
					(BlockRecord)brTable.find("*Paper_Space"), 1 ) );
			objDict.add(
				LAYOUT.createNumLayout(
					objDict.getHandle(),
					(BlockRecord)brTable.find("*Paper_Space0"), 2 ) );
		}

		void initializeClasses()
		{
			string appName = "AutoCAD 2000";

			m_classes.addClassValue(
				"ACDBDICTIONARYWDFLT", "AcDbDictionaryWithDefault", appName, 0, 0, 0 );
			m_classes.addClassValue(
				"ACDBPLACEHOLDER", "AcDbPlaceHolder", appName, 0, 0, 0 );
			m_classes.addClassValue(
				"LAYOUT", "AcDbLayout", appName, 0, 0, 0 );
			m_classes.addClassValue(
				"DICTIONARYVAR", "AcDbDictionaryVar", appName, 0, 0, 0 );
		}

		void initializeBlocks()
		{
			// These names match records from initializeTables, so tieBlock reuses those records
			// instead of adding new ones.
			tieBlock( new Block("*Model_Space") );
			tieBlock( new Block("*Paper_Space") );
			tieBlock( new Block("*Paper_Space0") );
		}

		public virtual void setCurrentLayer(string name)
		{
			// Selecting the already-current name returns early; an unknown name throws and leaves
			// the current layer unchanged.
			if( m_curLayer.getName().Equals(name) )
				return;

			Table lt = m_tables.getLayerTable();
			Layer layer = (Layer)lt.find(name);
			if( layer == null )
				throw new SystemException("First create layer");

			m_curLayer = layer;
		}

		public virtual void createLayer(string layerName, int color)
		{
			Table lt = m_tables.getLayerTable();
			Layer layer = (Layer)lt.find(layerName);
			// An existing layer is left as is, so a repeated call with another color does not
			// change it.
			if(  layer ==  null )
			{
				layer = new Layer(lt, m_curLType, layerName, color);
				lt.add( layer );
			}
		}

		public virtual void tieBlock(Block block)
		{
			Table brt = m_tables.getBlockRecordTable();

			BlockRecord br= (BlockRecord)brt.find( block.getName() );
			// A block record is created only when none has the block's name, so each name has one
			// record.
			if( br == null )
			{
				br = new BlockRecord(brt, block.getName());
				brt.add( br );
			}

			block.setParentHandle(br);
			block.setLayer( (Layer)m_tables.getLayerTable().find("0") );
			m_blocks.add( block );
		}

		public virtual void tieObject(EntityItem item)
		{
			// VERTEX is rejected before the entity is changed or added.
			if( item is VERTEX )
				throw new SystemException("VERTEX is illegal type for this operation");

			item.setLayer(m_curLayer);
			item.setLineType(m_curLType);
			item.setOwnerBlockRecord(m_modelSpace);
			m_entities.add(item);

			// An insert's handle is recorded on the block record whose name the insert carries.
			if( item is INSERT )
			{
				INSERT ins = (INSERT)item;
				Table brt = m_tables.getBlockRecordTable();
				BlockRecord br = (BlockRecord)brt.find( ins.getName() );
				if( br == null )
					throw new SystemException(	"First you must add block with name = " + 
						ins.getName() );
				br.addBlockID( ins.getHandle() );
			}
		}

		public virtual void setModelBounds(double xMin, double yMin, double zMin, 
			double xMax, double yMax, double zMax)
		{
			m_header.setExtMin(xMin, yMin, zMin);
			m_header.setExtMax(xMax, yMax, zMax);

			// The viewport takes only the x and y extents.
			m_curVPort.setViewPortBounds(xMin, yMin, xMax, yMax);
		}

		public override void write(SupportClass.DataStream stream)
		{
			// Current values are copied at write time, so the header reflects the latest
			// setCurrentLayer call.
			m_header.setCurrentLayer( m_curLayer );
			m_header.setCurrentTextStyle( m_curStyle );
			m_header.setCurrentDimstyle( m_curDimstyle );
			m_header.setCurrentMultiLineStyle( m_objects.getStandardMLINESTYLE() );

			// Sections are written in fixed order, ending with the EOF group.
			m_header.write(stream);
			m_classes.write(stream);
			m_tables.write(stream);
			m_blocks.write(stream);
			m_entities.write(stream);
			m_objects.write(stream);
			m_thumbnailimage.write(stream);
			DocDXF.EOF.write(stream);
		}
	}
}

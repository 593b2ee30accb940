using System;
using drarebex.util;
using drarebex.dxf;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	/// <summary>
	/// Класс для описания параметров экспорта в формат HIRZT
	/// </summary>
	public class HIRZTExport: BaseExport
	{
		/// <summary>
		/// Identifies this export type; it must stay the same for saved settings to be recognised.
		/// </summary>
		private System.Guid ID = new System.Guid("1b1435ff-6634-4f33-91a1-3813478d12b9");
		
		public HIRZTExport()
			: base("CID3 HIRZT")
		{
			this.m_panelLayer = "PANEL";
			this.m_side1Layer = "SIDE1";
			this.m_side2Layer = "SIDE2";
			this.m_side3Layer = "SIDE3";
			this.m_side4Layer = "SIDE4";
			this.m_verticalLayer = "VERTICAL";
			this.m_lamaLayer = "LAMA";
			this.m_rotorLayer = "ROTOR";
			this.m_dotSign = "K";
			this.m_rotorDelta = 0;
			this.m_slotExportType = SlotExportType.SLOT_BY_SAW;
		}
		
		/// <summary>
		/// The control is static, so every instance shares one UI. The GUI methods require
		/// getUserControl() to have created it first.
		/// </summary>
		private static CyteRel.Plugins.Furniture.DxfUI.Rover500Ctrl m_ctrl = null;
		
		protected internal static string ERR_ROTOR_DELTA = "Введите числовое значение дельты между глубиной фрезеровки и толщиной заготовки";
		
		// имена слоев
		private string m_panelLayer;
		private string m_side1Layer;
		private string m_side2Layer;
		private string m_side3Layer;
		private string m_side4Layer;
		private string m_verticalLayer;
		private string m_lamaLayer;
		private string m_rotorLayer;
		private string m_dotSign;
		
		protected internal static string ERR_LAYER_EMPTY = "Необходимо ввести имена слоёв для всех типов обработки";
		protected internal static string ERR_LAYER_EQ = "Необходимо ввести уникальные имена слоёв для всех типов обработки";
		
		// дельта между высотой заготовки и толщиной в произвольных записях кармана
		private int m_rotorDelta;
		
		private SlotExportType m_slotExportType;
		
		/// <summary>
		/// Возвращает идентификатор класса
		/// </summary>
		/// <returns>Идентификатор класса</returns>
		public override System.Guid getID()
		{
			return ID;
		}
                        
		/// <summary>
		/// Читает параметры экспорта из потока
		/// </summary>
		/// <param name="stream"> Входной поток </param>
		/// <returns> Описание параметров экспорта </returns>
		public override BaseExport read(SupportClass.DataStream stream)
		{
			// A fresh instance starts with the constructor defaults, so fields missing from older
			// streams keep those values.
			HIRZTExport	gotData		=	(HIRZTExport) this.getNewInstance();

			if (!gotData.readBaseData(stream))
			{
				return null;
			}

			// Records come as code/value pairs after the base data, in any order. An unknown code
			// makes the whole read return null, so a code added to write() must also get a case
			// here. Fields with no record keep the constructor defaults.
			while(true)
			{
				int	itemcode	=	stream.ReadInt();
				
				switch(itemcode)
				{
					case 101:
						
						gotData.m_panelLayer = stream.ReadString();
						
						break;
					case 102:
						
						gotData.m_side1Layer = stream.ReadString();
						
						break;
					case 103:
						
						gotData.m_side2Layer = stream.ReadString();
						
						break;
					case 104:
						
						gotData.m_side3Layer = stream.ReadString();
						
						break;
					case 105:
						
						gotData.m_side4Layer = stream.ReadString();					

						break;
					case 106:
						
						gotData.m_verticalLayer = stream.ReadString();
						
						break;
					case 107:
						
						gotData.m_lamaLayer = stream.ReadString();
						
						break;
					case 108:
						
						gotData.m_rotorLayer = stream.ReadString();
						
						break;
					case 109:
						
						gotData.m_dotSign = stream.ReadString();
						
						break;
					case 110:
						
						gotData.m_rotorDelta = stream.ReadInt();
						
						break;
					case 111:

						// The integer is cast without a range check, so any stored value becomes a
						// SlotExportType.
						gotData.m_slotExportType = (SlotExportType) stream.ReadInt();
						
						break;
					case -1:	
						return gotData;
					default :	return null;
				}
			}
		}
                        
		/// <summary>
		/// Записывает параметры экспорта в поток
		/// </summary>
		/// <param name="stream"> Выходной поток </param>
		override public void write(SupportClass.DataStream stream)
		{
			SupportClass.MemoryStream tempstream	= new SupportClass.MemoryStream();

			this.writeBaseData(tempstream);
           
			fo.SimpleData.writeSimpleData(tempstream , 101 , this.m_panelLayer);
			fo.SimpleData.writeSimpleData(tempstream , 102 , this.m_side1Layer);
			fo.SimpleData.writeSimpleData(tempstream , 103 , this.m_side2Layer);
			fo.SimpleData.writeSimpleData(tempstream , 104 , this.m_side3Layer);
			fo.SimpleData.writeSimpleData(tempstream , 105 , this.m_side4Layer);
			fo.SimpleData.writeSimpleData(tempstream , 106 , this.m_verticalLayer);
			fo.SimpleData.writeSimpleData(tempstream , 107 , this.m_lamaLayer);
			fo.SimpleData.writeSimpleData(tempstream , 108 , this.m_rotorLayer);
			fo.SimpleData.writeSimpleData(tempstream , 109 , this.m_dotSign);
			fo.SimpleData.writeSimpleData(tempstream , 110 , this.m_rotorDelta);
			fo.SimpleData.writeSimpleData(tempstream , 111 , (int) this.m_slotExportType);

			// The -1 marker ends the record; read() returns the filled instance only when it
			// reaches this code.
			tempstream.WriteInt(-1);

			// The total length is known only once every record is in the buffer, so it is written
			// back at offset 16 after the end marker. It must come last, or the stored length
			// would not cover the whole record.
			tempstream.Position = 16;
			tempstream.WriteInt((int)tempstream.Length);

			writeStream(stream , tempstream);

			tempstream.Close();
		}


		/// <summary>
		/// Учитываем общие требования наименованя выходных файлов
		///    +вставляет инфу о номере заготовки в заготовку
		///    +нумерует все заготовки
		///    + вставляет в заготовку имя выходного файла (если таковой не указано)
		/// </summary>
		/// <param name="boards">Заготовки</param>
		public override void fillFileNames(BaseBoard[] boards)
		{
			// Must run before the names are assigned.
			prepareForExport(boards);

			for (int i = 0; i < boards.Length; i++)
			{
				if(boards[i].isNeedExportFacePlane)
				{
					// Numbers are 1-based and padded to three digits, so board index 0 gives
					// "001_F" and "001_B". Board 1000 and above gives four or more digits, since
					// the padding never truncates.
					boards[i].BoardParam.FileNameFace = getBoardFileName(i+1 , 3 , true);
				}
				if(boards[i].isNeedExportBackPlane)
				{
					boards[i].BoardParam.FileNameBack = getBoardFileName(i+1 , 3 , false);
				}
			}
		}

		/// <summary>
		/// Является ли наклонное сверление допустимым
		/// </summary>
		/// <returns>Принимает ли формат наклонное сверление</returns>
		public override bool isAngleDrillingAccepted()
		{
			return true;
		}

		/// <summary>
		/// Является ли эллиптическое отверстие допустимым
		/// </summary>
		/// <returns>Принимает ли формат эллиматическое отверстие</returns>
		public override bool isEllipsesAccepted()
		{
			return false;
		}

		/// <summary>
		/// Является ли криволинейное отверстие допустимым
		/// </summary>
		/// <returns>Принимает ли формат криволинейное отверстие</returns>
		public override bool isShapedDrillAccepted()
		{
			return false;
		}

		/// <summary>
		/// Запись параметров экспорта, взятых из GUI в описание (класс-данные) параметров экспорта
		/// </summary>
		public override void getExportParamsFromGUI()
		{
			getCommonExportParamsFromGUI();

			m_dotSign = m_ctrl.edtDotSign.Text;
			m_panelLayer = m_ctrl.edtPanelLayer.Text;
			m_side1Layer = m_ctrl.edtHole1Layer.Text;
			m_side2Layer = m_ctrl.edtHole2Layer.Text;
			m_side3Layer = m_ctrl.edtHole3Layer.Text;
			m_side4Layer = m_ctrl.edtHole4Layer.Text;
			m_verticalLayer = m_ctrl.edtHole5Layer.Text;
			m_lamaLayer = m_ctrl.edtSawLayer.Text;
			m_rotorLayer = m_ctrl.edtMillLayer.Text;
			m_rotorDelta = getIntValue(m_ctrl.edtMillDelta);
			m_slotExportType = getSlotExportTypeFromCtrl(m_ctrl.rButByMill, m_ctrl.rButBySaw);
		}

		/// <summary>
		/// Запись параметров экспорта из описания (класс-данные) в GUI 
		/// </summary>
		public override void setExportParamsToGUI()
		{
			setCommonExportParamsToGUI();

			m_ctrl.edtPanelLayer.Text = m_panelLayer;
			m_ctrl.edtHole1Layer.Text = m_side1Layer;
			m_ctrl.edtHole2Layer.Text = m_side2Layer;
			m_ctrl.edtHole3Layer.Text = m_side3Layer;
			m_ctrl.edtHole4Layer.Text = m_side4Layer;
			m_ctrl.edtHole5Layer.Text = m_verticalLayer;
			m_ctrl.edtSawLayer.Text = m_lamaLayer;
			m_ctrl.edtMillLayer.Text = m_rotorLayer;
			m_ctrl.edtDotSign.Text = m_dotSign;
			setMillDeltaToCtrl();
			setSlotExportTypeToCtrl(m_slotExportType, m_ctrl.rButByMill, m_ctrl.rButBySaw);
		}

		/// <summary>
		/// Проверяет, не содержат ли какие-либо поля в GUI недопустимые значения 
		/// </summary>
		/// <returns>В случае успеха - пустая строка, в случае ошибки - строка с описанием ошибки</returns>
		public override string getGUIErrorMsg()
		{
			string errMsg = getErrorCommonParamGUI();

			// Any int is accepted; only a non-numeric entry fails.
			if(!isIntValueValid(m_ctrl.edtMillDelta, int.MinValue, int.MaxValue))
			{
				errMsg = combine(errMsg, ERR_ROTOR_DELTA);
			}
			if(!isLayerBegValid(m_ctrl.edtDotSign))
			{
				errMsg = combine(errMsg, BaseExport.ERR_DOT_SIGN);
			}
			// The else-if chain reports the empty-layer message at most once, however many layer
			// fields are empty.
			if(!isLayerBegValid(m_ctrl.edtPanelLayer))
			{
				errMsg = combine(errMsg, ERR_LAYER_EMPTY);
			}
			else if(!isLayerBegValid(m_ctrl.edtHole1Layer))
			{
				errMsg = combine(errMsg, ERR_LAYER_EMPTY);
			}
			else if(!isLayerBegValid(m_ctrl.edtHole2Layer))
			{
				errMsg = combine(errMsg, ERR_LAYER_EMPTY);
			}
			else if(!isLayerBegValid(m_ctrl.edtHole3Layer))
			{
				errMsg = combine(errMsg, ERR_LAYER_EMPTY);
			}
			else if(!isLayerBegValid(m_ctrl.edtHole4Layer))
			{
				errMsg = combine(errMsg, ERR_LAYER_EMPTY);
			}
			else if(!isLayerBegValid(m_ctrl.edtHole5Layer))
			{
				errMsg = combine(errMsg, ERR_LAYER_EMPTY);
			}
			else if(!isLayerBegValid(m_ctrl.edtSawLayer))
			{
				errMsg = combine(errMsg, ERR_LAYER_EMPTY);
			}
			else if(!isLayerBegValid(m_ctrl.edtMillLayer))
			{
				errMsg = combine(errMsg, ERR_LAYER_EMPTY);
			}
			// The uniqueness check runs even when the emptiness check failed, so both messages can
			// appear.
			string[] strs = {m_ctrl.edtPanelLayer.Text,
				m_ctrl.edtHole1Layer.Text,
				m_ctrl.edtHole2Layer.Text,
				m_ctrl.edtHole3Layer.Text,
				m_ctrl.edtHole4Layer.Text,
				m_ctrl.edtHole5Layer.Text,
				m_ctrl.edtSawLayer.Text,
				m_ctrl.edtMillLayer.Text};
			if(!isAllStringUniq(strs))
			{
				errMsg = combine(errMsg, ERR_LAYER_EQ);
			}

			return errMsg;
		}

		/// <summary>
		/// Возвращает пользовательский элемент управления (параметры экспорта)
		/// </summary>
		/// <returns>Пользовательский элемент управления</returns>
		public override System.Windows.Forms.UserControl getUserControl()
		{
			// Created once on first request and reused after that.
			if(m_ctrl == null)	m_ctrl = new CyteRel.Plugins.Furniture.DxfUI.Rover500Ctrl();
			return m_ctrl;
		}

		/// <summary>
		/// Создает и возвращает новый экземпляр данного класса без заполнения его полей
		/// </summary>
		/// <returns>Экзмепляр данного класса</returns>
		public override BaseExport getNewInstance()
		{
			return new HIRZTExport();
		}

		/// <summary>
		/// Наносит дельту между толщиной в кармане и толщиной заготовки
		/// </summary>
		private void setMillDeltaToCtrl()
		{
			string delta = string.Empty + m_rotorDelta;
			// Positive values get an explicit "+" so the field shows a signed offset. Zero and
			// negatives are shown as they are.
			if(m_rotorDelta > 0)
				delta = "+" + delta;
			m_ctrl.edtMillDelta.Text = delta;
		}

		/// <summary>
		/// Формирует строку из целого числа, в которую вставлено требуемое число нулей слева 
		/// </summary>
		/// <param name="idx">Целое число</param>
		/// <param name="nameLen">Длина строки</param>
		/// <returns><c>string</c> с цифрами числа</returns>
		private string getNumBoardFileName(int idx, int nameLen)
		{
			string boardName = string.Empty + idx;
			// Left-pads with zeros up to nameLen, so 7 with length 3 gives "007". A longer number
			// is never cut.
			while(boardName.Length < nameLen)
				boardName = "0" + boardName;
			return boardName;
		}

		/// <summary>
		/// Формирует строку с номером заготовки, который печатается с требуемым числом нулей слева
		/// </summary>
		/// <param name="idx">Номер заготовки</param>
		/// <param name="nameLen">Длина строки</param>
		/// <param name="face">Плоскость детали</param>
		/// <returns></returns>
		private string getBoardFileName(int idx, int nameLen, bool face)
		{
			return getNumBoardFileName(idx, nameLen) + (face ? "_F" : "_B");
		}
		
		/// <summary>
		/// Формирует описание детали
		/// </summary>
		/// <param name="board">Деталь</param>
		/// <param name="doc">Документ с мета-данными</param>
		private void addBlankData(BaseBoard board, drarebex.cid3.DocCID3 doc)
		{
			doc.setMainSizes(board.WriteBlankSizeA, board.WriteBlankSizeB, board.WriteBoardT);
					
			// The Y and Z directions are reversed, and the origin is put at the far Y edge and the
			// top face to match.
			doc.DirectionX = true;
			doc.DirectionY = false;
			doc.DirectionZ = false;
			doc.setMainOrigin(0, board.WriteBlankSizeB, board.WriteBoardT);
		}
		
		/// <summary>
		/// Добавляет к документу найденные выведенные контура сделанные в пазах (при прорезке)
		/// </summary>
		/// <param name="doc">Документ</param>
		/// <param name="path">Контуры с глубиной</param>
		/// <param name="beg">Префикс имени слоя</param>
		private void tieExportContPathes(drarebex.dxf.DocDXF doc, ExportContPath[] path, string beg)
		{
			if(path != null)
			{
				string name;
				for(int i = 0; i < path.Length; i++)
				{
					// Each contour gets its own layer named from its own depth, unlike
					// tieContPathes, which uses one depth for the whole array.
					name = getLayerName(beg, string.Empty, path[i]._depth, m_dotSign, 0, 2);
					addLayer(doc, name, 7);
			
					// добавлем объект
					drarebex.dxf.entities.POLYLINE newV = m_dxfItemCreator.createPolyLine(path[i]._path, true);
					// A null polyline from the creator is skipped, so that contour drops out
					// without an error.
					if(newV!=null)
					{
						doc.tieObject(newV);
					}
				}
			}
		}
		
		/// <summary>
		/// Добавляет к документу найденные выведенные контура сделанные на произвольной глубине 
		/// </summary>
		/// <param name="doc">Документ</param>
		/// <param name="path">Вывдость данных контуров в виде массива путей</param>
		/// <param name="beg">Префикс имени</param>
		/// <param name="val">Глубина данных контуров</param>
		private void tieContPathes(drarebex.dxf.DocDXF doc, ContBase.ContPath[] path, string beg, double val)
		{
			if(path != null)
			{
				// One layer serves the whole array because every contour here shares the depth
				// val.
				string name = getLayerName(beg, string.Empty, val, m_dotSign, 0, 2);
				addLayer(doc, name, 7);
				
				for(int i = 0; i < path.Length; i++)
				{
					// добавлем объект
					drarebex.dxf.entities.POLYLINE newV = m_dxfItemCreator.createPolyLine(path[i], true);
					if(newV!=null)
					{
						doc.tieObject(newV);
					}
				}
			}
		}
		
		/// <summary>
		/// Добавляет выведенные внешние контуры обработки (внешний контур, контуры выборки)
		/// </summary>
		/// <param name="doc">Документ</param>
		/// <param name="board">Деталь</param>
		/// <param name="face">Плоскость, в которой идет добавление</param>
		private void addBoardContours(BaseBoard board, drarebex.dxf.DocDXF doc, bool face)
		{
			// внешний контур
			ContBase.ContPath[] maxPath;
			maxPath = board.getExternalContours(false, false, true, true, face, m_corner, true);
			// The outer contour is milled to the board thickness plus the user delta. For example,
			// T=18 with delta 2 puts it on the layer for depth 20, and delta -1 gives 17.
			tieContPathes(doc, maxPath, m_rotorLayer, board.WriteBoardT + m_rotorDelta);
					
			// контура выборки
			ExportContPath[] sePath;
			sePath = board.getFormMillingContours(false, face, true);
			tieExportContPathes(doc, sePath, m_rotorLayer);
		}
		
		/// <summary>
		/// Добавляет выведенные контуры прорези
		/// </summary>
		/// <param name="doc">Документ</param>
		/// <param name="board">Деталь</param>
		/// <param name="face">Плоскость, в которую идет запись выведенных контуов</param>
		private void addBoardSawcuts(BaseBoard board, drarebex.dxf.DocDXF doc, bool face)
		{
			ExportContPath[] contArr;
			contArr = board.getSawcutContours(face, true);
			string name;
			double[] seg;
			// A null array means there are no saw cuts, which is not an error.
			if(contArr == null)		return;
			for(int i = 0; i < contArr.Length; i++)
			{
				// The shape is read as two 3D endpoints, so it must hold at least six values.
				seg = contArr[i]._path.getShape();
				// The slot mode chooses only the layer prefix (saw or mill); the geometry stays
				// the same.
				if(m_slotExportType == SlotExportType.SLOT_BY_SAW)
				{
					name = getLayerName(m_lamaLayer, string.Empty, contArr[i]._depth, m_dotSign, 0, 2);
				}
				else
				{
					name = getLayerName(m_rotorLayer, string.Empty, contArr[i]._depth, m_dotSign, 0, 2);
				}
				addLayer(doc, name, 7);
				doc.tieObject(new drarebex.dxf.entities.LINE(seg[0], seg[1], seg[2], seg[3], seg[4], seg[5]));	
			}
		}
		
		/// <summary>
		/// Добавляет отверстия в документ
		/// </summary>
		/// <param name="board">Деталь</param>
		/// <param name="doc">Документ</param>
		/// <param name="face">Плоскость</param>
		/// <param name="oneView">Одноплоскостная обработка</param>
		private void addDrillings(BaseBoard board, drarebex.cid3.DocCID3 doc, bool face, bool oneView)
		{
			// Back-side drillings are measured from the opposite blank edge. For example, with
			// BlankSizeA 600, BlankDeltaX 10 and BoardSizeA 580, the face origin is 10 and the
			// back origin is 600 - 10 - 580 = 10. With BlankDeltaX 5 the back origin becomes 15.
			double xOrigSheme = face ? board.BlankDeltaX :
				board.BlankSizeA - board.BlankDeltaX - board.BoardParam.BoardSizeA;
			double yOrigSheme = board.BlankDeltaY;
			BoardDxfHoleGroup[] gr;
			
			// сверление а плоскости
			if(face)
			{
				gr = board.getFaceHoleGroup(face);
				BoardDxfHoleGroup.addToCID3(doc, gr, xOrigSheme, yOrigSheme);
		
				gr = board.getFaceRotorHoleGroup(face);
				BoardDxfHoleGroup.addToCID3(doc, gr, xOrigSheme, yOrigSheme);
			}
			else
			{
				gr = board.getBackHoleGroup(face);
				BoardDxfHoleGroup.addToCID3(doc, gr, xOrigSheme, yOrigSheme);
		
				gr = board.getBackRotorHoleGroup(face);
				BoardDxfHoleGroup.addToCID3(doc, gr, xOrigSheme, yOrigSheme);
			}
			
			// Through and edge drillings go into the face file only. When just one side is
			// exported (oneView), they go into that side's file instead, so each set is written
			// exactly once.
			if(face || oneView)
			{
				// сверление с торца
				gr = board.getThroughRotorHoleGroup(face);
				BoardDxfHoleGroup.addToCID3(doc, gr, xOrigSheme, yOrigSheme);
				gr = board.getThroughHoleGroup(face);
				BoardDxfHoleGroup.addToCID3(doc, gr, xOrigSheme, yOrigSheme);
		
				gr = board.getEdgeLHoleGroup(face);
				BoardDxfHoleGroup.addToCID3(doc, gr, xOrigSheme, yOrigSheme);
				gr = board.getEdgeRHoleGroup(face);
				BoardDxfHoleGroup.addToCID3(doc, gr, xOrigSheme, yOrigSheme);
				gr = board.getEdgeTHoleGroup(face);
				BoardDxfHoleGroup.addToCID3(doc, gr, xOrigSheme, yOrigSheme);
				gr = board.getEdgeBHoleGroup(face);
				BoardDxfHoleGroup.addToCID3(doc, gr, xOrigSheme, yOrigSheme);
			}
		}
		
		
		/// <summary>
		/// Формирует описание лицевой плоскости разметки детали
		/// </summary>
		/// <param name="board">Деталь</param>
		/// <param name="doc">Документ с мета-данными</param>
		/// <param name="oneView">Одноплоскостная обработка</param>
		private void addFacePlaneData(BaseBoard board, drarebex.cid3.DocCID3 doc, bool oneView)
		{
			addBlankData(board, doc);
			
			addDrillings(board, doc, true, oneView);
		}

		/// <summary>
		/// Формирует описание тыльной плоскости разметки детали
		/// </summary>
		/// <param name="board">Деталь</param>
		/// <param name="doc">Документ с мета-данными</param>
		/// <param name="oneView">Одноплоскостная обработка</param>
		private void addBackPlaneData(BaseBoard board, drarebex.cid3.DocCID3 doc, bool oneView)
		{
			addBlankData(board, doc);
			
			addDrillings(board, doc, false, oneView);
		}
		
		/// <summary>
		/// Преобразует данные о детали в описание .cid, формирует файл и записывает его по указанному пути в файловую систему
		/// </summary>
		/// <param name="board">Описание детали</param>
		/// <param name="path">Путь к папке, в которой создается файл</param>
		public override void writeDxfFiles(BaseBoard board, string path)
		{
			if (board.isNeedExportFacePlane)
			{
				drarebex.cid3.DocCID3 docF = new drarebex.cid3.DocCID3();
				// oneView is true when the other side has no file, so this document also takes the
				// through and edge holes.
				addFacePlaneData(board, docF, !board.isNeedExportBackPlane);
				writeFile(path, board.BoardParam.FileNameFace + ".cid", docF);
			}
			
			if( board.isNeedExportBackPlane )
			{
				drarebex.cid3.DocCID3 docB = new drarebex.cid3.DocCID3();
				// Same rule as for the face: with no face file, the back document carries the
				// through and edge holes.
				addBackPlaneData(board, docB, !board.isNeedExportFacePlane);
				writeFile(path, board.BoardParam.FileNameBack + ".cid", docB);
			}
		}
	}
}

using System;
using System.Collections.Generic;

using drarebex.format;
using drarebex.util.editor;
using drarebex.geom;
using drarebex.ui;
using drarebex.sys;

using fo;
using fo.Edges;

using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	/// <summary>
	/// Создает оболочки деталей и группы отверстий
	/// </summary>
	public class ObjectCreator
	{
		/// <summary>
		/// Все объекты
		/// </summary>
		public const int OBJ_TYPE_ALL = 1;
		/// <summary>
		/// Видимые объекты
		/// </summary>
		public const int OBJ_TYPE_VIS = 2;
		/// <summary>
		/// Выделенные объекты
		/// </summary>
		public const int OBJ_TYPE_SEL = 4;

		/// <summary>
		/// Контекст, из которого был запущен плагин
		/// </summary>
		CyteRel.bCAD4.bCADEditor m_ctxt;

		/// <summary>
		/// тип объекта OBJ_TYPE_ALL|OBJ_TYPE_VIS|OBJ_TYPE_SEL
		/// </summary>
		int m_objectType;

		/// <summary>
		/// Коллекция дескрипторов объектов
		/// </summary>
		ItemIDCreator m_idCreator;

		/// <summary>
		/// Группы отверствий
		/// </summary>
		HoleGroup[] m_holeGr;

		/// <summary>
		/// Коллекция оболочек для объектов
		/// </summary>
		List<DrawingPanel> m_drPanel;

		/// <summary>
		/// Признак игнорирования групп
		/// </summary>
		bool m_ignoreParent;
		/// <summary>
		/// Признак игнорирования сцеплений и креплений
		/// </summary>
		bool m_ignoreBinding;
		/// <summary>
		/// Признак того, что для доски нужно значение только из одного отверстия
		/// </summary>
		bool m_oneHoleElem;
		/// <summary>
		/// Признак того, что только плоские объекты
		/// </summary>
		bool m_onlySmpBoard;
		/// <summary>
		/// Признак того, что для кого-то нет кода или имени
		/// </summary>
		bool m_badCodeName;

		bool _drilling = false;

		/// <summary>
		/// Выводить ли Процесс скачивания данных из базы бЦАД 
		/// </summary>
		bool m_showProgress = true;


		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="ctxt">Контекст выполнения</param>
		/// <param name="objectType">Тип объекта(все, видимые)</param>
		/// <param name="onlySmp">загружать только плоские объекты</param>
		/// <param name="ignPar">Классический или нестандартная</param>
		public ObjectCreator(CyteRel.bCAD4.bCADEditor ctxt,
			int objectType, bool onlySmp, bool ignPar, bool ignBnd)
		{
			m_onlySmpBoard = onlySmp;
			m_ignoreParent = ignPar;
			m_ignoreBinding = ignBnd;
			m_objectType = objectType;

			// ROOTEDGE is static and shared, so it is created and initialised only on first use.
			init(ctxt);
		}
		void init(CyteRel.bCAD4.bCADEditor ctxt)
		{
			m_ctxt = ctxt;
			m_idCreator = new ItemIDCreator(m_objectType,
				m_ignoreParent, m_ignoreBinding, m_onlySmpBoard);
			if (PanelDrConst.ROOTEDGE == null)
			{
				PanelDrConst.ROOTEDGE = new RootEdge();
				PanelDrConst.ROOTEDGE.init();
			}
			m_badCodeName = false;
		}

		public bool UseDrilling
		{
			get { return _drilling; }
			set {_drilling = value;}
		}

		/// <summary>
		/// Выводит ли процесс скачивания данных из базы BCAD
		/// </summary>
		public bool ShowProgressBar
		{
			set {m_showProgress = value;}
		}

		/// <summary>
		/// Признак того, что для доски нужно значение только из одного отверстия
		/// </summary>
		public bool OneHoleElem
		{
			set {m_oneHoleElem = value;}
		}

		void hideProgressBar(drarebex.ui.ProgressDlg progress)
		{
			if (progress == null) return;
			progress.Close();
		}

        /// <summary>
		/// Создает объект для работы
		/// </summary>
		/// <returns>успешное завершение</returns>
		public virtual bool create()
		{

			drarebex.ui.ProgressDlg progress=null;
			if (m_showProgress)
			{
				progress =
					new drarebex.ui.ProgressDlg(PanelDrawing.PanelDrawing.ID_WAIT_MSG);
				progress.Show();
			}
			// Every failure path closes the progress dialog before returning.
			if (!m_idCreator.createID())
			{
				hideProgressBar(progress);
				return false;
			}


			// заполнение коллекции оболочек
			createDrawingPanel();
			if (m_drPanel == null)
			{
				hideProgressBar(progress);
				return false;
			}


			// заполнение коллекции групп
			if (!m_ignoreBinding)
			{
				createHoleGroup();

				// связывание детали с группами отверстий
				setHoleGroupToBoards(m_oneHoleElem);
			}
			hideProgressBar(progress);
			return true;
		}

		/// <summary>
		/// Возвращает список оболочек для деталей
		/// </summary>
		/// <returns>любо null, если список пуст</returns>
		public virtual List<DrawingPanel> getDrawingPanel()
		{
			return m_drPanel;
		}

		/// <summary>
		/// Проверяет запись, что одна из записей не имеет непустого имени и кода
		/// </summary>
		/// <returns>есть такие записи или нет</returns>
		public virtual bool isContainsBadCodeOrNames()
		{
			return m_badCodeName;
		}



		#region Вспомогательные функции

		

		/// <summary>
		/// Геттер ID в зависимости от типа: все, видимые и тд.
		/// </summary>
		/// <param name="objType">тип объекта</param>
		/// <param name="objGUID">свойство</param>
		/// <returns>список ID</returns>
		int[] getObjID(int objType, Guid objGUID)
		{
			int[] retObj = null;
			// An unknown type leaves retObj null.
			switch (objType)
			{
				case OBJ_TYPE_ALL:
					retObj = bCAD.getAllObjects(false, objGUID);
					break;
				case OBJ_TYPE_VIS:
					retObj = bCAD.getAllObjects(true, objGUID);
					break;
				case OBJ_TYPE_SEL:
					retObj = bCAD.getSelectedObjects(objGUID);
					break;
			}
			return retObj;
		}
		
		/// <summary>
		/// Геттер ID стандартных сцеплений и креплений
		/// </summary>
		/// <param name="objType">тип объектов: все, видимые, выделенные</param>
		/// <returns>список ID</returns>
		public virtual int[] getStandartBindingID(int objType)
		{
			int[] scr_id = getObjID(objType, StdGuids.ScrewGuid);
			int[] fat_id = getObjID(objType, StdGuids.FasteningAngleGuid);
			int[] user_id = getObjID(objType, StdGuids.UserBindingGuid);

			return FurUtil.appendArrays(scr_id, fat_id, user_id);
		}

		/// <summary>
		/// Создает группу
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		HoleGroup createHoleGroup(int[] id)
		{
			if (id == null) return null;
			HoleGroup tmp = HoleGroup.create(m_ctxt, -1, id);
			return tmp;
		}

		/// <summary>
		/// Holes are sorted first, then each hole's sub-holes are sorted by key 1. splitted counts
		/// the segments added so far and is passed on as the starting offset for the next hole.
		/// </summary>
		DrillingListEqualsXml[] getEqualDrilingList(Hole[] hole)
		{
			if (hole == null) return null;

			HoleElemSorter sorter = new HoleElemSorter();
			sorter.sort(hole);

			List<DrillingListEqualsXml> ander = new List<DrillingListEqualsXml>();
			int splitted=0;
			for (int i = 0; i < hole.Length; ++i)
			{
				Hole[] holeTmp = (Hole[])hole[i].getAllHoles();
				sorter.sort(holeTmp, 1);
				splitted+=DrillingListEqualsXml.addSplittedSegment(ander, holeTmp, splitted);
			}
			return ander.ToArray();
		}

		/// <summary>
		/// Создает список отверстий для доски
		/// </summary>
		/// <param name="holeF"></param>
		/// <param name="holeB"></param>
		/// <param name="holeE"></param>
		/// <returns></returns>
		DrillingListXml BoardDrilingList(Hole[] holeF, Hole[] holeB, Hole[] holeE)
		{
            return new DrillingListXml(getEqualDrilingList(holeF),
                getEqualDrilingList(holeB), getEqualDrilingList(holeE));
			
		}

		/// <summary>
		/// Геттер отверстий при создании группы
		/// </summary>
		/// <param name="bo"></param>
		/// <param name="hg"></param>
		/// <returns></returns>
		DrillingListXml BoardDrilling(fo.BoardObject bo, HoleGroup hg)
		{
			// Returns null when there is no group, or when the panel gets no face, back or edge
			// holes. A null result counts as "same drilling" in compareAllBoards.
			if (hg == null) return null;
			DrawingPanel tmpDrPanel = DrawingPanelPlane.create(-1, bo);
			if (tmpDrPanel == null) return null;

			tmpDrPanel.setHoleGroup(new HoleGroup[] { hg }, false);
			tmpDrPanel.prepareForDrawings(1);
			Hole[] holeF = tmpDrPanel.FaceDirHoles;
			Hole[] holeB = tmpDrPanel.BackDirHoles;
			Hole[] holeE = tmpDrPanel.EdgeDirHoles;
			if (holeF == null && holeB == null && holeE == null) return null;
			return BoardDrilingList(holeF, holeB, holeE);

		}

		DrillingListXml BoardDrilling(DrawingPanel panel, HoleGroup hg)
		{
			if (hg == null) return null;
			// Changes the panel's own hole group and prepares it for drawing at this point, not on
			// a temporary copy.
			panel.setHoleGroup(new HoleGroup[] { hg }, false);
			panel.prepareForDrawings(1);
			Hole[] holeF = panel.FaceDirHoles;
			Hole[] holeB = panel.BackDirHoles;
			Hole[] holeE = panel.EdgeDirHoles;
			if (holeF == null && holeB == null && holeE == null) return null;
			return BoardDrilingList(holeF, holeB, holeE);

		}

		/// <summary>
		///	Создает панели рисования
		/// </summary>
		void createDrawingPanel()
		{
			List<DrawingPanel> arr = new List<DrawingPanel>();
			ItemID[] id = m_idCreator.BoardID;


			int[] staddar_bindid = getStandartBindingID(m_objectType);
			// When drilling is off, bindgr stays null and every _drilling stays null, so boards
			// are merged on geometry alone.
			HoleGroup bindgr = UseDrilling?createHoleGroup(staddar_bindid) : null;
			for (int i = 0; i < id.Length; i++)
			{
				BoardObject furobj = null;

				if (FigBoard.isThisType(id[i].ObjectID))
				{
					furobj = new FigBoard(m_ctxt);
				}
				else if (SmpBoard.isThisType(id[i].ObjectID))
				{
					furobj = new SmpBoard(m_ctxt);
				}
				else if (BentBoard.isThisType(id[i].ObjectID))
				{
					furobj = new BentBoard(m_ctxt);
				}
				else
				{
					// IDs of any other board type are skipped without reporting an error.
					continue;
				}

				if (furobj.fromBCAD(id[i].ObjectID))
				{

					DrawingPanel dp;
					if (furobj is BentBoard)
					{
						dp = DrawingPanelBent.create(id[i].ParentID, furobj);
					}
					else
					{
						dp = DrawingPanelPlane.create(id[i].ParentID, furobj);
						// в этом месте при _drilling = true надо сформировать список 
						// отверстий для доски связанных глобально
						if (dp != null) dp._drilling = UseDrilling?BoardDrilling(dp, bindgr) : null;
					}
					if (dp != null) arr.Add(dp);

				}
			}
			m_drPanel = arr;

			if (arr.Count > 0)
			{
				// Merging happens before the name and code check, so the check runs only on the
				// remaining panels.
				compareAllBoards();
				m_badCodeName = isContainsZeroLenNameOrCode();
			}

		}


		/// <summary>
		/// Проверяет коллекцию деталей на наличие одинаковых ID
		/// </summary>
		void compareAllBoards()
		{
			List<DrawingPanel> tmpDrPanel = new List<DrawingPanel>();
			for (int i = 0; i < m_drPanel.Count; ++i)
			{
				if (m_drPanel[i] != null)
				{
					DrawingPanel dp1 = m_drPanel[i];
					DrillingListXml tmpObj1 = dp1._drilling;
					BoardObject tmpBrd1 = dp1.Board;
					for (int j = i + 1; j < m_drPanel.Count; ++j)
					{
						DrawingPanel dp2 = m_drPanel[j];
						if (dp2 != null)
						{
							BoardObject tmpBrd2 = m_drPanel[j].Board;
							if (tmpBrd1.Equals(tmpBrd2))
							{
		 						// Both are null, or the later one's drilling equals the first
		 						// one's.
		 						if ((dp2._drilling == null && tmpObj1 == null) ||
									 (dp2._drilling != null && dp2._drilling.Equals(tmpObj1)))
								{
									dp1.addObjID(tmpBrd2.ObjID);
									m_drPanel[j] = null;
								}
							}
						}
					}
					tmpDrPanel.Add(dp1);
				}
			}
			m_drPanel = tmpDrPanel;
		}


		/// <summary>
		/// Проверяет коллекцию плоских деталей 
		/// на наличие одинакового кода и пустого имени
		/// </summary>
		/// <returns>Если есть такие объекты, возвращает true, 
		/// в противном случае false</returns>
		bool isContainsZeroLenNameOrCode()
		{
			for (int i = 0; i < m_drPanel.Count; ++i)
			{
				// Any bad name or code on any remaining panel sets the flag. Empty m_drPanel gives
				// false.
				if (PanelDrUtils.isBadNameOrCode(m_drPanel[i].Board.Name))
				{
					return true;
				}
				if (PanelDrUtils.isBadNameOrCode(m_drPanel[i].Board.Code))
				{
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Геттер дочерных объектов для объекта 
		/// с индентификатором родителя
		/// </summary>
		/// <param name="item">отбор идет по родителю</param>
		/// <param name="begPos">начинать отбор с этой позиции</param>
		/// <returns></returns>
		int[] getChildObjects(ItemID[] item, int[] begPos)
		{
			if (begPos[0] >= item.Length) return null;
			List<int> tmp = new List<int>();

			bool tieEnd = false;
			int pid = item[begPos[0]].ParentID;

			for (int i = begPos[0]; i < item.Length; ++i)
			{
				if (item[i].ParentID == pid)
				{
					tmp.Add(item[i].ObjectID);
				}
				else
				{
					begPos[0] = i;
					tieEnd = true;
					break;
				}
			}

			// Reaching the end without a parent change moves the cursor past the array, so the
			// next call returns null.
			if (!tieEnd) begPos[0] = item.Length;
			if (tmp.Count == 0) return null;
			else return tmp.ToArray();
		}

		/// <summary>
		/// Создает HoleGroup для объектов без групп
		/// </summary>
		/// <param name="item"></param>
		void createNoParentHoleGroup(ItemID[] item)
		{
			if (item == null) return;
			int[] objIds = new int[item.Length];
			for (int i = 0; i < objIds.Length; ++i)
			{
				objIds[i] = item[i].ObjectID;
			}
			// All bindings go into one group with parent -1.
			HoleGroup tmp = HoleGroup.create(m_ctxt, -1, objIds);
			if (tmp != null) m_holeGr = new HoleGroup[] { tmp };
			else m_holeGr = null;
		}

		/// <summary>
		/// Создает группы сцеплений
		/// </summary>
		void createHoleGroup()
		{
			ItemID[] item = m_idCreator.BndID;
			if (item == null)
			{
				m_holeGr = null;
				return;
			}

			if (m_ignoreParent)
			{
				createNoParentHoleGroup(item);
				return;
			}

			List<HoleGroup> tmp = new List<HoleGroup>();
			int[] pos = new int[] { 0 };
			int[] childIDs;
			int parentID;
			HoleGroup hg;
			while ((childIDs = getChildObjects(item, pos)) != null)
			{
				// pos[0] already points past the run just read, so pos[0] - 1 is the run's last
				// item and has its ParentID.
				parentID = item[pos[0] - 1].ParentID;
				hg = HoleGroup.create(m_ctxt, parentID, childIDs);
				// A parent whose group cannot be created is dropped without notice.
				if (hg != null) tmp.Add(hg);
			}

			m_holeGr = tmp.Count == 0 ? null : tmp.ToArray();
		}


		/// <summary>
		/// Связывает деталь с группой отверстий
		/// </summary>
		void setHoleGroupToBoards(bool oneHoleElem)
		{
			if (m_holeGr == null) return;
			for (int i = 0; i < m_drPanel.Count; ++i)
			{
				// Every panel receives the full list of groups.
				m_drPanel[i].setHoleGroup(m_holeGr, oneHoleElem);
			}
		}

		#endregion

	}

}

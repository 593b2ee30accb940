using System;
using System.Collections.Generic;
using drarebex.dxf;
using drarebex.sys;
using drarebex.cid3;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	/// <summary>
	/// Группа формы отверстий в заготовке
	/// </summary>
	public class BoardDxfHoleGroup
	{
		private double _boardT;
		private BoardPlane _plane;
		
		private List<BoardDxfHole> _holes;
		private string _layerName = string.Empty;
		
		private int m_holeDir;
		
		private SortType m_sortType = SortType.SORT_BY_LEN;
				
		/// <summary>
		/// Конструктор зеркального относительно вертикальной оси дублирования группы
		/// </summary>
		/// <param name="gr">Исходная група отверстий</param>
		/// <param name="xSize">Ширина детали</param>
		/// <param name="t">Толщина детали</param>
		/// <param name="mirror">Зеркальность отражения</param>
		public BoardDxfHoleGroup(BoardDxfHoleGroup gr, double xSize, double t, bool mirror)
		{
			_holes = new List<BoardDxfHole>();
			
			_boardT = gr._boardT;
			_plane = gr._plane;
			
			m_sortType = gr.m_sortType;
			
			double[] p;
			BoardDxfHole hole;
			for(int i=0;i<gr.HolesCount;i++)
			{
				BoardDxfHole hSource = gr.getHole(i);
				// Each hole is copied, so mirroring never changes the source group.
				hole = new BoardDxfHole(hSource);
				
				_holes.Add(hole);
				
				// Mirroring flips X across the board width. For example, xSize 600 turns x 100
				// into 500.
				if(mirror)
				{
					int type = hole.HoleType;
					p = hole.getBasePoint();
					p[0] = xSize - p[0];
	
					// When flag 4 is set, Z is also flipped across the thickness (t 18, z 5 gives
					// 13). Then flags 16 and 32 are swapped, or, failing those, an angle with flag
					// 512 becomes 180 minus itself, so 30 becomes 150.
					if((type & 4) > 0)
					{
						p[2] = t - p[2];

						// перепишем тип
						if((type & 16) > 0)
						{
							type = (type ^ 16) | 32;
						}
						else if((type & 32) > 0)
						{
							type = (type ^ 32) | 16;
						}
						// иначе отражаем угол
						else if((type & 512) > 0)
						{
							hole.setAngle(180 - hole.getAngle());
						}
						hole.HoleType = type;
					}
				}
			}
			
			// The group direction is taken from the first hole after mirroring, so the group must
			// not be empty.
			m_holeDir = getHole(0).HoleType;
		}
		
		/// <summary>
		/// Конструктор от типа группы
		/// </summary>
		/// <param name="holes">Описатели отверстий в группе</param>
		/// <param name="holeDir">Тип группы</param>
		/// <param name="sortType">Тип сравнения в группе</param>
		public BoardDxfHoleGroup(List<BoardDxfHole> holes, int holeDir, SortType sortType)
		{
			m_holeDir = holeDir;
			m_sortType = sortType;
			
			// The list is copied, so later changes to the caller's collection do not affect this
			// group.
			_holes = new List<BoardDxfHole>(holes);
		}
		
		/// <summary>
		/// Конструктор от типа группы
		/// </summary>
		/// <param name="holes">Описатели отверстий в группе</param>
		/// <param name="holeDir">Тип группы</param>
		/// <param name="sortType">Тип сравнения в группе</param>
		public BoardDxfHoleGroup(BoardDxfHole[] holes, int holeDir, SortType sortType)
		{
			m_holeDir = holeDir;
			m_sortType = sortType;
			
			_holes = new List<BoardDxfHole>(holes);
		}
		
		
		/// <summary>
		/// Число отверстий в группе
		/// </summary>
		public virtual int HolesCount
		{
			get {return _holes.Count;}
		}
		
		/// <summary>
		/// Добавляет описатель отверстия в группу
		/// </summary>
		/// <param name="hole">Описатель отверстия</param>
		public virtual void addHole(BoardDxfHole hole)
		{
			_holes.Add(hole);
		}
		
		/// <summary>
		/// Получает описатель отверстия в группе, с индексом idx
		/// </summary>
		/// <param name="idx">Индекс</param>
		/// <returns>Описатель отверстия</returns>
		public virtual BoardDxfHole getHole(int idx)
		{
			// An out-of-range index is traced and returns null instead of throwing, so callers get
			// null.
			BoardDxfHole hole;
			try
			{
				hole = _holes[idx];
			}
			catch(Exception ex) 
			{
				hole = null;
				baseDir.traceErrorMessage(ex);
			}
			return hole;
		}
		
		/// <summary>
		/// Удаляет описатель с индексом idx из группы
		/// </summary>
		/// <param name="idx">Индекс</param>
		public virtual void removeHole(int idx)
		{
			try
			{
				_holes.RemoveAt(idx);
			}
			catch(Exception){}
		}
		
		/// <summary>
		/// Определяет по какому признаку сортировались группы
		/// </summary>
		public virtual SortType SortType
		{
			get {return m_sortType;}
		}
		
		/// <summary>
		/// Определяет тип всех отверстий данной группы
		/// </summary>
		public virtual int HoleDirection
		{
			get {return m_holeDir;}
		}
		
		
		/// <summary>
		/// Widens l and h in place. The caller must seed them and size them to the base-point
		/// length.
		/// </summary>
		private void getGroupBound(double[] l, double[] h)
		{
			double[] bp;
			for(int i=0;i<HolesCount;i++)
			{
				bp = getHole(i).getBasePoint();
				
				for(int j=0;j<bp.Length;j++)
				if(bp[j] > h[j])	
				{
					h[j] = bp[j];
				}
				else if(bp[j] < l[j])	
				{
					l[j] = bp[j];
				}
			}
		}
		

		/// <summary>
		/// Устанавливает размеры заготовки и плоскость, в которой идет обработка
		/// </summary>
		/// <param name="boardT">Толщина заготовки</param>
		/// <param name="plane">Плоскость</param>
		protected internal virtual void setExportParams(double boardT, BoardPlane plane)
		{
			_boardT = boardT;
			_plane = plane;
		}
		
		/// <summary>
		/// Получает значение для определения имени слоя, в котором будет формироваться данная группа отверстий
		/// </summary>
		/// <returns>Значение для определения имени слоя</returns>
		protected internal virtual double getLayerValue()
		{
			BoardDxfHole h = getHole(0);
			switch(m_sortType)
			{
				case SortType.SORT_BY_LEN : return h.HoleLength;
				case SortType.SORT_BY_Z :
					// For top-plane groups the depth is measured from the top surface, so with T
					// 18 and z 16 the layer value is 2.
					if(_plane == BoardPlane.PLANE_TOP)	return _boardT - h.getBasePoint()[2];
					return h.getBasePoint()[2];
				// Only the length and Z sort types can name a layer; any other value throws.
				default : throw new ApplicationException("Illegal sort value for dxf writing");
			}
		}
		
		
		
		
		/// <summary>
		/// Выводит группу отверстий на чертеж
		/// </summary>
		/// <param name="doc">Чертеж</param>
		/// <param name="dx">Смешение по x</param>
		/// <param name="dy">Смешение по y</param>
		private void toDxf(DocDXF doc, double dx, double dy, int color, string blockName)
		{
			// The layer is created and made current before the holes are added, so every hole in
			// the group lands on this group's layer.
			doc.createLayer(_layerName, color);
			doc.setCurrentLayer(_layerName);
			
			for(int i=0;i<HolesCount;i++)
			{
				getHole(i).addToDxf(doc, dx, dy, blockName);
			}
		}
		
		/// <summary>
		/// Выводит группы групп отверстий на чертеж
		/// </summary>
		/// <param name="doc">Чертеж</param>
		/// <param name="gr">Массив групп групп отверстий</param>
		/// <param name="dx">Смешение по x</param>
		/// <param name="dy">Смешение по y</param>
		protected internal static void addToDxf(DocDXF doc, BoardDxfHoleGroup[] gr, double dx, double dy, int color, string blockName = null)
		{
			if(gr == null)	return;
			for(int i=0;i<gr.Length;i++)
			{
				gr[i].toDxf(doc, dx, dy, color, blockName);
			}
		}
		
		
		
		
		/// <summary>
		/// Выводит группу отверстий в формат .cid
		/// </summary>
		/// <param name="dx">Смещение по x</param>
		/// <param name="dy">Смещение по y</param>
		private System.Collections.ArrayList toCID3(double dx, double dy)
		{
			System.Collections.ArrayList lst = new System.Collections.ArrayList();
			
			for(int i=0;i<HolesCount;i++)
			{
				lst.Add(getHole(i).toCID3(dx, dy));
			}
			return lst;
		}
		
		/// <summary>
		/// Выводит массив групп отверстий в формат .cid
		/// </summary>
		/// <param name="doc">Документ</param>
		/// <param name="gr">Массив групп групп отверстий</param>
		/// <param name="dx">Смешение по x</param>
		/// <param name="dy">Смешение по y</param>
		protected internal static void addToCID3(DocCID3 doc, BoardDxfHoleGroup[] gr, double dx, double dy)
		{
			if(gr == null)	return;
			for(int i=0;i<gr.Length;i++)
			{
				doc.addItems(gr[i].toCID3(dx,dy));
			}
		}
		
		
		
		/// <summary>
		/// Устанавливает имена каждого слоя для каждой группы, к которой не применимо понятие толщины
		/// </summary>
		/// <param name="gr">Массив групп отверстий</param>
		/// <param name="beg">Префикс</param>
		/// <param name="end">Постфикс</param>
		protected internal static void setNoValueLayerNames(BoardDxfHoleGroup[] gr, string beg, string end)
		{
			if(gr == null)	return;
			for(int i=0;i<gr.Length;i++)
			{
				// NaN means no value part is added to these layer names.
				gr[i]._layerName = BoardDxfUtils.getLayerName(beg, end, double.NaN, null, 0, 0);
			}
		}
		
		/// <summary>
		/// Устанавливает имена каждого слоя для группы отверстий 
		/// </summary>
		/// <param name="gr">Массив групп отверстий</param>
		/// <param name="beg">Префикс</param>
		/// <param name="end">Постфикс</param>
		/// <param name="delim">Разделитель</param>
		/// <param name="mul">Множитель</param>
		/// <param name="prec">Знаки после запятой</param>
		protected internal static void setLayerNames(BoardDxfHoleGroup[] gr, string beg, string end, string delim, int mul = 1, int prec = 1)
		{
			if(gr == null)	return;
			for(int i=0;i<gr.Length;i++)
			{
				gr[i]._layerName = BoardDxfUtils.getLayerName(beg, end, gr[i].getLayerValue(), delim, mul, prec);
			}
		}
		
		
		
		/// <summary>
		/// Получает максимальные и минимальные координаты группы отверстий
		/// </summary>
		/// <param name="gr">Группа отверстий</param>
		/// <param name="l">Самые маленькие координаты</param>
		/// <param name="h">Самые большие координаты</param>
		protected internal static void getGroupsBound(BoardDxfHoleGroup[] gr, double[] l, double[] h)
		{
			if(gr == null)	return;
			for(int i=0;i<gr.Length;i++)
			{
				gr[i].getGroupBound(l, h);
			}
		}
	}
}

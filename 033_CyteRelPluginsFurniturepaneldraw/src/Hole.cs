using System;
using System.Collections;
using System.Collections.Generic;
using fo;
using drarebex.geom;
using drarebex.util;
using CyteRel.bCAD4;
using dim;
using ContBase;
using MemoryStream = SupportClass.MemoryStream;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	/// <summary> класс реализующий работу с отверсиями под тар. в детали</summary>
	public class Hole:IHoleElem
	{
		// направления сверления
		private const int PLANE_FORWARD = 1;
		private const int PLANE_BACK = 2;
		private const int EDGE = 4;
		private const int PLANE = 8;
		private const int EDGE_UP = 16;
		private const int EDGE_DOWN = 32;
		private const int EDGE_RIGHT = 64;
		private const int EDGE_LEFT = 128;
		private const int EDGE_SLAB = 512;

		private Hole m_next;
		private int m_index;
		private double[] m_lowWorld;
		private double[] m_highWorld;
		private double[] m_low;
		private double[] m_high;
		private double[] m_axisStart;
		private double[] m_axisEnd;
		private int m_dir;
		private double[] m_dirVect;
		private double[] m_base;
		private List<HoleSegment> m_holeSegment;
		private bool m_shapedHole;
		private System.String m_designation = System.String.Empty;

		/// <summary> Создать отверстие по описанию ступенчатого цилиндра</summary>
		/// <param name="sc">описание отверстия
		/// </param>
		/// <returns> отверстие или null
		/// </returns>
		protected internal static Hole create(StepCilinder sc)
		{
			// A cylinder with no steps gives no hole.
			if (sc == null || sc.stepNo == 0)
				return null;
			Hole hole = new Hole();
			hole.createDirVector(sc.basePoints);
			hole.createBasePoint(sc.basePoints, hole.m_dirVect, sc._offset);
			hole.createAxes(sc.basePoints, hole.m_base);
			hole.createHoleSegments(sc);
			hole.createWorldBounds(sc.ObjID);
			return hole;
		}

		/// <summary> Создать копию отверстия, развернутую по заданной трансформации</summary>
		/// <param name="hole">исходное отверстие
		/// </param>
		/// <param name="tf">трансформация
		/// </param>
		/// <returns> развернутая копия отверстия
		/// </returns>
		private static Hole create(Hole hole, Tform tf)
		{
			if (hole == null || tf == null)
				return null;
			Hole data = new Hole();
			data.m_dir = hole.m_dir;
			data.m_axisStart = Vectmatr.arrayCopy(hole.m_axisStart);
			data.m_axisEnd = Vectmatr.arrayCopy(hole.m_axisEnd);
			data.m_base = Vectmatr.arrayCopy(hole.m_base);
			data.m_lowWorld = Vectmatr.arrayCopy(hole.m_lowWorld);
			data.m_highWorld = Vectmatr.arrayCopy(hole.m_highWorld);
			PanelDrUtils.tformVector(data.m_axisStart, data.m_axisStart, tf, true);
			Round.roundVector(data.m_axisStart, Tolerances.ToleranceDistanceDigit);
			PanelDrUtils.tformVector(data.m_axisEnd, data.m_axisEnd, tf, true);
			Round.roundVector(data.m_axisEnd, Tolerances.ToleranceDistanceDigit);
			PanelDrUtils.tformVector(data.m_base, data.m_base, tf, true);
			Round.roundVector(data.m_base, Tolerances.ToleranceDistanceDigit);
			// направляющий вектор
			data.m_dirVect = Vectmatr.Vsub(data.m_axisEnd, data.m_axisStart);
			Vectmatr.vectNormal(data.m_dirVect);
			// min/max координаты
			data.m_low = Vectmatr.arrayCopy(data.m_axisStart);
			data.m_high = Vectmatr.arrayCopy(data.m_axisEnd);
			PanelDrUtils.setMinMax(data.m_low, data.m_high);
			for (int i = 0; i < hole.m_holeSegment.Count; i++)
			{
				data.m_holeSegment.Add(new HoleSegment(hole.m_holeSegment[i]));
			}
			return data;
		}

		/// <summary> Создать отверстия для заданной детали</summary>
		/// <param name="hole">исходное отверстие
		/// </param>
		/// <param name="dp">деталь
		/// </param>
		/// <param name="oneElem">разбить на основные операции сверления
		/// </param>
		/// <returns> отверстия, лежащие в детали, или null
		/// </returns>
		protected internal static Hole[] create(Hole hole, DrawingPanel dp, bool oneElem)
		{
			// This is a cheap reject in world coordinates before the hole is copied and
			// transformed into the panel's own frame.
			if (!hole.isIntersectWithBox(hole.m_lowWorld, hole.m_highWorld, dp.LowWorld, dp.HighWorld))
				return null;
			Tform tf = dp.getTform();
			// The copy is transformed, so the original hole stays in world coordinates and can be
			// tested against other panels.
			Hole tempHole = create(hole, tf);
			if (!tempHole.isIntersectWithBox(dp.Low, dp.High))
				return null;
			if (tempHole.setHoleDirection(dp.Axes) == 0)
				return null;
			if (!tempHole.isInside(dp.MainContourShape, dp.HoleContoursShape))
				return null;
			if (tempHole.adjustHole(dp.Axes, dp.MainContourShape, dp.HoleContoursShape))
			{
				// After adjustment the old bounds no longer describe the fitted hole, so they are
				// cleared. Later code such as transform() skips null bounds.
				tempHole.m_lowWorld = null;
				tempHole.m_highWorld = null;
				tempHole.m_low = null;
				tempHole.m_high = null;
				// Fitting can remove every segment. A hole with no segments is reported as no hole
				// rather than returned empty.
				if (tempHole.m_holeSegment.Count == 0)
					return null;
				if (oneElem)
					return splitHole(tempHole);
				return new Hole[]{tempHole};
			}
			return null;
		}

		/// <summary> Создать отверстия по описанию ступенчатого цилиндра для заданных контуров детали</summary>
		/// <param name="sc">описание отверстия
		/// </param>
		/// <param name="extCont">внешний контур
		/// </param>
		/// <param name="intCont">внутренние контура
		/// </param>
		/// <param name="boardAxes">габариты детали
		/// </param>
		/// <param name="holeDir">направление сверления
		/// </param>
		/// <returns> отверстия, лежащие в детали, или null
		/// </returns>
		public static Hole[] create(StepCilinder sc, double[] extCont, double[][] intCont, double[] boardAxes, int holeDir)
		{
			Hole hole = new Hole();
			hole.m_dir = holeDir;
			hole.createDirVector(sc.basePoints);
			hole.createBasePoint(sc.basePoints, hole.m_dirVect, sc._offset);
			hole.createAxes(sc.basePoints, hole.m_base);
			hole.createHoleSegments(sc);
			if (!hole.isInside(extCont, intCont))
				return null;
			if (hole.adjustHole(boardAxes, extCont, intCont))
			{
				if (hole.m_holeSegment.Count == 0)
					return null;
				return splitHole(hole);
			}
			return null;
		}

		/// <summary> Создать отверстие на основе заданного, с новыми сегментами</summary>
		/// <param name="hole">исходное отверстие
		/// </param>
		/// <param name="newSeg">сегменты нового отверстия
		/// </param>
		public Hole(Hole hole, HoleSegment[] newSeg) : this()
		{
			// The new axis end lies along the direction at the longest new segment's length from
			// the copied start. An empty newSeg leaves the end equal to the start.
			double maxLen = 0;
			for (int i = 0; i < newSeg.Length; i++)
			{
				maxLen = System.Math.Max(maxLen, newSeg[i].SegmentLen);
				m_holeSegment.Add(newSeg[i]);
			}
			m_dir = hole.m_dir;
			m_axisStart = Vectmatr.arrayCopy(hole.m_axisStart);
			m_base = Vectmatr.arrayCopy(hole.m_base);
			m_lowWorld = null;
			m_highWorld = null;
			m_dirVect = Vectmatr.arrayCopy(hole.m_dirVect);
			// A copy is made because vectMulconst scales in place, and m_dirVect must keep unit
			// length.
			double[] shift = Vectmatr.arrayCopy(m_dirVect);
			Vectmatr.vectMulconst(shift, maxLen);
			m_axisEnd = Vectmatr.Vsum(m_axisStart, shift);
			m_low = Vectmatr.arrayCopy(m_axisStart);
			m_high = Vectmatr.arrayCopy(m_axisEnd);
			PanelDrUtils.setMinMax(m_low, m_high);
			m_shapedHole = hole.m_shapedHole;
		}

		/// <summary> Установить режим обработки конических сегментов</summary>
		public static int ChangeConeSeg
		{
			set
			{
				m_changeConeSeg = value;
			}
		}
		
		/// <summary> Получить описание отверстия для записи в файл, разделяя диаметры
		/// сегментов заданным разделителем
		/// </summary>
		/// <param name="diamSign">разделитель диаметров, \u0424n</param>
		/// <returns>описание отверстия для записи в файл, разделяя диаметры
		/// сегментов заданным разделителем
		/// </returns>
		public  virtual System.String getHoleDesignation(System.String diamSign)
		{
			return createDesignationString(diamSign);
		}
		
		/// <summary> Вернуть размер выступа сверла</summary>
		/// <returns> размер выступа сверла
		/// </returns>
		public  virtual double getHoleLen(bool withNext)
		{
			double retVal = 0;
			int length = m_holeSegment.Count;
			HoleSegment seg = null;
			double len = 0;
			// искать наибольшую длину сегментов
			// segment length + it's offset
			for (int i = 0; i < length; i++)
			{
				seg = (HoleSegment) m_holeSegment[i];
				// The drill protrusion is the furthest point any segment reaches: its start plus
				// its length. A segment at 10 with length 5 beats one at 0 with length 12, giving
				// 15. With no segments the result is 0.
				len = seg.getSegmentLen(withNext) + seg.StartPos;
				if (len > retVal)
				{
					retVal = len;
				}
			}
			// отверстие состоит из сегментов, числом >=1
			return retVal;
		}
		/// <summary> Установить последним отверстием,узнав какое он последнее.
		/// 
		/// </summary>
		/// <param name="hole">последнее отверстие
		/// </param>
		public  void  setLast(IHoleElem hole)
		{
			// null is accepted and clears nothing. It is simply stored at the end of the chain.
			// Any other non-Hole type is refused.
			if ((!(hole is Hole)) && (hole != null))
				throw new System.SystemException("Must be Hole type");
			// найти последний холе
			Hole current = this;
			// Appending walks the whole chain, so building a list this way costs time proportional
			// to its length.
			while (current.m_next != null)
			{
				current = current.m_next;
			}
			current.m_next = (Hole) hole;
		}
		
		/// <summary> Установить следующее отверстие</summary>
		/// <param name="hole">следующее отверстие
		/// </param>
		public  void  setNext(IHoleElem hole)
		{
			if (hole is Hole)
			{
				this.m_next = (Hole) hole;
			}
			else if (hole == null)
			{
				m_next = null;
			}
			else
				throw new System.SystemException("Must be Hole type");
		}
		
		/// <summary> Получить следующее отверстие из связного списка</summary>
		/// <returns> следующее отверстие из связного списка
		/// </returns>
		public  IHoleElem  Next
		{
			get
			{
				return m_next;
			}
			
		}
		/// <summary> Получить последний холе из связного списка</summary>
		/// <returns> последний холе из связного списка
		/// </returns>
		public  IHoleElem  getLast()
		{
			Hole last = this;
			while (last.m_next != null)
				last = last.m_next;
			return last;
		}
		
		/// <summary> Получить количество отверстий</summary>
		/// <returns>количество отверстий
		/// </returns>
		public  virtual int getHoleQtty()
		{
			// The count always includes this hole itself, so it is never below 1.
			int count = 1;
			if (m_next != null)
			{
				Hole holeTemp = m_next;
				while (holeTemp != null)
				{
					count++;
					holeTemp = holeTemp.m_next;
				}
			}
			return count;
		}
		/// <summary> Получить все холи</summary>
		/// <returns> все холи
		/// </returns>
		public  IHoleElem[] getAllHoles()
		{
			if (m_next == null)
			{
				return new Hole[]{this};
			}
			else
			{
				List<Hole> vect = new List<Hole>();
				Hole holeTemp;
				for (holeTemp = this; holeTemp != null; holeTemp = holeTemp.m_next)
				{
					vect.Add(holeTemp);
				}
				if (vect.Count != 0)
					return vect.ToArray();
				else
					return null;
			}
		}
		
		/// <summary> Зеркально развернуть</summary>
		/// <param name="sizeA">габарит по А
		/// </param>
		/// <param name="sizeB">габарит по В
		/// </param>
		/// <param name="t">толщина детали
		/// </param>
		public  virtual void  mirrorHole(double sizeA, double sizeB, double t)
		{
			PanelDrUtils.mirrorHoleCoord(m_axisStart, sizeA, sizeB, t);
			PanelDrUtils.mirrorHoleCoord(m_axisEnd, sizeA, sizeB, t);
			PanelDrUtils.mirrorHoleCoord(m_base, sizeA, sizeB, t);
			//  создать направляющий вектор
			m_dirVect = Vectmatr.Vsub(m_axisEnd, m_axisStart);
			Vectmatr.vectNormal(m_dirVect);
			// обновить направление
			if ((m_dir & 8) > 0)
				m_dir ^= 3;
			if (m_next != null)
				((Hole) m_next).mirrorHole(sizeA, sizeB, t);
		}
		/// <summary> Вернуть направляющий вектор оси отверстия
		/// 
		/// </summary>
		/// <returns> направляющий вектор оси отверстия
		/// </returns>
		public  virtual double[] getHoleDirVector()
		{
			return m_dirVect;
		}
		/// <summary> Является ли отверстие сквозным
		/// 
		/// </summary>
		/// <returns>true если отверстие сквозное, false в противном случае
		/// 
		/// </returns>
		public  virtual bool isReachThrough()
		{
            int length = m_holeSegment.Count;
			for (int i = 0; i < length; i++)
			{
				HoleSegment seg = (HoleSegment) m_holeSegment[i];
				if (seg.ReachThrough)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary> Создать простую копию (без next) отверстия без указания всех данных на основе
		/// data
		/// </summary>
		/// <returns>простая копия (без next) отверстия без указания всех данных на основе
		/// data
		/// </returns>
		public  virtual IHoleElem getSimpleCopy()
		{
			Hole data = new Hole();
			data.m_index = m_index;
			data.m_dir = m_dir;
			data.m_axisStart = Vectmatr.arrayCopy(m_axisStart);
			data.m_axisEnd = Vectmatr.arrayCopy(m_axisEnd);
			data.m_base = Vectmatr.arrayCopy(m_base);
			
			data.m_lowWorld = Vectmatr.arrayCopy(m_lowWorld);
			data.m_highWorld = Vectmatr.arrayCopy(m_highWorld);
			
			data.m_dirVect = Vectmatr.arrayCopy(m_dirVect);
			
			data.m_low = Vectmatr.arrayCopy(m_low);
			data.m_high = Vectmatr.arrayCopy(m_high);
            int length = m_holeSegment.Count;
			for (int i = 0; i < length; i++)
			{
				
				data.m_holeSegment.Add(new HoleSegment((HoleSegment) m_holeSegment[i]));
			}
			return data;
		}
		
		/// <summary> Имеет ли отверстие состовной сегмент
		/// 
		/// </summary>
		/// <returns>true - имеется, false в противном случае
		/// 
		/// </returns>
		public  virtual bool isHaveCompoundHoleSegment()
		{
            int length = m_holeSegment.Count;
			for (int i = 0; i < length; i++)
			{
				HoleSegment seg = (HoleSegment) m_holeSegment[i];
				if (seg.NextSegment != null)
					return true;
			}
			return false;
		}
		/// <summary> Является ли отверстие отверстием заказного вида
		/// 
		/// </summary>
		/// <returns>true - отверстие заказного вида, false - отверстие обычного вида
		/// </returns>
		public  virtual bool isShapedHole()
		{
			return m_shapedHole;
		}
		
		/// <summary> Получить сегмент с макс длиной</summary>
		/// <returns> сегмент с макс длиной
		/// </returns>
		private HoleSegment getMaxLenHoleSegment()
		{
			HoleSegment retVal = null;
			HoleSegment seg;
			double maxLen = 0;
            int count = m_holeSegment.Count;
			for (int i = 0; i < count; i++)
			{
				seg = (HoleSegment) m_holeSegment[i];
				double len=seg.getSegmentLen(true);
				if (len > maxLen)
				{
					maxLen = len;
					retVal = seg;
				}
			}
			return retVal;
		}
        /// <summary> Получить регионы сверла, внутри которых расположен материал
        /// </summary>
        /// <returns> регионы сверла, внутри которых расположен материал
        /// </returns>
        protected internal virtual double[][] getHoleSolidRegions()
		{
            // The walk starts from the longest segment and follows its NextSegment chain. Each
            // entry is [start, start + own length] without chained parts, so there is one region
            // per linked part.
            HoleSegment seg = getMaxLenHoleSegment();
			System.Collections.ArrayList vect = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			HoleSegment tempSeg;
			do 
			{
				double[] temp = new double[2];
				temp[0] = seg.StartPos;
				temp[1] = temp[0] + seg.getSegmentLen(false);
				vect.Add(temp);
				tempSeg = seg.NextSegment;
				seg = tempSeg;
			}
			while (tempSeg != null);
			double[][] retVal = new double[vect.Count][];
			vect.CopyTo(retVal);
			return retVal;
		}
		/// <summary> Вернуть набор отрезков, описывающих отверстие
		/// 
		/// </summary>
		/// <returns> набор отрезков, описывающих отверстие
		/// </returns>
		public  virtual HoleLine[] getHoleLines()
		{
			double minLen = 0;
            List<HoleLine> list = new List<HoleLine>();
            int holeSegCount = m_holeSegment.Count;
			for (int idx = 0; idx < holeSegCount; idx++)
			{
				HoleSegment currSeg = (HoleSegment) m_holeSegment[idx];
				// minLen carries the full length of the last segment that produced lines into the
				// next one. Each segment's lines can then be drawn from where the previous one
				// stopped.
				HoleLine[] segLines = currSeg.getSegmentLines(minLen);
				if (segLines != null)
				{
					minLen = currSeg.getSegmentLen(true);
					// раскидать найденные отрезки
					for (int i = 0; i < segLines.Length; i++)
					{
						list.Add(segLines[i]);
					}
				}
			}
			if (list.Count != 0)
				return list.ToArray();
			else
				return null;
		}
		
		/// <summary> Два объекта равны если у них одинаковы описания
		/// </summary>
		/// <returns>если два объекта равны по описанию
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			if (obj == null)
				return false;
			
			Hole h = obj as Hole;
			if (h == null)
				return false;
			
			// When both holes have a designation, equality depends on that string alone. Direction
			// and segments are compared only if either designation is null.
			if (this.m_designation != null && h.m_designation != null)
			{
				return this.m_designation.Equals(h.m_designation);
			}
			if (m_dir != h.m_dir)
				return false;
			if (!Vectmatr.inEpsilon(m_dirVect, h.m_dirVect))
				return false;
            if (m_holeSegment.Count == h.m_holeSegment.Count)
			{
                int length = m_holeSegment.Count;
				for (int i = 0; i < length; i++)
				{
					if (!m_holeSegment[i].Equals(h.m_holeSegment[i]))
					{
						return false;
					}
				}
			}
			else
				return false;
			return true;
		}
		#region Стартовые константы
        // минимальное значение добавление к габаритам для обрезания сверл
        private static double minDeeps = 0.5;
        // сохранить конический сегментах для сверл
        private static int m_changeConeSeg = 1;
		
		/// <summary> Сместить заданную точку вдоль вектора направления
		/// </summary>
		/// <param name="base_Renamed">смещаемая точка
		/// </param>
		/// <param name="dir">вектор направления
		/// </param>
		/// <param name="val">сколько смещать
		/// </param>
		private static  void  shiftBase(double[] base_Renamed, double[] dir, double val)
		{
			// Shifts under 0.001 are skipped, so rounding noise does not move the point.
			if (System.Math.Abs(val) < 0.001)
			{
				return ;
			}
			double[] shiftSeg = Vectmatr.arrayCopy(dir);
			Vectmatr.vectMulconst(shiftSeg, val);
			Vectmatr.Vsum(base_Renamed, base_Renamed, shiftSeg);
		}
		/// <summary> Преобразовать отверстие так, чтобы заменить конические сегменты на 
		/// цилиндры, а также анализировать внутренние зоны удаления
		/// 
		/// </summary>
		/// <param name="seg">обрабатываемое отверстие
		/// </param>
		private static void  changeConeSeg(Hole seg)
        {
            // While bit 1 of the mode is set, which is the default value 1, cone segments are kept
            // as they are.
            if ((m_changeConeSeg & 1) > 0)
            {
                return;
            }
			int length = seg.m_holeSegment.Count;
			List<HoleSegment> vect = new List<HoleSegment>();
			for (int i = 0; i < length; i++)
			{
				// Segments whose conversion returns null are dropped from the hole.
				HoleSegment[] temp = ((HoleSegment) seg.m_holeSegment[i]).changeConeSeg(m_changeConeSeg);
				if (temp != null)
				{
                    vect.AddRange(temp);
				}
			}
			seg.m_holeSegment = vect;
        }
		/// <summary> Разбить одно отверстие на основные операции сверления
		/// 
		/// </summary>
		/// <param name="hole">обрабатываемое отверстие
		/// </param>
		/// <returns> массив полноценных отверстий
		/// </returns>
		private static Hole[] splitHole(Hole hole)
		{
			// With mode bit 32 set, a hole with cones becomes a single custom cylinder. It takes
			// the smallest diameter over the full protrusion and is flagged as shaped.
			if ((m_changeConeSeg & 32) > 0 && hole.isHoleContainConeSeg())
			{
				// все как в исходном отверстии только конусов нет
				Hole tempHole = new Hole();
				tempHole.m_dir = hole.m_dir;
				tempHole.m_dirVect = Vectmatr.arrayCopy(hole.m_dirVect);
				tempHole.m_base = Vectmatr.arrayCopy(hole.m_base);
				tempHole.m_axisStart = Vectmatr.arrayCopy(hole.m_axisStart);
				// создать выступ
				tempHole.m_axisEnd = Vectmatr.arrayCopy(tempHole.m_axisStart);
				Hole.shiftBase(tempHole.m_axisEnd, tempHole.m_dirVect, hole.getHoleLen(true));
				// указать что это заказное
				tempHole.m_shapedHole = true;
				// создать сегменты
				int ind = hole.getMinDiamSegmentIdx();
				double min = hole.getHoleSegment(ind).StartDiam;
				tempHole.m_holeSegment.Add(new HoleSegment(0.0, min, min, hole.getHoleLen(true), hole.getHoleLen(true)));
				return new Hole[]{tempHole};
			}

			List<Hole> vect = new List<Hole>();
			int length = hole.m_holeSegment.Count;
		    for (int i = 0; i < length; i++)
			{
				HoleSegment segTemp = hole.m_holeSegment[i];

				Hole tempHole = new Hole();
				tempHole.m_dir = hole.m_dir;
				tempHole.m_dirVect = Vectmatr.arrayCopy(hole.m_dirVect);
				tempHole.m_base = Vectmatr.arrayCopy(hole.m_base);
				tempHole.m_axisStart = Vectmatr.arrayCopy(hole.m_axisStart);
                // Each single operation keeps the original axis start. Only its base point moves
                // forward by the segment's start position.
                Hole.shiftBase(tempHole.m_base, tempHole.m_dirVect, segTemp.StartPos);
				// A segment with no union form produces no operation.
				HoleSegment holSeg = segTemp.getUnionSegment();
				if (holSeg != null)
				{
					tempHole.m_axisEnd = Vectmatr.arrayCopy(tempHole.m_axisStart);
					Hole.shiftBase(tempHole.m_axisEnd, tempHole.m_dirVect, holSeg.getSegmentLen(false));
					// добавить только элементарное отверстие
					tempHole.m_holeSegment.Add(holSeg);
					// сменить конические сегменты на цилиндрические
					Hole.changeConeSeg(tempHole);
					// проверить оставшиеся сегменты
					if (tempHole.m_holeSegment.Count != 0)
					{
						vect.Add(tempHole);
					}
				}
			}
			if (vect.Count != 0)
			{
                return vect.ToArray();
			}
			else
				return null;
		}
		/// <summary> Создать строку описания заданного отверстия, с заданным разделителем диаметров сегментов</summary>
		/// <param name="diamSign">знак разделителя
		/// </param>
		/// <returns> описание заданного отверстия, с заданным разделителем диаметров сегментов
		/// </returns>
		private System.String createDesignationString(System.String diamSign)
		{
            int length = m_holeSegment.Count;
			System.String retVal = System.String.Empty;
			if (length == 0)
				return retVal;
			// Segments are joined with ", ", with no separator after the last one.
			length--;
			for (int i = 0; i < length; i++)
			{
				retVal = retVal + ((HoleSegment) m_holeSegment[i]).getSegmentDesignation(diamSign) + ", ";
			}
			retVal += ((HoleSegment) m_holeSegment[length]).getSegmentDesignation(diamSign);
			return retVal;
		}
		
        protected internal Hole()
        {
            m_dir = 0;
            m_dirVect = null;
            m_base = null;
            m_lowWorld = null;
            m_highWorld = null;
            m_index = 0;
            // This overwrites the empty-string initializer, so a new hole's designation counts as
            // not yet built. getHoleDesignation builds it on first use.
            m_designation = null;
            m_holeSegment = new List<HoleSegment>();
            m_shapedHole = false;  // сверло имеет стандартную форму
            m_next = null;
        }

		/// <summary> Создать направляющий вектор отверстия</summary>
		/// <param name="basePoints">точки описывающие сверло
		/// </param>
		private void  createDirVector(double[] basePoints)
		{
			m_dirVect = new double[3];
			m_dirVect[0] = basePoints[3] - basePoints[0];
			m_dirVect[1] = basePoints[4] - basePoints[1];
			m_dirVect[2] = basePoints[5] - basePoints[2];
			// округлить
			m_dirVect[0] = Round.roundDoubleGeom(m_dirVect[0]);
			m_dirVect[1] = Round.roundDoubleGeom(m_dirVect[1]);
			m_dirVect[2] = Round.roundDoubleGeom(m_dirVect[2]);
			// устновить длину вектора = 1
			Vectmatr.vectNormal(m_dirVect);
		}
		
		/// <summary> Создать базовую точку отверстия
		/// 
		/// </summary>
		/// <param name="basePoints">координаты краёв цилиндра
		/// </param>
		/// <param name="dir">вектор - направления отверстия
		/// </param>
		/// <param name="offset">отступ от запиленного края
		/// </param>
		private void  createBasePoint(double[] basePoints, double[] dir, double offset)
		{
			// координаты нач точки
			m_base = new double[]
			             	{Round.roundDoubleGeom(basePoints[0]), Round.roundDoubleGeom(basePoints[1]), Round.roundDoubleGeom(basePoints[2])};
			// если отступ слишком мал то не сдвигать
			if (System.Math.Abs(offset) < 0.001)
			{
				return ;
			}
			double[] point;
			// создать вектор для рассчета смещения
			point = new double[]{dir[0], dir[1], dir[2]};
			Vectmatr.vectMulconst(point, offset);
			// рассчитать
			m_base = Vectmatr.Vsum(m_base, point);
			return ;
		}
		
		/// <summary> Создать начальную и конечную координаты оси отверстия
		/// 
		/// </summary>
		/// <param name="scBase">координаты краёв цилиндра
		/// </param>
		/// <param name="startPoint">смещенная координата начала
		/// </param>
		private void  createAxes(double[] scBase, double[] startPoint)
		{
			// The axis starts at the shifted base, not the raw cylinder end, so any offset
			// shortens the axis.
			m_axisStart = new double[]
			              	{Round.roundDoubleGeom(startPoint[0]), Round.roundDoubleGeom(startPoint[1]), Round.roundDoubleGeom(startPoint[2])};
			m_axisEnd = new double[]
			            	{Round.roundDoubleGeom(scBase[3]), Round.roundDoubleGeom(scBase[4]), Round.roundDoubleGeom(scBase[5])};
			// создать min/max координаты
			m_low = Vectmatr.arrayCopy(m_axisStart);
			m_high = Vectmatr.arrayCopy(m_axisEnd);
			PanelDrUtils.setMinMax(m_low, m_high);
			return ;
		}
		/// <summary> Создать габаритные точка отверстия</summary>
		/// <param name="id">id отверстия
		/// </param>
		private void  createWorldBounds(int id)
		{
			m_lowWorld = new double[3];
			m_highWorld = new double[3];
			// Bounds are taken from the CAD object itself, in world coordinates, for the first
			// cheap panel test.
			bCAD.getObjectBound(id, m_lowWorld, m_highWorld, false);
			return ;
		}
		
		/// <summary> Создать описание сегментов отверстия в терминах bCAD++
		/// заданы габариты описывающие отверстие
		/// </summary>
		/// <param name="sc">содержит описание отверстия
		/// </param>
		private void  createHoleSegments(StepCilinder sc)
		{
			int step = sc.stepNo;
			double len = sc.getLength();
			// описать конические и цилиндрические сегменты
			HoleSegment tempHole = null;
			if (sc.StepCilinderType == 4)
			{
				// Type 4 becomes one plain cylinder. Its diameter is the larger of the first
				// step's two diameters, and it runs the full length.
				double begin = System.Math.Max(sc.getStepBegin(0), sc.getStepEnd(0));
				begin = Round.roundDoubleDrilling(begin);
				tempHole = new HoleSegment(0.0, begin, begin, len, len);
				m_holeSegment.Add(tempHole);
				return ;
			}
            if (sc.StepCilinderType == 16)
			{
				double begin = System.Math.Max(sc.getStepBegin(0), sc.getStepEnd(0));
				begin = Round.roundDoubleDrilling(begin);
				double segLen = sc.getStepLength(0);
				// Type 16 becomes a full cylinder when its first step covers the whole length,
				// within 0.001. Otherwise it becomes a segment with end diameter 0 over the rest
				// of the length. Example: length 20, step 15 gives a 15-long start part inside a
				// 20-long segment.
				if (System.Math.Abs(segLen - len) < 0.001)
				{
					tempHole = new HoleSegment(0, begin, begin, len, len);
				}
				else
				{
					tempHole = new HoleSegment(0, begin, 0, sc.getStepLength(0), len);
				}
				m_holeSegment.Add(tempHole);
				return ;
			}
			// Stepped segments are laid end to end. Step lengths 10 and 5 give start positions 0
			// and 10.
			double pos = 0.0;
			for (int i = 0; i < step; i++)
			{
				double currLen = sc.getStepLength(i);
				tempHole = new HoleSegment(pos, sc.getStepBegin(i), sc.getStepEnd(i), 0, currLen);
				m_holeSegment.Add(tempHole);
				pos += currLen;
			}
			return ;
		}
		
		/// <summary> Проверить пересекаются ли заданные отрезки для точного прилегания
		/// 
		/// </summary>
		/// <param name="min1">минимальная координата в первом отрезке
		/// </param>
		/// <param name="max1">максимальная координата в первом отрезке
		/// </param>
		/// <param name="min2">минимальная координата во втором отрезке
		/// </param>
		/// <param name="max2">максимальная координата во втором отрезке
		/// </param>
		/// <param name="tan12">если min1 = max2 или min2 = max1
		/// </param>
		/// <returns> true - отрезки пересекаются, false в противном случае
		/// </returns>
		private bool isIntersectingSections(double min1, double max1, double min2, double max2, bool tan12)
		{
			// проверить что верхний край первого = нижнему краю второго
			if (System.Math.Abs(max1 - min2) < 0.001)
			{
				if (tan12)
					return true;
				else
					return false;
			}
			// проверить что верхний край второго = нижнему краю первого
			if (System.Math.Abs(min1 - max2) < 0.001)
			{
				return false;
			}
			// Otherwise the ranges overlap when either start lies inside the other range, using
			// half-open [min, max).
			if (min2 >= min1 && min2 < max1)
				return true;
			if (min1 >= min2 && min1 < max2)
				return true;
			return false;
		}
		/// <summary> Проверить что габариты описывающие отверстие лежат внутри деталей,
		/// с учетом трансформации
		/// 
		/// </summary>
		/// <param name="low">нижний габарит детали
		/// </param>
		/// <param name="high">верхний габарит детали
		/// </param>
		/// <param name="tf">трансформация
		/// </param>
		/// <returns>true - отверстие находится внутри детали, false в противном случае
		/// </returns>
		public  virtual bool isIntersectWithBoard(double[] low, double[] high, Tform tf)
		{
			double[] lowHole = new double[3];
			double[] highHole = new double[3];
			PanelDrUtils.tformVector(lowHole, m_axisStart, tf, true);
			PanelDrUtils.tformVector(highHole, this.m_axisEnd, tf, true);
			PanelDrUtils.setMinMax(lowHole, highHole);
			return isIntersectWithBox(lowHole, highHole, low, high);
		}
		/// <summary> Проверить что заданные габариты пересекаются,
		/// без учета трансформации
		/// 
		/// </summary>
		/// <returns>true - габариты пересекаются, false в противном случае
		/// </returns>
		private bool isIntersectWithBox(double[] low1, double[] high1, double[] low2, double[] high2)
		{
			// проверить по оси Z
			if (!isIntersectingSections(low1[2], high1[2], low2[2], high2[2], false))
				return false;
			// сравнить габариты по оси Х
			if (!isIntersectingSections(low1[0], high1[0], low2[0], high2[0], false))
				return false;
			// сравнить габариты по оси Y
			return isIntersectingSections(low1[1], high1[1], low2[1], high2[1], false);
		}
		/// <summary> Проверить что габариты описывающие отверстие лежат внутри деталей,
		/// без учета трансформации
		/// 
		/// </summary>
		/// <param name="low">нижний габарит детали
		/// </param>
		/// <param name="high">верхний габарит детали
		/// </param>
		/// <returns>true - отверстие находится внутри детали, false в противном случае
		/// </returns>
		public  virtual bool isIntersectWithBox(double[] low, double[] high)
		{
			return isIntersectWithBox(this.m_low, this.m_high, low, high);
		}
		/// <summary> Проверить что заданные прямоугольники пересекаются в плоскости XY
		/// 
		/// </summary>
		/// <returns>true - прямоугольники пересекаются, false в противном случае
		/// </returns>
		public  virtual bool isRectIntersect(double[] low1, double[] high1, double[] low2, double[] high2, bool tanBE)
		{
			// проверить по оси X
			if (!isIntersectingSections(low1[0], high1[0], low2[0], high2[0], tanBE))
				return false;
			// сравнить габариты по оси Y
			return isIntersectingSections(low1[1], high1[1], low2[1], high2[1], tanBE);
		}
		
		
		/// <summary> Проверить что сверло имеет конический сегмент
		/// 
		/// </summary>
		/// <returns>true если сверло содержит конические сегменты</returns>
		private bool isHoleContainConeSeg()
		{
            int length = m_holeSegment.Count;
			for (int i = 0; i < length; i++)
			{
				HoleSegment seg = (HoleSegment) m_holeSegment[i];
				if (seg.isConeSegment())
					return true;
			}
			return false;
		}
		/// <summary> Смещение сегментов вдоль оси сверления</summary>
		/// <param name="val">величина и направление переноса
		/// </param>
		private void  shiftSegments(double val)
		{
			int length = m_holeSegment.Count;
			HoleSegment seg = null;
			for (int i = 0; i < length; i++)
			{
				seg = (HoleSegment) m_holeSegment[i];
				seg.shift(val);
			}
			return ;
		}
		
		/// <summary> Удалить слишком маленькие сегменты, которые меньше MINIMAL_HOLE_LEN</summary>
		private void  removeShortSegments()
		{
			HoleSegment seg = null;
            for (int i = 0; i < m_holeSegment.Count; i++)
			{
				seg = (HoleSegment) m_holeSegment[i];
				if (seg.getSegmentLen(true) < PanelDrConst.MINIMAL_HOLE_LEN)
				{
					// The index steps back after a removal, so the element that moved into slot i
					// is checked too.
					m_holeSegment.RemoveAt(i);
					i--;
				}
			}
		}
		
		/// <summary> Дополнить начало сегментов вдоль оси сверления</summary>
		/// <param name="val">величина и направление переноса
		/// </param>
		private void  extendHolesBeg(double val, double newStart, double[][] minMax)
		{
            for (int i = 0; i < m_holeSegment.Count; i++)
			{
				HoleSegment seg = (HoleSegment) m_holeSegment[i];
				seg.extendBegin(val, newStart, minMax);
			}
		}
		
		/// <summary> Найти сегмент с макс диаметром
		/// 
		/// </summary>
		/// <returns> сегмент с макс диаметром
		/// </returns>
		public  virtual int getMaxDiamSegmentIdx()
		{
			double maxDiam = System.Double.MinValue;
            int retVal = 0;
            int length = m_holeSegment.Count;
			for (int i = 0; i < length; i++)
			{
				HoleSegment seg = (HoleSegment) m_holeSegment[i];
				double maxSeg = System.Math.Max(seg.StartDiam, seg.EndDiam);
				if (maxSeg > maxDiam)
				{
					maxDiam = maxSeg;
                    retVal = i;
				}
			}
			return retVal;
		}
		public virtual double getMaxDiam()
		{
			double maxDiam = System.Double.MinValue;
            int length = m_holeSegment.Count;
			for (int i = 0; i < length; i++)
			{
				HoleSegment seg = (HoleSegment) m_holeSegment[i];
				double maxSeg = System.Math.Max(seg.StartDiam, seg.EndDiam);
				if (maxSeg > maxDiam)
				{
					maxDiam = maxSeg;
				}
			}
			return maxDiam;
		}

		/// <summary> Найти сегмент с минимальным диаметром
		/// 
		/// </summary>
		/// <returns> сегмент с минимальным диаметром
		/// </returns>
		public  virtual int getMinDiamSegmentIdx()
		{
			double minDiam = System.Double.MaxValue;
            int retVal = 0;
            int length = m_holeSegment.Count;
			for (int i = 0; i < length; i++)
			{
				HoleSegment seg = (HoleSegment) m_holeSegment[i];
				double minSeg = System.Math.Min(seg.StartDiam, seg.EndDiam);
				if (minSeg < minDiam)
				{
					minDiam = minSeg;
                    retVal = i;
				}
			}
			return retVal;
		}
		public virtual double getMinDiam()
		{
			double minDiam = System.Double.MaxValue;
            int length = m_holeSegment.Count;
			for (int i = 0; i < length; i++)
			{
				HoleSegment seg = (HoleSegment) m_holeSegment[i];
				double minSeg = System.Math.Min(seg.StartDiam, seg.EndDiam);
				if (minSeg < minDiam)
				{
					minDiam = minSeg;
				}
			}
			return minDiam;
		}

		/// <summary> Поменять направление отверстия у пласкости.
		/// 
		/// </summary>
		/// <param name="oldStart">старая начальная координата
		/// </param>
		/// <param name="newStart">новая начальная координата
		/// </param>
		private void  changePlaneHoleDir(double oldStart, double newStart)
		{
            List<HoleSegment> vect = new List<HoleSegment>();
            for (int i = m_holeSegment.Count - 1; i >= 0; i--)
			{
				((HoleSegment) m_holeSegment[i]).changeDirection(oldStart, newStart);
				vect.Add((HoleSegment) m_holeSegment[i]);
			}
			m_holeSegment = vect;
			// развернуть m_dirVec
			m_dirVect[2] = - m_dirVect[2];
			double temp = m_axisStart[2];
			m_axisStart[2] = m_axisEnd[2];
			m_axisEnd[2] = temp;
			m_base[2] = m_axisStart[2];
			// XOR with 3 swaps the forward and back bits, for example 10 becomes 9. This keeps
			// m_dir in step with the reversed z axis and the reversed segment order.
			m_dir ^= 3;
		}
		/* сложить отверстия с одинаковым Х-ом после изменения направления */
		
		private void  mergePlaneSegAfterExtend()
		{
			if (m_holeSegment.Count == 1)
				return ;
			HoleSegment[] temp = new HoleSegment[m_holeSegment.Count];
			m_holeSegment.CopyTo(temp);
            // Cylinders with equal start diameters, within 0.001, become one segment with the
            // longest length. Cones pass through unchanged.
            m_holeSegment.Clear();
			// сложить сегменты с одинаковым стартовым диаметром
			for (int i = 0; i < temp.Length; i++)
			{
				if (temp[i] == null)
					continue;
				// сначала конусные сегменты
				if (temp[i].isConeSegment())
				{
                    m_holeSegment.Add(temp[i]);
				}
				else
				{
					for (int j = i + 1; j < temp.Length; j++)
					{
						if (temp[j] == null || temp[j].isConeSegment())
							continue;
						if (System.Math.Abs(temp[i].StartDiam - temp[j].StartDiam) < 0.001)
						{
							temp[i].SegmentLen = System.Math.Max(temp[i].SegmentLen, temp[j].SegmentLen);
							temp[i].StartDiamLen = temp[i].SegmentLen;
							// 'i' used to detect sequenced segments, so set 'j' to null for deleting segment 'i'
							temp[j] = null;
						}
					}
                    m_holeSegment.Add(temp[i]);
				}
			}
			temp = new HoleSegment[m_holeSegment.Count];
			m_holeSegment.CopyTo(temp);
			// The merged list is sorted with the same sorter mode that mergeEdgeSegAfterExtend
			// uses.
			HoleSegmentSorter sort = new HoleSegmentSorter(34);
			sort.sort(temp);
            m_holeSegment.Clear();
			// убрать лишнее
			for (int i = 0; i < temp.Length; i++)
			{
				if (temp[i] != null)
                    m_holeSegment.Add(temp[i]);
			}
			return ;
		}
		/// <summary> Определить какие сегменты будут сквозными
		/// 
		/// </summary>
		/// <param name="len">длина детали
		/// </param>
		private void  setHoleSegReachThrough(System.Double len)
		{
            HoleSegment seg;
            for (int i = 0; i < m_holeSegment.Count; i++)
			{
				seg = (HoleSegment) m_holeSegment[i];
				// A segment counts as through when its length equals the panel thickness or the
				// edge span, within 0.001.
				if (System.Math.Abs(seg.SegmentLen - len) < 0.001)
				{
					seg.ReachThrough = true;
				}
				else
				{
					seg.ReachThrough = false;
				}
			}
			seg = (HoleSegment) m_holeSegment[0];
			if (seg.ReachThrough && m_holeSegment.Count == 0 && (m_dir & Hole.PLANE_BACK) > 0)
			{
				// change direction
				changePlaneHoleDir(m_axisStart[2], m_axisEnd[2]);
			}
		}
		/// <summary> Дополнить отверстие так, чтобы оно полноценно вошло в плоскость
		/// 
		/// </summary>
		/// <param name="boardAxes">габариты детали
		/// </param>
		private void  extendPlaneHole(double[] boardAxes)
		{
			double st = Round.roundDoubleGeom(this.m_axisStart[2]);
			double end = Round.roundDoubleGeom(m_axisEnd[2]);
			double low = Round.roundDoubleGeom(boardAxes[2]);
			// boardAxes holds points in triplets. Index 2 is the low z face and index 11 the high
			// z face of the panel.
			double high = Round.roundDoubleGeom(boardAxes[11]);
			double transT, transB;
			transT = System.Math.Min(st, end);
			transB = System.Math.Max(st, end);
			// сравнить габариты
			if (System.Math.Abs(transT - low) * 2 > 0.001 && System.Math.Abs(transB - high) * 2 > 0.001)
			{
				// насквозь
				double len;
				if ((m_dir & Hole.PLANE_BACK) > 0)
					len = transT - low;
				else
					len = high - transB;
				extendHolesBeg(len, 0, null);
				// For back drilling the start moves to the low face, otherwise to the high face.
				// The base point follows it.
				m_axisStart[2] = m_base[2] = ((m_dir & Hole.PLANE_BACK) > 0)?low:high;
				mergePlaneSegAfterExtend();
				return ;
			}
			
			// сравнить габариты
			// с учетом того, что сверло больше детали
			bool equeSt;
			bool equeEnd;
			if ((m_dir & Hole.PLANE_BACK) > 0)
			{
				// Face coincidence is tested with 0.002, looser than the 0.001 used elsewhere, to
				// allow for rounding at both ends.
				equeSt = System.Math.Abs(low - st) <= 0.002;
				equeEnd = System.Math.Abs(high - end) <= 0.002;
			}
			else
			{
				equeSt = System.Math.Abs(high - st) <= 0.002;
				equeEnd = System.Math.Abs(low - end) <= 0.002;
			}
			
			if (isHoleContainConeSeg())
			{
				if (!equeSt)
				{
					// extend hole
					double len;
					if ((m_dir & Hole.PLANE_BACK) > 0)
						len = st - low;
					else
						len = high - st;
					extendHolesBeg(len, 0, null);
					m_axisStart[2] = m_base[2] = ((m_dir & Hole.PLANE_BACK) > 0)?low:high;
				}
				else
				{
					extendHolesBeg(0, 0, null);
				}
			}
			else if (m_holeSegment.Count == 1)
			{
				// A single segment that does not start on a face is turned around so that it
				// starts on the other face.
				if (!equeSt)
				{
					// change direction
					changePlaneHoleDir(st, end);
				}
			}
			else if (equeEnd && equeSt)
			{
				extendHolesBeg(0, 0, null);
			}
			else
			{
				int maxDiamIdx = getMaxDiamSegmentIdx();
				// When the widest segment is first and already at the start face, the hole needs
				// no direction change.
				if (maxDiamIdx == 0 && equeSt)
				{
					extendHolesBeg(0, 0, null);
				}
				else if (maxDiamIdx == this.m_holeSegment.Count - 1 && equeEnd)
				{
					// change direction
					changePlaneHoleDir(st, end);
					extendHolesBeg(0, 0, null);
				}
				else if (m_holeSegment.Count == 2)
				{
					// extend hole
					double len;
					if ((m_dir & Hole.PLANE_BACK) > 0)
						len = st - low;
					else
						len = high - st;
					extendHolesBeg(len, 0, null);
					m_axisStart[2] = m_base[2] = (((m_dir & Hole.PLANE_BACK) > 0)?low:high);
				}
				else
				{
					/* ищем сегмент с максимальным числом.
					* если не на месте и близко к высокому, то меняем направление
					*/
					HoleSegment maxSeg = m_holeSegment[maxDiamIdx];
					// This measures how far the widest segment lies from each face. The hole is
					// reversed when it is nearer the far face. Example: thickness 18, widest
					// segment from 2 to 6 on a back hole at base 0 gives up = 2 and down = 12, so
					// there is no reversal.
					double upDistance, downDistance;
					if ((m_dir & Hole.PLANE_BACK) > 0)
					{
						upDistance = m_base[2] + maxSeg.StartPos;
						downDistance = upDistance + maxSeg.SegmentLen;
						upDistance -= low;
						downDistance = (high - downDistance);
					}
					else
					{
						upDistance = m_base[2] - maxSeg.StartPos;
						downDistance = upDistance - maxSeg.SegmentLen;
						upDistance = (high - upDistance);
						downDistance -= low;
					}
					// ищем ближе к нач координате
					if (downDistance < upDistance)
					{
						// change direction
						changePlaneHoleDir(st, end);
						st = end;
					}
					// extend hole
					double len;
					if ((m_dir & Hole.PLANE_BACK) > 0)
						len = st - low;
					else
						len = high - st;
					extendHolesBeg(len, 0, null);
				}
			}
			mergePlaneSegAfterExtend();
			return ;
		}
		/// <summary> Подогнать сверло так, чтобы вырезать только внутреннюю его часть для дк</summary>
		/// <param name="boardAxes">габариты детали
		///
		/// </param>
		private bool adjustPlaneHole(double[] boardAxes)
		{
			double min, max;
			if ((m_dir & Hole.PLANE_FORWARD) > 0)
			{
				// min and max are the face distances measured along the drilling direction from
				// the base. A forward hole at base z 18 on a panel from 0 to 18 gets min 0 and max
				// 18.
				min = m_base[2] - boardAxes[11];
				max = m_base[2] - boardAxes[2];
			}
			else if ((m_dir & Hole.PLANE_BACK) > 0)
			{
				min = boardAxes[2] - m_base[2];
				max = boardAxes[11] - m_base[2];
			}
			else
				return false;
			// создать сегменты
			List<HoleSegment> vect = new List<HoleSegment>();
			int sizeVect = this.m_holeSegment.Count;
			HoleSegment currSeg;
			for (int i = 0; i < sizeVect; i++)
			{
				// найти пересечение с минимальными и максимальными толщинами
				currSeg = (HoleSegment) m_holeSegment[i];
				currSeg = currSeg.getSegment(min, max);
				// Each segment is clipped to the panel's thickness range. Pieces shorter than
				// MINIMAL_HOLE_LEN are dropped.
				if (currSeg != null && currSeg.SegmentLen >= PanelDrConst.MINIMAL_HOLE_LEN)
				{
					vect.Add(currSeg);
				}
			}
			if (vect.Count == 0)
				return false;
			m_holeSegment = vect;

			currSeg = (HoleSegment) m_holeSegment[0];
			// смещаем все сегменты влево, для начального = 0
			double distToZero = - currSeg.StartPos;
			shiftSegments(distToZero);
			// создаем начальную координату т.к. всегда один сегмент будет начать заново
			double[] shift = Vectmatr.arrayCopy(m_dirVect);
			Vectmatr.vectMulconst(shift, - distToZero);
			m_base = Vectmatr.Vsum(m_base, shift);
			m_axisStart = Vectmatr.arrayCopy(m_base);
			// конечная координата
			distToZero = getHoleLen(false);
			shift = Vectmatr.arrayCopy(m_dirVect);
			Vectmatr.vectMulconst(shift, distToZero);
			m_axisEnd = Vectmatr.Vsum(m_axisStart, shift);
			if (distToZero < PanelDrConst.MINIMAL_HOLE_LEN)
				return false;
			
			// дополняем в зависимости от направления
			extendPlaneHole(boardAxes);
			// удалить слишком маленькие сегменты
			removeShortSegments();
			// если все отверстие вне детали, то 0 size
			if (this.m_holeSegment.Count == 0)
				return false;
			// указать сквозное
			setHoleSegReachThrough(System.Math.Abs(boardAxes[11] - boardAxes[2]));
			return true;
		}

        /// <summary> Найти координаты смещения вершин контура, с заданным вектором
		/// 
		/// </summary>
		/// <param name="points">массив координат вершин контура
		/// </param>
		/// <returns> координаты смещения вершин контура, с заданным вектором
		/// </returns>
		private double[] getShiftVec(double[] points)
		{
			// This finds how far to move the points so no X or Y is negative. Only negative
			// coordinates contribute, so a contour already in the positive quadrant gets a zero
			// shift.
			double[] retVal = new double[3];
            for (int i = 0; i < points.Length; i += 3)
			{
				if (points[i] < 0 && retVal[0] < - points[i])
					retVal[0] = - points[i];
				if (points[i + 1] < 0 && retVal[1] < - points[i + 1])
					retVal[1] = - points[i + 1];
			}
			return retVal;
		}
		/// <summary> Если массив зон описан неправильно, то переставляем задом-наперед</summary>
		/// <param name="zone">минимум и максимум в 2-ом (и 3-ем=0) измерении
		///
		/// </param>
		private void  checkMinZoneFirst(double[][] zone)
		{
            // A single zone only needs its own pair put in min/max order. With several zones, the
            // whole array is reversed, and each pair ordered, only when the first zone starts
            // after the last one.
            if (zone.Length == 1)
			{
				double min = System.Math.Min(zone[0][0], zone[0][1]);
				double max = System.Math.Max(zone[0][0], zone[0][1]);
				zone[0][0] = min;
				zone[0][1] = max;
				return ;
			}
            if (zone[0][0] > zone[zone.Length - 1][0])
			{
				// perestanovka
                int length = zone.Length / 2;
				int reversIdx;
				double temp0, temp1;
				for (int i = 0; i < length; i++)
				{
					reversIdx = zone.Length - 1 - i;
					temp0 = System.Math.Min(zone[i][0], zone[i][1]);
					temp1 = System.Math.Max(zone[i][0], zone[i][1]);
					double temp;
					temp = System.Math.Min(zone[reversIdx][0], zone[reversIdx][1]);
					double temp2 = System.Math.Max(zone[reversIdx][0], zone[reversIdx][1]);
					zone[i][0] = temp;
					zone[i][1] = temp2;
					zone[reversIdx][0] = temp0;
					zone[reversIdx][1] = temp1;
				}
                // With an odd number of zones, the middle zone is not touched by the swap loop, so
                // its pair is ordered here.
                if (zone.Length % 2 != 0)
				{
					temp0 = System.Math.Min(zone[length][0], zone[length][1]);
					temp1 = System.Math.Max(zone[length][0], zone[length][1]);
					zone[length][0] = temp0;
					zone[length][1] = temp1;
				}
			}
		}
		/// <summary> Получить зоны для врезки сверла, с учетом угловых точек детали
		/// </summary>
		/// <param name="points">массив координат вершин контура
		///
		/// </param>
		/// <returns> зоны для врезки сверла, с учетом угловых точек детали
		/// </returns>
		private double[][] getBoardZones(double[] points)
		{
			double[] shiftVec = getShiftVec(points);
			// The points are shifted in place for sorting and are shifted back before returning,
			// so the caller's array ends unchanged.
			FurUtil.shiftVert(points, shiftVec[0], shiftVec[1], shiftVec[2]);
			
			double[] temp = new double[3];
            VecLen[] vectForSort = new VecLen[points.Length / 3];
            int arrLength = points.Length;
			for (int i = 0; i < arrLength; i += 3)
			{
				FurUtil.copy_vect(temp, points, 0, i);
				vectForSort[i / 3] = new VecLen(temp);
			}
			// отсортировать в порядке возрастания
			System.Array.Sort(vectForSort, vectForSort[0]);
			// Consecutive sorted points are paired as entry and exit of one zone. With an odd
			// number of points the last one is ignored.
			double[][] retVal = new double[vectForSort.Length / 2][];
            int length = vectForSort.Length / 2;
			for (int i = 0; i < length; i++)
			{
				retVal[i] = new double[] {0, 0, 0, 0, 0, 0};
			}
			for (int i = 0; i < retVal.Length; i++)
			{
				FurUtil.copy_vect(retVal[i], vectForSort[i * 2].getCoord(), 0, 0);
				FurUtil.copy_vect(retVal[i], vectForSort[i * 2 + 1].getCoord(), 3, 0);
				// вернуть на место
				FurUtil.shiftVert(retVal[i], - shiftVec[0], - shiftVec[1], - shiftVec[2]);
			}
			FurUtil.shiftVert(points, - shiftVec[0], - shiftVec[1], - shiftVec[2]);
			return retVal;
		}
		
		/// <summary> Вычислить длину со знаком соответствующим заданному вектору направления
		/// 
		/// </summary>
		/// <param name="testPoint">проверяемые координаты
		/// </param>
		/// <param name="testDir">проверяемый вектор
		/// </param>
		/// <returns>  длина со знаком соответствующим заданному вектору направления
		/// </returns>
		private double getSignLen(double[] testPoint, double[] testDir)
		{
			// The sign comes from the angle to the hole direction. Points behind the base along
			// the axis give negative distances.
			double cos = PanelDrUtils.getCos(testPoint, testDir);
			if (cos > 0)
				return PanelDrUtils.lenght(testPoint);
			else
				return - PanelDrUtils.lenght(testPoint);
		}
		/// <summary> Найти минимум и максимум для работы с ребром
		/// 
		/// </summary>
		/// <param name="points">массив координат вершин пересечения сверла и ребра
		/// 
		/// </param>
		/// <returns> минимум и максимум для работы с ребром
		/// </returns>
		private double[][] getEdgeHoleMinMax(double[] points)
		{
			double[] testPoint = new double[3];
			double[][] boardZones = getBoardZones(points);
			double[][] retVal = new double[boardZones.Length][];
			for (int i = 0; i < boardZones.Length; i++)
			{
				retVal[i] = new double[]{0, 0};
			}
			for (int i = 0; i < retVal.Length; i++)
			{
				FurUtil.shiftVert(boardZones[i], - m_base[0], - m_base[1], - m_base[2]);
				FurUtil.copy_vect(testPoint, boardZones[i], 0, 0);
				// z is zeroed so the signed distance is measured in the drawing plane only.
				testPoint[2] = 0;
				retVal[i][0] = Round.roundDoubleGeom(getSignLen(testPoint, m_dirVect));

				FurUtil.copy_vect(testPoint, boardZones[i], 0, 3);
				testPoint[2] = 0;
				retVal[i][1] = Round.roundDoubleGeom(getSignLen(testPoint, m_dirVect));
			}
			checkMinZoneFirst(retVal);
			return retVal;
		}
		
		/// <summary> Сместить минимумы и максимумы для работы с ребром детали
		/// 
		/// </summary>
		/// <param name="minMax">минимум и максимум для работы с ребром детали
		/// </param>
		/// <param name="shift">величина смещения
		/// </param>
		private void  shiftEdgeMinMax(double[][] minMax, double shift)
		{
            for (int i = 0; i < minMax.Length; i++)
			{
				minMax[i][0] += shift;
				minMax[i][1] += shift;
			}
		}
		
		/// <summary> Создать массив структура Hole с данными для обработки ребра детали
		/// 
		/// </summary>
		/// <param name="minMax">минимум и максимум для работы с ребром детали
		/// </param>
		private void  createEdgeHoleSegmnts(double[][] minMax)
		{
			if (m_holeSegment.Count == 0)
				return ;
			List<HoleSegment> vect = new List<HoleSegment>();
			HoleSegment currHole;
            int length = m_holeSegment.Count;
			for (int i = 0; i < length; i++)
			{
				currHole = (HoleSegment) m_holeSegment[i];
				currHole = currHole.getSegment(minMax);
				if (currHole != null)
				{
					vect.Add(currHole);
				}
			}
			m_holeSegment = vect;
			if (m_holeSegment.Count == 0)
				return ;
			currHole = m_holeSegment[0];
			// смещаем все сегменты влево, для начального = 0
			double distToZero = - currHole.StartPos;
			shiftSegments(distToZero);
			// Zones shift by the same amount as the segments, so the two stay in one coordinate
			// system.
			shiftEdgeMinMax(minMax, distToZero);
			// создаем начальную координату т.к. всегда один сегмент будет начать заново
			double[] shift = Vectmatr.arrayCopy(m_dirVect);
			Vectmatr.vectMulconst(shift, - distToZero);
			m_base = Vectmatr.Vsum(m_base, shift);
			m_axisStart = Vectmatr.arrayCopy(m_base);
			// конечная координата
			distToZero = getHoleLen(true);
			shift = Vectmatr.arrayCopy(m_dirVect);
			Vectmatr.vectMulconst(shift, distToZero);
			m_axisEnd = Vectmatr.Vsum(m_axisStart, shift);
		}
		
		/// <summary> Поменять направление отверстия.
		/// 
		/// </summary>
		/// <param name="minMax">минимум и максимум для работы с ребром детали
		/// </param>
		private void  changeEdgeHoleDir(double[][] minMax)
		{
            double newStart = getHoleLen(true);
            List<HoleSegment> vect = new List<HoleSegment>();
            for (int i = m_holeSegment.Count - 1; i >= 0; i--)
			{
				((HoleSegment) m_holeSegment[i]).changeDirection(0, newStart);
				vect.Add((HoleSegment) m_holeSegment[i]);
			}
			m_holeSegment = vect;
			// сменить направление
			double[] temp = Vectmatr.arrayCopy(m_axisStart);
			FurUtil.copy_vect(m_axisStart, m_axisEnd, 0, 0);
			FurUtil.copy_vect(m_axisEnd, temp, 0, 0);
			FurUtil.copy_vect(m_base, m_axisStart, 0, 0);
			// пересчитать вектор
			m_dirVect = Vectmatr.Vsub(m_axisEnd, m_axisStart);
			Vectmatr.vectNormal(m_dirVect);
			int length = minMax.Length;
			for (int i = 0; i < length; i++)
			{
				// Each zone bound v becomes newStart - v, mirroring it about the new start. With
				// newStart = 20, zone [2, 8] becomes [18, 12]; checkMinZoneFirst below puts it
				// back in min/max order.
				minMax[i][0] = - (minMax[i][0] - newStart);
				minMax[i][1] = - (minMax[i][1] - newStart);
			}
			// сменить нправление отверстия
			if ((m_dir & EDGE_UP) > 0)
			{
				// ^ binds tighter than |, so this is (m_dir ^ EDGE_UP) | EDGE_DOWN. It clears one
				// edge bit and sets the opposite one, for example 4|16 = 20 becomes 4|32 = 36.
				m_dir = m_dir ^ EDGE_UP | EDGE_DOWN;
			}
			else if ((m_dir & EDGE_DOWN) > 0)
			{
				m_dir = m_dir ^ EDGE_DOWN | EDGE_UP;
			}
			else if ((m_dir & EDGE_RIGHT) > 0)
			{
				m_dir = m_dir ^ EDGE_RIGHT | EDGE_LEFT;
			}
			else if ((m_dir & EDGE_LEFT) > 0)
			{
				m_dir = m_dir ^ EDGE_LEFT | EDGE_RIGHT;
			}
			// After mirroring, the pairs and the zone order are reversed. This call restores
			// ascending order, which extendEdgeHole relies on when it reads minMax[0][0] and
			// minMax[last][1].
			checkMinZoneFirst(minMax);
		}			
		/// <summary> Сшить сегменты с одинаковым стартовым диаметром
		/// 
		/// </summary>
		private void  mergeEdgeSegBeforeExtend()
		{
			if (m_holeSegment.Count == 1)
				return ;
			HoleSegment currSeg = null;
            int length = m_holeSegment.Count;
			for (int i = 0; i < length; i++)
			{
				currSeg = (HoleSegment) m_holeSegment[i];
				if (currSeg.isConeSegment())
					return ;
			}
			// After the cone check, currSeg is the last segment. Every segment must share its
			// start diameter, otherwise nothing is merged.
			double startDiam = currSeg.StartDiam;

            for (int i = 0; i < length; i++)
			{
				currSeg = (HoleSegment) m_holeSegment[i];
				if (System.Math.Abs(startDiam - currSeg.StartDiam) > 0.001)
					return ;
			}
			
			HoleSegment[] temp = new HoleSegment[m_holeSegment.Count];
			m_holeSegment.CopyTo(temp);
			// отсортировать в зависимости от начала
			HoleSegmentSorter sort = new HoleSegmentSorter(80);
			sort.sort(temp);
			
			currSeg = temp[0];
			// сшить в один
            length = temp.Length;
			for (int i = 1; i < length; i++)
			{
				// Same-diameter segments are chained into one compound segment in order of their
				// start. Only the head stays in the list.
				currSeg.addLast(temp[i]);
				currSeg = temp[i];
			}
            m_holeSegment.Clear();
			m_holeSegment.Add(temp[0]);
		}

		/// <summary> Сложить сегменты с одинаковым стартовым диаметром
		/// 
		/// </summary>
		private void  mergeEdgeSegAfterExtend()
		{
			if (m_holeSegment.Count == 1)
				return ;
            int length = m_holeSegment.Count;
			HoleSegment[] temp = new HoleSegment[length];
			m_holeSegment.CopyTo(temp);
            m_holeSegment.Clear();
			// сложить сегменты с одинаковым стартовым диаметром
			for (int i = 0; i < length; i++)
			{
				if (temp[i] == null)
					continue;
				// сначала конусные сегменты
				if (temp[i].isConeSegment())
				{
					m_holeSegment.Add(temp[i]);
				}
				else
				{
					double maxLen = temp[i].getSegmentLen(true);
					for (int j = i + 1; j < length; j++)
					{
						if (temp[j] == null || temp[j].isConeSegment())
							continue;
						double len = temp[j].getSegmentLen(true);
						if (System.Math.Abs(temp[i].StartDiam - temp[j].StartDiam) < 0.001)
						{
							if (len > maxLen)
							{
								maxLen = len;
								// Among equal start diameters, the longest segment, counting its
								// chain, replaces the others.
								temp[i] = temp[j];
							}
							// 'i' used to detect sequenced segments, so set 'j' to null for deleting segment 'i'
							temp[j] = null;
						}
					}
					m_holeSegment.Add(temp[i]);
				}
			}
			temp = new HoleSegment[m_holeSegment.Count];
			m_holeSegment.CopyTo(temp);
			HoleSegmentSorter sort = new HoleSegmentSorter(34);
			sort.sort(temp);
            m_holeSegment.Clear();
			// убрать лишнее
			for (int i = 0; i < temp.Length; i++)
			{
				if (temp[i] != null)
					m_holeSegment.Add(temp[i]);
			}
		}
		private void  updateStartPoint()
		{
			double holeLen = getHoleLen(true);
			double[] temp = Vectmatr.arrayCopy(m_dirVect);
			Vectmatr.vectMulconst(temp, holeLen);
            // The axis end stays fixed and the start is recomputed backward from it. Extending the
            // beginning therefore moves the start point, not the end.
            m_axisStart = Vectmatr.Vsub(m_axisEnd, temp);
            m_base = Vectmatr.arrayCopy(m_axisStart);
		}
		/// <summary> Дополнить отверстие так, чтобы оно полноценно вошло в деталь
		/// для ребра
		/// 
		/// </summary>
		/// <param name="len">длина детали
		/// </param>
		private void  extendEdgeHole(double len, double[][] minMax)
		{
			// сшить стартовые диаметры
			mergeEdgeSegBeforeExtend();
			double begM = Round.roundDoubleGeom(minMax[0][0]);
			double endM = Round.roundDoubleGeom(minMax[minMax.Length - 1][1]);
			// сравнить габариты
			if (begM < - 0.001 && endM - len > 0.001)
			{
				// насквозь
				extendHolesBeg(- begM, 0, minMax);
                this.updateStartPoint();
				mergeEdgeSegAfterExtend();
				return ;
			}
			// дополнить для совпадения углов
			double distToZero;
			// Edge coincidence uses 0.002, like the face case.
			bool equeBeg = System.Math.Abs(begM) < 0.002;
			bool equeEnd = System.Math.Abs(endM - len) < 0.002;
			if (isHoleContainConeSeg())
			{
				if (!equeBeg)
				{
					extendHolesBeg(- begM, 0, minMax);
					updateStartPoint();
				}
				else
				{
					extendHolesBeg(0, 0, minMax);
				}
			}
			else if (m_holeSegment.Count == 1)
			{
				if (!equeBeg)
				{
					changeEdgeHoleDir(minMax);
				}
			}
			else if (equeBeg && equeEnd)
			{
				extendHolesBeg(0, 0, minMax);
			}
			else
			{
				// ищем сегмент с макс диам
				int maxDiamIdx = getMaxDiamSegmentIdx();
				if (maxDiamIdx == 0 && equeBeg)
				{
					extendHolesBeg(0, 0, minMax);
				}
				else if (maxDiamIdx == this.m_holeSegment.Count - 1 && equeEnd)
				{
					changeEdgeHoleDir(minMax);
					extendHolesBeg(0, 0, minMax);
				}
				else if (m_holeSegment.Count == 2)
				{
					extendHolesBeg(- begM, 0, minMax);
                    this.updateStartPoint();
				}
				else
				{
					double upDistance, downDistance;
					HoleSegment maxSeg = (HoleSegment) m_holeSegment[maxDiamIdx];
					// This is the distance from the near edge to the widest segment's start,
					// against the distance from its end to the far edge. The hole is reversed when
					// the far side is closer.
					upDistance = maxSeg.StartPos + System.Math.Abs(minMax[0][0]);
					downDistance = minMax[minMax.Length - 1][1] - maxSeg.StartPos -
					maxSeg.getSegmentLen(true);
					// ищем ближе к нач координате
					if (downDistance < upDistance)
					{
						changeEdgeHoleDir(minMax);
					}
					// дополняем
					distToZero = System.Math.Abs(minMax[0][0]);
					extendHolesBeg(distToZero, 0, minMax);
				}
			}
			mergeEdgeSegAfterExtend();
		}
		/// <summary> Подогнать сверление по границам детали так, чтобы полноценно вошло в деталь
		/// 
		/// </summary>
		/// <returns> false - относительно размеров детали сверло находится дальше чем на
		/// PanelDrConst.MINIMAL_HOLE_LEN в ту сторону, куда сверлится
		/// </returns>
		private bool adjustEdgeHole(double[] boardAxes, double[] mainCont, double[][] holeCont)
		{
            double[] points = getIntersectionPoints(boardAxes, mainCont, holeCont);

			if (points == null)
			{
				return false;
			}
			// создать минимумы и максимумы и сложить все данные в структуру Hole
			double[][] minMaxArr = getEdgeHoleMinMax(points);
			createEdgeHoleSegmnts(minMaxArr);
			// получить размер выступающей части
			double len = getHoleLen(true);
			// слишком маеленький размер выступ
			if (len < PanelDrConst.MINIMAL_HOLE_LEN)
			{
				return false;
			}
            extendEdgeHole(len, minMaxArr);
            removeShortSegments();
			// все отверстие лежит вне контура
			if (m_holeSegment.Count == 0)
				return false;
			setHoleSegReachThrough(minMaxArr[minMaxArr.Length - 1][1] - minMaxArr[0][0]);
			return true;
		}
		/// <summary> Подогнать сверло по заданные габариты детали
		/// 
		/// </summary>
		/// <param name="boardAxes">габариты детали
		/// </param>
		/// <returns> true - сверло относительно детали лежит правильно
		/// </returns>
		private bool adjustHole(double[] boardAxes, double[] mainCont, double[][] holeCont)
		{
			bool retVal = false;
			// Any exception during fitting gives back whatever retVal held at that point, so a
			// failure while building the designation still reports success.
			try
			{
				if ((m_dir & PLANE) > 0)
				{
					retVal = adjustPlaneHole(boardAxes);
				}
				else if ((m_dir & EDGE) > 0)
				{
                    retVal = adjustEdgeHole(boardAxes, mainCont, holeCont);
				}
				else
					return retVal;
				if (retVal)
					getHoleDesignation();
			}
			catch (System.Exception)
			{
				return retVal;
			}
			return retVal;
		}
		/// <summary> Проверить что заданная точка лежит внутри контура</summary>
		/// <param name="cont">координаты контура
		/// </param>
		/// <param name="p">проверяемая точка
		/// </param>
		private bool isPointInside(double[] cont, double[] p)
		{
			bool c = false;
            int length = cont.Length / 3;
			// This is an even-odd ray test. Each polygon edge that straddles p's y, and lies to
			// the right of p, toggles the result. The half-open comparisons (<= on one end, < on
			// the other) stop a vertex exactly at p's y from being counted twice. Points on the
			// boundary can land either way.
			for (int i = 0, j = length - 1; i < length; j = i++)
			{
				int numI = i * 3;
				int numJ = j * 3;
				int iP1 = numI + 1;
				int jP1 = numJ + 1;
				// The straddle test runs first, so the division by (cont[jP1] - cont[iP1]) only
				// happens when the two y values differ.
				if (((cont[iP1] <= p[1] && p[1] < cont[jP1]) || (cont[jP1] <= p[1] && p[1] < cont[iP1])) && (p[0] < (cont[numJ] - cont[numI]) * (p[1] - cont[iP1]) / (cont[jP1] - cont[iP1]) + cont[numI]))
					c = !c;
			}
			return c;
		}
		
		/// <summary> Отверстие лежит внутри контура внешнего или внутреннего случай когда сверлление
		/// идет внутрь детали
		/// </summary>
		/// <param name="extCont">внешний контур
		/// </param>
		/// <param name="intCont">внутренние контура
		/// 
		/// </param>
		/// <returns>true если отверстие внутри контура, false если отверстие не внутри контура
		/// </returns>
		private bool isInside_PlaneDir(double[] extCont, double[][] intCont)
		{
			// base point внутри внешнего и вне внутренних контуров
			// в первую очередь так как обычно проверяються отверстия лежащие внутри контура детали
			if (!isPointInside(extCont, m_base))
				return false;
			if (intCont == null || intCont.Length == 0)
				return true;
			int length = intCont.Length;
			for (int i = 0; i < length; i++)
			{
				if (isPointInside(intCont[i], m_base))
					return false;
			}
			return true;
		}
		
		/// <summary> Создать габаритные координаты (которые видит пользователь и
		/// строит контры)
		/// </summary>
		/// <param name="boardAxes">габариты детали
		/// </param>
		/// <param name="low">нижние габаритные координаты
		/// </param>
		/// <param name="high">верхние габаритные координаты
		///
		/// </param>
		private void  createHoleEdgeBound(double[] boardAxes, double[] low, double[] high)
		{
			// The panel outline is enlarged by minDeeps (0.5) on every side and closed back on its
			// first corner. The diagonal below is enlarged twice as much, so it still crosses the
			// enlarged outline.
			double[] l1 = new double[]{boardAxes[0] - minDeeps, boardAxes[1] - minDeeps, boardAxes[2], boardAxes[3] + minDeeps, boardAxes[4] - minDeeps, boardAxes[2], boardAxes[3] + minDeeps, boardAxes[7] + minDeeps, boardAxes[2], boardAxes[6] - minDeeps, boardAxes[7] + minDeeps, boardAxes[2], boardAxes[0] - minDeeps, boardAxes[1] - minDeeps, boardAxes[2]};
			double[] temp = new double[]{boardAxes[0] - minDeeps - minDeeps, boardAxes[1] - minDeeps - minDeeps, boardAxes[2]};
			double[] temp1 = new double[]{boardAxes[3] + minDeeps + minDeeps, boardAxes[7] + minDeeps + minDeeps, boardAxes[2]};
			double[] intPoin = FurUtil.getIntersectionPoint(l1, temp, temp1);
			VertexVector vertVect = VertexVector.getVertexVector(intPoin);
			intPoin = vertVect.getUniqueTriplet();
			// min/max x
			low[0] = findeMinByIdx(intPoin, 0);
			low[1] = findeMinByIdx(intPoin, 1);
			high[0] = findeMaxByIdx(intPoin, 0);
			high[1] = findeMaxByIdx(intPoin, 1);
		}

		/// <summary> найти максимальное значение в массиве для заданного индекса
		/// </summary>
		/// <param name="array">проверяемый массив
		/// </param>
		/// <param name="idx">проверяемый индекс
		///
		/// </param>
		private double findeMaxByIdx(double[] array, int idx)
		{
			double t;
			t = array[idx];
			// The search starts at idx and steps by 3, so it reads one coordinate of every
			// triplet.
			for (int i = idx; i < array.Length; i += 3)
				t = System.Math.Max(t, array[i]);
			return t;
		}
		
		/// <summary> найти минимальное значение в массиве для заданного индекса
		/// </summary>
		/// <param name="array">проверяемый массив
		/// </param>
		/// <param name="idx">проверяемый индекс
		///
		/// </param>
		private double findeMinByIdx(double[] array, int idx)
		{
			double t;
			t = array[idx];
			for (int i = idx; i < array.Length; i += 3)
				t = System.Math.Min(t, array[i]);
			return t;
		}

		/// <summary> Создать точки пересечения сверление с ребром контура
		///
		/// </summary>
		/// <returns>  точки пересечения сверление с ребром контура
		/// </returns>
		private double[] getIntersectionPoints(double[] boardAxes, double[] extCont, double[][] holeCont)
		{
			MemoryStream ms = new MemoryStream();
			double[] low = new double[3];
			double[] high = new double[3];
			createHoleEdgeBound(boardAxes, low, high);
			double[] temp = getCrossPoints(extCont, low, high);
			VertexVector vertVect = VertexVector.getVertexVector(temp);
			temp = vertVect.getUniqueTriplet();
			if (temp != null)
				ms.WriteDoubles(temp);
			
			if (holeCont != null)
			{
				int length = holeCont.Length;
				for (int i = 0; i < length; i++)
				{
					temp = getCrossPoints(holeCont[i], low, high);
					if (temp != null)
						ms.WriteDoubles(temp);
				}
			}
			if (ms.Length == 0)
				return null;
			// The stream is rewound before reading, because writing left the position at the end.
			ms.Position = 0;
			// Each double takes 8 bytes, so 48 bytes read back as 6 values.
			return ms.ReadDoubles((int) ms.Length / 8);
		}

		/// <summary> Создать точки пересечения полигона cont с прямоугольником low1:high1
		/// </summary>
		/// <param name="cont">проверяемый полигон</param>
		/// <param name="low1">нижняя координата прямоугольника</param>
		/// <param name="high1">верхняя координата прямоугольника</param>
		/// <returns>точки пересечения полигона cont с прямоугольником low1:high1</returns>
		private double[] getCrossPoints(double[] cont, double[] low1, double[] high1)
		{
			System.Collections.Generic.List<double> vect = new System.Collections.Generic.List<double>();
			double[] low2 = new double[3];
			double[] high2 = new double[3];
			double[] r1 = new double[3];
			double[] r2 = new double[3];
			for (int i = 3; i < cont.Length; i += 3)
			{
				FurUtil.copy_vect(r1, cont, 0, i - 3);
				FurUtil.copy_vect(r2, cont, 0, i);
				PanelDrUtils.setMinMax(low2, high2, r1, r2);
				if (isRectIntersect(low1, high1, low2, high2, true))
				{
					// Only contour edges whose box touches the search rectangle are intersected
					// with the hole axis.
					double[] temp = FurUtil.getIntersectionPoint(m_axisStart, m_axisEnd, r1, r2);
					if (temp != null)
					{
						vect.AddRange(temp);
					}
				}
			}
			if (vect.Count == 0)
				return null;
			return vect.ToArray();
		}
		//скрестились ли  countour и отрезок линия  s с е
		private bool isPLine_LineCross(double[] cont, double[] s, double[] e)
		{
			double[] a = new double[]{s[0], s[1], s[2]};
			double[] b = new double[]{e[0], e[1], e[2]};
			
			double[] r1, r2, min, max;
			min = new double[3];max = new double[3];
			
			PanelDrUtils.setMinMax(a, b);
			for (int i = 3; i < cont.Length; i += 3)
			{
				int k = i / 3;
				r1 = PanelDrUtils.getPoint(cont, k - 1);
				r2 = PanelDrUtils.getPoint(cont, k);
				
				PanelDrUtils.setMinMax(min, max, r1, r2);
				if (isRectIntersect(a, b, min, max, true) && FurUtil.isLineIntersect(r1, r2, s, e))
				{
					return true;
				}
			}
			return false;
		}
		//проверка вхождения линии полностью в контур
		private bool isInsideLine(double[] cont, double[] start, double[] end)
		{
			bool s = isPointInside(cont, start);
			bool e = isPointInside(cont, end);
			return ((s && e))?true:false;
		}
		
		
		/// <summary> Проверить что сверление идет внутрь детали</summary>
		/// <param name="extCont">внешний контур
		/// </param>
		/// <param name="intCont">внутренние контура
		/// 
		/// </param>
		/// <returns>true если отверстие внутри контура, false если отверстие не внутри контура
		/// </returns>
		private bool isInside_EdgeDir(double[] extCont, double[][] intCont) 
		{
			
			bool startIn = isPointInside(extCont, m_axisStart);
			bool endIn = isPointInside(extCont, m_axisEnd);
			if (!startIn && !endIn)
			{
				// When both ends are outside, the hole still counts if its axis crosses the outer
				// contour.
				if (isPLine_LineCross(extCont, m_axisStart, m_axisEnd))
					return true;
				else
					return false;
			}
			// One end inside and one outside is the normal edge entry.
			if (!(startIn && endIn))
				return true;
			if (intCont != null)
			{
				int length = intCont.Length;
				for (int i = 0; i < length; i++)
				{
					// A hole lying wholly inside an inner cutout is rejected.
					if (isInsideLine(intCont[i], m_axisStart, m_axisEnd))
						return false;
				}
			}
			return true;
		}
		
		/// <summary> Получить сегмент по заданному индексу
		/// 
		/// </summary>
		/// <param name="idx">искомый индекс
		/// </param>
		/// <returns> HoleSegment с заданным индексом
		/// </returns>
		public  virtual HoleSegment getHoleSegment(int idx)
		{
			return (HoleSegment) m_holeSegment[idx];
		}
		
		/// <summary> Получить количество сегментов</summary>
		/// <returns>количество сегментов
		/// </returns>
		public int HoleSegmentCount
		{
			get
			{
                return m_holeSegment.Count;
			}
			
		}
		/// <summary> Полость лежит внутри детали - необходимо для исключения дырок находящихся
		/// внутри контуров деталей
		/// </summary>
		/// <param name="extCont">внешний контур
		/// </param>
		/// <param name="intCont">внутренние контура
		/// 
		/// </param>
		/// <returns>true если отверстие внутри контура, false если отверстие не внутри
		/// контура
		///
		/// before clip:
		///1) base point held inside detail and outside holes'es cont
		///2) start point clip(first vert is inside or outside) and end point is outside detail
		/// </returns>
		public  virtual bool isInside(double[] extCont, double[][] intCont)
		{
			if ((m_dir & PLANE) > 0)
				return isInside_PlaneDir(extCont, intCont);
			else if ((m_dir & EDGE) > 0)
				return isInside_EdgeDir(extCont, intCont);
            return false;
        }
        
        /// <summary> Определить направление сверления</summary>
        /// <param name="axes">координаты детали</param>
        /// <returns>направление сверления, 0 если отверстие некорректно
        /// </returns>
        public  virtual int setHoleDirection(double[] axes)
		{
            double[] axis = new double[3];
            axis[0] = axes[9] - axes[0];
            axis[1] = axes[10] - axes[1];
            axis[2] = axes[11] - axes[2];
            Vectmatr.vectNormal(axis);
			// вычислить cos(alpha)
			double cos = PanelDrUtils.getCos(this.m_dirVect, axis);
			int retVal = 0;
			// A direction perpendicular to the panel axis (|cos| below 0.0001) is an edge hole,
			// and one parallel to it is a face hole. Any tilt in between leaves 0, which callers
			// treat as a hole to reject.
			if (System.Math.Abs(cos) < 0.0001)
			{
				retVal = Hole.EDGE;
			}
			else if (System.Math.Abs(System.Math.Abs(cos) - 1) < 0.0001)
			{
				retVal = Hole.PLANE;
                // The hole's direction vector points the same way as the panel's thickness axis
                // when cos > 0; that case is marked PLANE_BACK, and the opposite case
                // PLANE_FORWARD. Both also carry the PLANE bit, so the result is 10 or 9.
                retVal |= (cos > 0) ? Hole.PLANE_BACK : Hole.PLANE_FORWARD;
			}
			// иначе некорректное отверстие
			m_dir = retVal;
			return retVal;
		}
		/// <summary> Установить индекс текущего и следующих холов
		/// </summary>
		/// <param name="index">индекс текущего отверстия
		/// </param>
		/// <param name="uncludeNext">если true - установить индексы всем отверстиям
		/// </param>
		public  virtual void  setHoleIndex(int index, bool uncludeNext)
		{
			m_index = index;
			// Every following hole gets the same index, so one drawing number covers the whole
			// chain.
			if (m_next != null && uncludeNext == true)
				((Hole) m_next).setHoleIndex(m_index, uncludeNext);
        }
        
        /// <summary> Получить индекс отверстия</summary>
        /// <returns> индекс для используемый при раскладке
        /// </returns>
        public int HoleIndex
        {
            get
            {
                return m_index;
            }

        }

		/// <summary> Получить описание первого отверстия (без сдвигов и прочего перемножения
		/// потора)
		/// 
		/// </summary>
		/// <returns>  описание первого отверстия (без сдвигов и прочего перемножения
		/// потора)
		/// </returns>
		public  virtual System.String getHoleDesignation()
		{
			if (m_designation == null)
			{
				// Null means not built yet. The cached string uses this fixed separator, whatever
				// separator getHoleDesignation(string) is given.
				m_designation = createDesignationString("\\0");
			}
			return m_designation;
		}
		/// <summary> Добавить тар и N для вывода в список ведомости</summary>
		/// <returns> тар и N для вывода в список ведомости
		/// </returns>
		public  virtual System.String getHoleNameQtty()
		{
			return "-" + getHoleDesignation() + " (" + getHoleQtty() + PanelDrawing.PanelDrawing.STR_HOLE_OTV + ")";
		}
		
		public  int HoleDirection
		{
			get
			{
				return m_dir;
			}
		}
		/// <summary> Получить базовую точку в отверстии (нужную при вставке)
		/// </summary>
		/// <returns> базовая точка, которая будет вставлена в требуемые точки детали
		/// </returns>
		public  virtual double[] BasePoint
		{
			get
			{
				return m_base;
			}
		}
		/// <summary> Вычислить z-координату заданной стороны детали
		///
		/// </summary>
		/// <param name="boardT">толщина детали
		///
		/// </param>
		/// <returns> z-координата заданной стороны детали
		/// </returns>
		public virtual double getZCoord(double boardT, bool mainView)
		{
			return PanelDrUtils.getZCoord(PanelDrConst.BASE_PLANE, m_base[2], boardT, mainView);
		}
		
		/// <summary> Развернуть по заданным координатам</summary>
		/// <param name="tf">заданные координаты
		/// </param>
        public virtual void transform(Tform tf)
        {
            if (m_lowWorld != null && m_highWorld != null)
            {
                this.transformVector(this.m_lowWorld, tf);
                transformVector(this.m_highWorld, tf);
                PanelDrUtils.setMinMax(this.m_lowWorld, this.m_highWorld);
            }
            if (m_low != null && m_high != null)
            {
                this.transformVector(this.m_low, tf);
                transformVector(this.m_high, tf);
                PanelDrUtils.setMinMax(this.m_low, this.m_high);
            }
            this.transformVector(this.m_axisStart, tf);
            this.transformVector(this.m_axisEnd, tf);
            double[] temp = new double[]
			                	{this.m_base[0] + this.m_dirVect[0], this.m_base[1] + this.m_dirVect[1], this.m_base[2] + this.m_dirVect[2]};
			transformVector(this.m_base, tf);
			transformVector(temp, tf);
			// The direction is taken from two transformed points, base and base plus direction. A
			// translation in tf therefore cancels out, which would not happen if the vector were
			// transformed as a point.
			Vectmatr.Vsub(this.m_dirVect, temp, this.m_base);
            rotateDirConst();
        }
		/// <summary> Развернуть заданные координаты
		///
		/// </summary>
		/// <param name="vec">координаты
		/// </param>
		/// <param name="tf">значения трансформации
		///
		/// </param>
		private void  transformVector(double[] vec, Tform tf)
		{
			if (vec != null)
			{
				tf.tformVector(vec, vec, false);
			}
		}
        // обновить направление сверления в ребро по направляющему вектору
        private void rotateDirConst()
        {
            // Only edge holes are reclassified. The face direction bits are left as they are.
            if ((this.m_dir & Hole.EDGE) == 0)
            {
                return;
            }
            this.m_dir = Hole.EDGE;
            // The transformed direction decides the edge side: +X gives EDGE_DOWN, -X gives
            // EDGE_UP, +Y gives EDGE_RIGHT and -Y gives EDGE_LEFT, each within 0.001.
            if (System.Math.Abs(this.m_dirVect[0] - 1) < 0.001)
            {
                this.m_dir |= Hole.EDGE_DOWN;
                return;
            }
            if (System.Math.Abs(this.m_dirVect[0] + 1) < 0.001)
            {
                this.m_dir |= Hole.EDGE_UP;
                return;
            }
            if (System.Math.Abs(this.m_dirVect[1] - 1) < 0.001)
            {
                this.m_dir |= Hole.EDGE_RIGHT;
                return;
            }
            if (System.Math.Abs(this.m_dirVect[1] + 1) < 0.001)
            {
                this.m_dir |= Hole.EDGE_LEFT;
                return;
            }
            // Directions not along X or Y get EDGE_SLAB.
            this.m_dir |= Hole.EDGE_SLAB; // unknown
            return;
        }
        #endregion

        #region Создать описание заданного отверстия в терминах bCAD++
        #region Создать описание отверстия с указанным знаком
        private void createSignDrawing(double[] bp, double scale, double sizeX, bool mainView, List<int> ms, OneTypeHole holeDr)
        {
            double[] baseCopy = Vectmatr.arrayCopy(this.m_base);
            double[] dirCopy = Vectmatr.arrayCopy(this.m_dirVect);
            PanelDrUtils.getHolePoints(bp, baseCopy, dirCopy, scale, sizeX, mainView);
            // установить z=0 для создания знаков
            baseCopy[2] = 0;
            int sign;
            if ((this.m_dir & Hole.PLANE) > 0)
            {
                int val;
                // создать сверловку
                if (mainView)
                {
                    val = ((m_dir & Hole.PLANE_FORWARD) > 0) ? Hole.PLANE_FORWARD : Hole.PLANE_BACK;
                }
                else
                {
                    // On the reverse view the visible drilling side swaps, so forward is drawn as
                    // back and back as forward.
                    val = ((m_dir & Hole.PLANE_FORWARD) > 0) ? Hole.PLANE_BACK : Hole.PLANE_FORWARD;
                }
                sign = holeDr.drawPlaneHole(baseCopy, PanelDrConst.SIGN_SIZE, this.m_index, val);
            }
            else
            {
                sign = holeDr.drawEdgeHole(baseCopy, dirCopy, PanelDrConst.SIGN_SIZE, this.m_index);
            }
            ms.Add(sign);
            // с помощью рекурсии создать все холи
            if (m_next != null)
                ((Hole)m_next).createSignDrawing(bp, scale, sizeX, mainView, ms, holeDr);
        }
        #endregion
        /// <summary>
        /// Создание осей простой проекции заданного отверстия для пласкостных сверл
        /// </summary>
        /// <param name="ctxt"></param>
        /// <param name="bp"></param>
        /// <param name="diam"></param>
        /// <param name="res"></param>
        private void createSimplePlaneAxes(bCADEditor ctxt, double[] bp, double diam, int[] res)
        {
            // The axis lines reach 1 unit past the circle on each side. Short axes, under 6, use a
            // solid line and longer ones the center pattern.
            double rad = diam / 2 + 1;
            bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);
            if (rad < 6)
            {
                bCAD.setLinePattern(PanelDrConst.SOLID);
            }
            else
            {
                bCAD.setLinePattern(PanelDrConst.CENTER);
                bCAD.setLineScale(PanelDrConst.CENTER_SCALE);
            }
            double[] temp = new double[] { bp[0], bp[1] + rad, bp[2] };
            double[] temp1 = new double[] { bp[0], bp[1] - rad, bp[2] };
            // The axes fill the last two slots of res. Slot 0 is the number, slots 1 to n are
            // circles and slot Length-3 is the tip circle or -1.
            int idx = res.Length - 2;
            res[idx++] = bCAD.createLine(temp, temp1);
            temp[0] -= rad;
            temp1[0] += rad;
            temp[1] = temp1[1] = bp[1];
            res[idx++] = bCAD.createLine(temp, temp1);
        }
        /// <summary> создание оси отверстия в ребро
        /// </summary>
        private void createSimpleEdgeAxis(bCADEditor ctxt, double[] bp, double[] dir, double len, MemoryStream ms)
        {
            double d = 1;
            double[] start = new double[3];
            double[] end = new double[3];
            Vectmatr.vectMulconst(start, dir, -d);
            Vectmatr.vectMulconst(end, dir, len + d);
            Vectmatr.Vsum(start, start, bp);
            Vectmatr.Vsum(end, end, bp);
            bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);
            if (len + 2 * d < 6)
            {
                bCAD.setLinePattern(PanelDrConst.SOLID);
            }
            else
            {
                bCAD.setLinePattern(PanelDrConst.CENTER);
                bCAD.setLineScale(PanelDrConst.CENTER_SCALE);
            }
            int l_id = bCAD.createLine(start, end);
            ms.WriteInt(l_id);
        }

        private int createPlaneDrawingNumber(bCADEditor ctxt, double[] boardBase, double[] bp, double scale, double sizeX, double sizeY)
        {
            // Numbers are shown starting from 1, while m_index starts from 0.
            System.String numStr = ((System.Int32)(m_index + 1)).ToString();
            double relativePointX = bp[0] - boardBase[0];
            double relativePointY = bp[1] - boardBase[1];
            double maxDiam = m_holeSegment[getMaxDiamSegmentIdx()].StartDiam * scale;
            // cos(45°)/2 times the diameter is the offset along X and Y of the circle point at
            // 45°. A diameter of 10 at scale 1 gives about 3.54.
            maxDiam *= System.Math.Cos(System.Math.PI / 4) / 2;
            double[] numPoint = new double[] { bp[0], bp[1], bp[2] };
            double textL = bCAD.textLength(numStr, PanelDrConst.FONT_NAME, PanelDrConst.FONT_W);
            // The number sits on the side of the hole facing the panel centre, so it stays inside
            // the outline.
            if (relativePointX > (sizeX / 2) * scale)
            {
                numPoint[0] -= maxDiam + textL;
            }
            else
            {
                numPoint[0] += maxDiam;
            }
            if (relativePointY > (sizeY / 2) * scale)
            {
                numPoint[1] -= maxDiam + PanelDrConst.FONT_H;
            }
            else
            {
                numPoint[1] += maxDiam;
            }
            double lineoldW = bCAD.setTextLineWidth(PanelDrConst.FONT_H / 17);
            int r_id = bCAD.createText2D(numPoint, numStr, PanelDrConst.FONT_W, PanelDrConst.FONT_H, 0, 0, PanelDrConst.FONT_NAME);
            bCAD.setTextLineWidth(lineoldW);
            return r_id;
        }

        private void createSimplePlaneDrawing(bCADEditor ctxt, double[] boardBase, double[] bp, double scale, double sizeX, double sizeY, bool mainView, List<int> ms)
        {
            // установить линию сверла в зависимости от видимой стороны
            System.String linePatt;
            double lineW;
            // Holes drilled from the viewed side are drawn solid. Others are dashed, unless a
            // segment goes right through.
            if (((mainView && (m_dir & Hole.PLANE_FORWARD) > 0) || (!mainView && (m_dir & Hole.PLANE_BACK) > 0)))
            {
                // сверло с видимой стороны
                linePatt = PanelDrConst.SOLID;
                lineW = PanelDrConst.SOLID_LINE_WIDTH;
            }
            else
            {
                linePatt = PanelDrConst.DASHED;
                lineW = PanelDrConst.AUXILIARY_LINE_WIDTH;
            }
            bCAD.setLineScale(PanelDrConst.DASHED_SCALE);
            bCAD.setColor(PanelDrConst.SimplePlaneHole_DRAW_COLOR);
            double currDiam = 0;
            HoleSegment maxDiamSeg = null;
            // The array has n circles plus the number, the tip circle and two axes.
            int[] tempStor = new int[m_holeSegment.Count + 4];
            int length = m_holeSegment.Count;
            for (int i = 0; i < length; i++)
            {
                maxDiamSeg = (HoleSegment)m_holeSegment[i];
                if (maxDiamSeg.ReachThrough)
                {
                    bCAD.setLinePattern(PanelDrConst.SOLID);
                    bCAD.setLineWidth(PanelDrConst.SOLID_LINE_WIDTH);
                }
                else
                {
                    bCAD.setLinePattern(linePatt);
                    bCAD.setLineWidth(lineW);
                }
                currDiam = maxDiamSeg.StartDiam;
                tempStor[i + 1] = bCAD.createCircleA(bp, currDiam / 2 * scale);
            }
            // если кончик отличается, добавить окружность кончика
            if (System.Math.Abs(maxDiamSeg.EndDiam - currDiam) > 0.001)
            {
                tempStor[tempStor.Length - 3] = bCAD.createCircleA(bp, maxDiamSeg.EndDiam / 2 * scale);
            }
            else
            {
                tempStor[tempStor.Length - 3] = -1;
            }
            // axises
            double diam = m_holeSegment[getMaxDiamSegmentIdx()].StartDiam;
            createSimplePlaneAxes(ctxt, bp, diam * scale, tempStor);
            // номер отверстия + оси + окружности объединить в группу
            tempStor[0] = createPlaneDrawingNumber(ctxt, boardBase, bp, scale, sizeX, sizeY);
            ms.Add(bCAD.makeGroup(tempStor));
        }
        #region Create Edge methods
        private void createSimpleHoleSegmentEdgeDrawing(bCADEditor ctxt, double[] bp, double[] dir, double scale, bool firstLine, HoleSegment seg, MemoryStream ms)
        {
            double[] dirCopy = Vectmatr.arrayCopy(dir);
            // перпендикулярный вектор
            double[] perp = new double[] { -dirCopy[1], dirCopy[0], dirCopy[2] };
            // начало сегмента
            double[] basePoint = new double[3];
            Vectmatr.vectMulconst(basePoint, dirCopy, seg.StartPos * scale);
            Vectmatr.Vsum(basePoint, basePoint, bp);
            // угловые точки прямоугольника сегмента
            double[] startUp = new double[3];
            double[] endUp = new double[3];
            double[] startDown = new double[3];
            double[] endDown = new double[3];
            bCAD.setColor(PanelDrConst.HoleSegmentEdge_DRAW_COLOR);
            // угловые точки начального сегмента
            double length = seg.getStartDiamLen(false) * scale;
            double radius = seg.StartDiam * scale / 2;
            Vectmatr.vectMulconst(startUp, perp, radius);
            FurUtil.copy_vect(startDown, startUp, 0, 0);
            Vectmatr.Vsum(startUp, startUp, basePoint);
            Vectmatr.Vsub(startDown, basePoint, startDown);
            bool create = length > 0.001;
            if (create)
            {
                Vectmatr.vectMulconst(endUp, dirCopy, length);
                FurUtil.copy_vect(endDown, endUp, 0, 0);
                Vectmatr.Vsum(endUp, endUp, startUp);
                Vectmatr.Vsum(endDown, endDown, startDown);
                // The first piece closes back on its start corner (15 values). Later pieces leave
                // the start side open, because the previous outline already draws it.
                double[] points = new double[firstLine ? 15 : 12];
                FurUtil.copy_vect(points, startUp, 0, 0);
                FurUtil.copy_vect(points, endUp, 3, 0);
                FurUtil.copy_vect(points, endDown, 6, 0);
                FurUtil.copy_vect(points, startDown, 9, 0);
                if (firstLine)
                {
                    FurUtil.copy_vect(points, startUp, 12, 0);
                }
                int id = bCAD.createPLine(points);
                ms.WriteInt(id);
            }
            // угловые точки конечного сегмента
            if (seg.isConeSegment(false))
            {
                double coneLen = seg.getSegmentLen(false) * scale;
                double endRadius = seg.EndDiam * scale / 2;
                double[] temp = new double[3];
                Vectmatr.vectMulconst(temp, perp, endRadius);
                Vectmatr.vectMulconst(endUp, dirCopy, coneLen);
                FurUtil.copy_vect(endDown, endUp, 0, 0);
                Vectmatr.Vsum(endUp, endUp, temp);
                Vectmatr.Vsub(endDown, endDown, temp);
                Vectmatr.vectMulconst(temp, dirCopy, length);
                Vectmatr.Vsum(startUp, startUp, temp);
                Vectmatr.Vsum(startDown, startDown, temp);
                Vectmatr.Vsum(endUp, endUp, basePoint);
                Vectmatr.Vsum(endDown, endDown, basePoint);
                // The cone outline closes itself only when no cylinder part was drawn before it.
                double[] conePoints = new double[create ? 12 : 15];
                FurUtil.copy_vect(conePoints, startUp, 0, 0);
                FurUtil.copy_vect(conePoints, endUp, 3, 0);
                FurUtil.copy_vect(conePoints, endDown, 6, 0);
                FurUtil.copy_vect(conePoints, startDown, 9, 0);
                if (!create)
                {
                    FurUtil.copy_vect(conePoints, startUp, 12, 0);
                }
                int id = bCAD.createPLine(conePoints);
                ms.WriteInt(id);
            }
        }
        private HoleSegment getHoleSegment(HoleSegment seg, double start)
        {
            double posDif = start - seg.StartPos;
            double newStart = start;
            double newS = seg.StartDiam, newE = seg.EndDiam;
            // The segment is trimmed at start. Both lengths shrink by the part already drawn.
            double Ss = seg.getStartDiamLen(false) - posDif, Sss = seg.getSegmentLen(false) - posDif;
            return new HoleSegment(newStart, newS, newE, Ss, Sss);
        }
        private void createEdgeHoleSegmentDrawing(bCADEditor ctxt, double[] base_Renamed, double[] dir, double scale, double start, HoleSegment holeSeg, MemoryStream ms)
        {
            HoleSegment[] segs = holeSeg.getAllSegments();
            int idx = -1;
            // найти первый в списке сегмент, который будет отображаться
            for (int i = 0; i < segs.Length; i++)
            {
                // The search finds the first chained part whose end reaches start, within 0.001.
                // Parts wholly before it were already drawn.
                if (segs[i].StartPos + segs[i].getSegmentLen(false) - start > -0.001)
                {
                    idx = i;
                    break;
                }
            }
            if (idx < 0)
                return;
            // для предыдушего сегмента оставить только ту часть, которая начинается с начала
            // сегмента который строим (start-o kordinatoy)
            createSimpleHoleSegmentEdgeDrawing(ctxt, base_Renamed, dir, scale, (start == 0) ? true : false, getHoleSegment(segs[idx], start), ms);
            // дополнительные отрезки
            for (int i = idx + 1; i < segs.Length; i++)
            {
                createSimpleHoleSegmentEdgeDrawing(ctxt, base_Renamed, dir, scale, true, segs[i], ms);
            }
        }
        private int createEdgeDrawingNumber(bCADEditor ctxt, double[] boardBase, double[] bp, double[] dir, double sizeX, double sizeY, double scale)
        {
            System.String numStr = (System.Int32)(m_index + 1) + "";
            bool ifThroughHole = isReachThrough();
            double sXBound = bp[0] - boardBase[0];
            double sYBound = bp[1] - boardBase[1];
            // Through holes get their number beside the middle of the hole, and others beside its
            // end.
            double maxC = getHoleLen(true) * scale * (ifThroughHole ? 0.5 : 1);
            double maxR = m_holeSegment[getMaxDiamSegmentIdx()].StartDiam * scale / 2;
            double textlenght = bCAD.textLength(numStr, PanelDrConst.FONT_NAME, PanelDrConst.FONT_W);
            // найти на какой высоте начинать текст
            double[] numPoint = Vectmatr.arrayCopy(dir);
            Vectmatr.vectMulconst(numPoint, maxC);
            double[] beginPoint = new double[3];
            double checkC;
            if (ifThroughHole)
            {
                // перпендикулярный вектор
                double[] p = new double[] { dir[1], -dir[0], dir[2] };
                if (System.Math.Abs(dir[0]) > System.Math.Abs(dir[1]))
                {
                    // проверить ось Y
                    checkC = sizeY / 2 * scale;
                    // определить куда строить текст
                    double mult = ((sYBound > checkC) && (p[1] > 0) || (sYBound < checkC) && (p[1] < 0)) ? -1 : 1;
                    Vectmatr.vectMulconst(p, mult * maxR);
                    // вычислить зону где будет создаваться текст
                    Vectmatr.Vsum(beginPoint, numPoint, p);
                    beginPoint[1] -= (p[1] > 0) ? 0 : PanelDrConst.FONT_H;
                    beginPoint[0] -= (p[0] > 0) ? 0 : textlenght;
                }
                else
                {
                    // проверить ось X
                    checkC = sizeX / 2 * scale;
                    // определить куда строить текст
                    double mult = ((sXBound > checkC) && (p[0] > 0) || (sXBound < checkC) && (p[0] < 0)) ? -1 : 1;
                    Vectmatr.vectMulconst(p, mult * maxR);
                    // вычислить зону где будет создаваться текст
                    Vectmatr.Vsum(beginPoint, numPoint, p);
                    beginPoint[1] -= (p[1] > 0) ? 0 : PanelDrConst.FONT_H;
                    beginPoint[0] -= (p[0] > 0) ? 0 : textlenght;
                }
                Vectmatr.Vsum(beginPoint, beginPoint, bp);
            }
            else
            {
                Vectmatr.Vsum(numPoint, numPoint, bp);
                if (System.Math.Abs(dir[0]) > System.Math.Abs(dir[1]))
                {
                    // проверить ось Y
                    checkC = sizeY / 2 * scale;
                    // определить куда строить текст
                    beginPoint[0] = (numPoint[0] > bp[0]) ? numPoint[0] : numPoint[0] - textlenght;
                    // для концов сегмента всегда местом построения текста является левая нижняя
                    // строна прямоугольника
                    beginPoint[1] = numPoint[1] - ((sYBound > checkC) ? maxR + PanelDrConst.FONT_H : -maxR);
                }
                else
                {
                    // проверить ось X
                    checkC = sizeX / 2 * scale;
                    beginPoint[0] = numPoint[0] - ((sXBound > checkC) ? maxR + textlenght : -maxR);
                    beginPoint[1] = (numPoint[1] > bp[1]) ? numPoint[1] : numPoint[1] - PanelDrConst.FONT_H;
                }
            }
            double lineoldW = bCAD.setTextLineWidth(PanelDrConst.FONT_H / 17);
            int r_id = bCAD.createText2D(beginPoint, numStr, PanelDrConst.FONT_W, PanelDrConst.FONT_H, 0, 0, PanelDrConst.FONT_NAME);
            bCAD.setTextLineWidth(lineoldW);
            return r_id;
        }
        private void createSimpleEdgeDrawing(bCADEditor ctxt, double[] boardBase, double[] bp, double[] dir, double scale, double sizeX, double sizeY, List<int> ms)
        {
            bCAD.setLineScale(PanelDrConst.DASHED_SCALE);
            bCAD.setLinePattern(PanelDrConst.DASHED);
            bCAD.setLineWidth(PanelDrConst.AUXILIARY_LINE_WIDTH);
            // конец предыдущего сегмента
            double curT = 0;
            MemoryStream stor = new MemoryStream();
            int length = m_holeSegment.Count;
            for (int i = 0; i < length; i++)
            {
                HoleSegment seg = (HoleSegment)m_holeSegment[i];
                createEdgeHoleSegmentDrawing(ctxt, bp, dir, scale, curT, seg, stor);
                // curT is the end of the segment just drawn, so the next segment draws only the
                // part beyond it.
                curT = seg.StartPos + seg.getSegmentLen(true);
            }
            createSimpleEdgeAxis(ctxt, bp, dir, getHoleLen(true)*scale, stor);
            int l_id = createEdgeDrawingNumber(ctxt, boardBase, bp, dir, sizeX, sizeY, scale);
            stor.WriteInt(l_id);
            int[] tempStor = null;
            stor.Position=0;
            if (stor.Length > 0)
            {
                // Each id is an int of 4 bytes.
                tempStor = stor.ReadInts((int)stor.Length / 4);
            }
            if (tempStor == null)
                return;
            ms.Add(bCAD.makeGroup(tempStor));
        }
        #endregion
        /// <summary>
        /// метод создания сверления в виде простых линий
        /// </summary>
        private void createSimpleDrawing(bCADEditor ctxt, double[] bp, double scale, double sizeX, double sizeY, bool mainView, List<int> ms)
        {
            double[] base_Renamed = Vectmatr.arrayCopy(m_base);
            double[] dir = Vectmatr.arrayCopy(m_dirVect);
            //linear transformation
            PanelDrUtils.getHolePoints(bp, base_Renamed, dir, scale, sizeX, mainView);
            base_Renamed[2] = 0;
            if ((m_dir & Hole.PLANE) > 0)
            {
                createSimplePlaneDrawing(ctxt, bp, base_Renamed, scale, sizeX, sizeY, mainView, ms);
            }
            else
            {
                createSimpleEdgeDrawing(ctxt, bp, base_Renamed, dir, scale, sizeX, sizeY, ms);
            }
            // с помощью рекурсии создать все холи
            if (m_next != null)
                ((Hole)m_next).createSimpleDrawing(ctxt, bp, scale, sizeX, sizeY, mainView, ms);
        }

        private void createDrawing(bCADEditor ctxt , double[] bp, double scale, double sizeX, double sizeY, bool mainView, List<int> ms, OneTypeHole holeDr)
        {
            // The symbol mode replaces the line drawing entirely.
            if (PanelDrConst.DRAW_HOLE_SIGN)
            {
                createSignDrawing(bp, scale, sizeX, mainView, ms, holeDr);
                return;
            }
            createSimpleDrawing(ctxt, bp, scale, sizeX, sizeY, mainView, ms);
        }
        /// <summary> метод создания сверления в виде простых линий включая все сверла
        /// </summary>
        public virtual int[] createDrawing(bCADEditor ctxt, double[] bp, double scale, double sizeX, double sizeY, bool mainView, OneTypeHole holeDr)
        {
            List<int> temp = new List<int>();
            createDrawing(ctxt, bp, scale, sizeX, sizeY, mainView, temp, holeDr);
            if (temp.Count != 0)
                return temp.ToArray();
            else
                return null;
        }
        #endregion

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

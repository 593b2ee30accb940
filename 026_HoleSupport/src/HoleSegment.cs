/// 
///		HoleSupport->HoleSegment.cs
///		Implements some operation for drilling segment and hole tree structure
///		It construct holes like a tree, every holes can have many segment,
///		and the first segment have many subsegment and etc.
/// 
using System;
using drarebex.util;

namespace HoleSupport {
	/// <summary>
	/// Описание: <br/>
	/// Класс представляет тело высверливаемого цилиндра сверла в плоской дтали,
	/// при этом диаметр в начачле может не совпадать с диаметром конца,
	/// а также цилиндр может представлять несколько цилиндров определенной длины
	/// с разнообразными начальными и конечными диаметрами
	/// <para>Конструктор принимает следующие параметры
	/// start - начальная позиция заготовки на ось ОХ ( если m_type[0] == false, то ось ОУ)
	/// (относительно начального положения фигуры)
	/// sD - Диаметр в начале цилиндра
	/// eD - Диаметр в конце цилиндра
	/// sDiamLen - длина участка цилиндра диаметром sD
	/// len - Длина цилиндра</para><para>
	/// Размер начала от начала фигуры.</para>
	/// </summary>
	public class HoleSegment {
		/// <summary>
		/// Positions, diameters and lengths pass through the property setters, so they are rounded
		/// with Round.roundDoubleGeom; direct field writes elsewhere (shift, extend, trimLeft) skip
		/// that rounding.
		/// </summary>
		private double m_start = 0d;
		private double m_sDiam = 0;
		private double m_eDiam = 0;
		private double m_sDiamLen = 0;
		private double m_len = 0;
		private char delim = Round.delimeter();
		private bool m_reachThrough = false;
		/// <summary>
		/// Next segment in the chain. Its m_start is measured on the same axis as this one, not
		/// from this segment's end.
		/// </summary>
		private HoleSegment m_next = null;

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="start">Расстояние от начала</param>
		/// <param name="sD">Диаметр в начале</param>
		/// <param name="eD">Диаметр в конце</param>
		/// <param name="sDiamLen">Длина диаметра</param>
		/// <param name="len">Длина</param>
		/// <returns></returns>
		public HoleSegment(double start, double sD, double eD, double sDiamLen, double len) {
			this.StartPos = start;
			this.StartDiam = sD;
			this.EndDiam = eD;
			this.SegmentLen = len;
			this.StartDiamLen = sDiamLen;
			// validate runs after all setters, so it sees the already rounded values and may
			// overwrite sD or sDiamLen.
			validate();
		} // HoleSegment - ctor

		/// <summary>
		/// Конструктор копирования
		/// </summary>
		/// <param name="segm">объект, который нужно скопировать</param>
		/// <returns>новый объект HoleSegment, копия переданного в сегмента</returns>
		public HoleSegment(HoleSegment segm)
			: this(segm.m_start, segm.m_sDiam, segm.m_eDiam, segm.m_sDiamLen, segm.m_len) {
			// The chained constructor copies only the head's values; the flag and the whole tail
			// are then deep-copied recursively, so the copy shares no nodes with the source.
			this.m_reachThrough = segm.m_reachThrough;
			if (segm.m_next != null) {
				m_next = new HoleSegment(segm.m_next);
			}
		} // HoleSegment - ctor

		/// <summary>
		/// Возвращает часть сегмента, котора находится в интервале от min до max
		/// </summary>
		/// <param name="min">начало интервала</param>
		/// <param name="max">конец интевала</param>
		/// <returns>Отсеченный по интервалам сегмент</returns>
		public virtual HoleSegment getSegment(double min, double max) {
			// Intervals that only touch the segment at an endpoint count as no overlap and give
			// null.
			if (min >= (m_start + m_len) || max <= m_start) {
				return null;
			}
			HoleSegment newSeg = new HoleSegment(this.m_start, this.m_sDiam, this.m_eDiam, this.m_sDiamLen, this.m_len);
			// trimLeft must run before trimRight, because trimRight measures the new length from
			// the already moved m_start.
			newSeg.trimLeft(min);
			newSeg.trimRight(max);
			return newSeg;
		} // getSegment

		/// <summary>
		/// Обрезает сегмент левого сегмента по минимальным и максимальным по интервалам
		/// </summary>
		/// <param name="minMax">двумерный массив пар мин: макс</param>
		/// <returns>Отсеченный по интервалам сегмент</returns>
		public virtual HoleSegment getSegment(double[][] minMax) {
			// minMax is read as a list of [min, max] pairs in ascending order; getLastGoodInterval
			// stops at the first pair that starts past the segment end.
			int first = this.getFirstGoodInterval(minMax);
			if (first == -1) {
				return null;
			}
			int last = this.getLastGoodInterval(minMax, first);
			HoleSegment local = null;
			// With a single overlapping interval this is the same as the plain two-bound trim.
			if (last == first) {
				return this.getSegment(minMax[first][0], minMax[first][1]);
			}
			// else
			HoleSegment ret = new HoleSegment(this.m_start, this.m_sDiam, this.m_eDiam, this.m_sDiamLen, this.m_len);
			ret.trimLeft(minMax[first][0]);
			ret.trimRight(minMax[first][1]);
			local = ret;
			for (int i = first + 1; i <= last; i++) {
				// Each piece is cut from a fresh copy of the head segment only, so the tail of
				// this chain is not carried into the result.
				HoleSegment temp = new HoleSegment(this.m_start, this.m_sDiam, this.m_eDiam, this.m_sDiamLen, this.m_len);
				temp.trimLeft(minMax[i][0]);
				temp.trimRight(minMax[i][1]);
				if (temp == null) {
					break;
				}
				// Pieces are linked in interval order, giving one chain with gaps where minMax has
				// gaps.
				local.m_next = temp;
				local = temp;
			}
			return ret;
		} // HoleSegment.getSegment(double[][])

		/// <summary>
		/// Возвращает сплошной сегмент, объединяющий всю цепочку сегментов
		/// </summary>
		private HoleSegment getSolidSegment() {
			HoleSegment solid = null;
			// Full length from this start to the end of the last segment, gaps included.
			double len = this.getSegmentLen(true);
			if (this.isConeSegment()) {
				double endDiam = this.getLastSegment().m_eDiam;
				double sDiamLen = 0d;
				HoleSegment curr = this;
				while (curr != null) {
					// The first cone node fixes the cylindrical length: its own sDiamLen plus its
					// offset from the head. Example: head at 0, cone node at 10 with sDiamLen 5
					// gives 15.
					if (curr.isConeSegment(false)) {
						sDiamLen = curr.m_sDiamLen + curr.m_start - this.m_start;
						break;
					}
					curr = curr.m_next;
				}
				solid = new HoleSegment(this.m_start, this.m_sDiam, endDiam, sDiamLen, len);
			} else {
				// With no cone anywhere, the solid segment is one cylinder of the head diameter
				// over the full length.
				solid = new HoleSegment(this.m_start, this.m_sDiam, this.m_sDiam, len, len);
			}
			return solid;
		} // getSolidSegment

		/// <summary>
		/// Function for getSegmentLines for see segment like line
		/// </summary>
		/// <param name="from">For whitch we need line</param>
		/// <returns>Array of HoleLine for this segment</returns>
		protected internal virtual HoleLine[] getSegmentLines(double from) {
			HoleSegment unionSegment = this.getSolidSegment();
			// получим отсеченный сверху объединенный сегмент
			unionSegment = unionSegment.getSegment(from, unionSegment.m_start + unionSegment.m_len + 1);
			if (unionSegment == null) {
				return null;
			}
			HoleLine[] src = null;
			double[] ln = new double[3];
			double[] ln1 = new double[3];
			if (this.isConeSegment()) {
				// A cylindrical part longer than 0.001 gives two lines, a flat one and a slope;
				// otherwise only the slope is drawn.
				if (unionSegment.m_sDiamLen > 0.001) {
					src = new HoleLine[2];
					ln[0] = unionSegment.m_start;
					ln[1] = (unionSegment.m_sDiam / 2);
					ln[2] = 0;
					ln1[0] = (unionSegment.m_start + unionSegment.m_sDiamLen);
					ln1[1] = (unionSegment.m_sDiam / 2);
					ln1[2] = 0;
					src[0] = new HoleLine(ln, ln1);
					// The end of the first line becomes the start of the second, so the two lines
					// join.
					fo.FurUtil.copy_vect(ln, ln1, 0, 0);
					// This uses the union length, so the slope ends at the merged segment end.
					ln1[0] = (unionSegment.m_start + unionSegment.m_len);
					ln1[1] = (unionSegment.m_eDiam / 2);
					ln1[2] = 0;
					src[1] = new HoleLine(ln, ln1);
				} else {
					src = new HoleLine[1];
					ln[0] = unionSegment.m_start;
					ln[1] = (unionSegment.m_sDiam / 2);
					ln[2] = 0;
					ln1[0] = (unionSegment.m_start + unionSegment.m_len);
					ln1[1] = (unionSegment.m_eDiam / 2);
					ln1[2] = 0;
					src[0] = new HoleLine(ln, ln1);
				}
			} else {
				src = new HoleLine[1];
				ln[0] = unionSegment.m_start;
				ln[1] = (unionSegment.m_sDiam / 2);
				ln[2] = 0;
				ln1[0] = (unionSegment.m_start + unionSegment.m_len);
				ln1[1] = (unionSegment.m_sDiam / 2);
				ln1[2] = 0;
				src[0] = new HoleLine(ln, ln1);
			}
			return src;
		}// getSegmentLines

		/// <summary>
		/// возвращает первый сегмент до не конусообразного отрезка
		/// </summary>
		private HoleSegment getFirstConeSegment() {
			HoleSegment node = this;
			// Walks past every node whose diameters match within 0.001; gives null when the chain
			// has no cone.
			while (node != null && Math.Abs(node.StartDiam - node.EndDiam) < 0.001) {
				node = node.m_next;
			}
			return node;
		} // getFirstConeSegment

		/// <summary>
		/// Возвращает индекс первого интервала, пересекающегося с участком [start, start + len]
		/// </summary>
		/// <param name="start">начало участка</param>
		/// <param name="len">длина участка</param>
		/// <param name="minMax">двумерный массив пар мин: макс</param>
		/// <returns>индекс интервала или -1</returns>
		private int getFirstGoodInterval(double start, double len, double[][] minMax) {
			for (int i = 0; i < minMax.Length; i++) {
				// Strict comparisons: an interval that only touches the range at an end is
				// skipped.
				if (minMax[i][0] < start + len && minMax[i][1] > start) {
					return i;
				}
			}
			return -1;
		} // getFirstGoodInterval(start, len, minMax)

		/// <summary>
		/// Возвращает индекс первого интервала, пересекающегося с сегментом
		/// </summary>
		/// <param name="minMax">двумерный массив пар мин: макс</param>
		/// <returns>индекс интервала или -1</returns>
		private int getFirstGoodInterval(double[][] minMax) {
			return this.getFirstGoodInterval(this.m_start, this.m_len, minMax);
		} // getFirstGoodInterval(minMax)

		/// <summary>
		/// Возвращает индекс последнего интервала, пересекающегося с сегментом
		/// </summary>
		/// <param name="minMax">двумерный массив пар мин: макс</param>
		/// <param name="firstGood">индекс первого подходящего интервала</param>
		/// <returns>индекс интервала</returns>
		private int getLastGoodInterval(double[][] minMax, int firstGood) {
			for (int i = firstGood; i < minMax.Length; i++) {
				// The first interval beginning at or after the segment end closes the range, so
				// the one before it is the last overlap.
				if (minMax[i][0] >= this.m_start + this.m_len) {
					return i - 1;
				}
			}
			// No interval starts past the end, so all remaining intervals overlap.
			return minMax.Length - 1;
		} // getLastGoodInterval

		/// <summary>
		/// Позиция начала сегмента
		/// </summary>
		public double StartPos {
			get {
				return this.m_start;
			}
			set {
				this.m_start = Round.roundDoubleGeom(value);
			}
		} // StartPos

		/// <summary>
		/// Объявление и реализация свойства m_sDiam с внутренним округлением
		/// </summary>
		public double StartDiam {
			get {
				return this.m_sDiam;
			}
			set {
				this.m_sDiam = Round.roundDoubleGeom(value);
			}
		} // StartDiam


		/// <summary>
		/// Возвращает диаметр концевой части
		/// </summary>
		public double EndDiam {
			get {
				return this.m_eDiam;
			}
			set {
				this.m_eDiam = Round.roundDoubleGeom(value);
			}
		} // EndDiam


		/// <summary>
		/// Возвращает конечный диаметр первого конусообразного сегмента
		/// </summary>
		/// <returns>значение диаметра</returns>
		public virtual double getEndDiamForConeSegments() {
			HoleSegment node = this.getFirstConeSegment();
			if (node == null) {
				// Without a cone node the head's own end diameter is returned.
				node = this;
			}
			return Round.roundDoubleGeom(node.EndDiam);
		} // getEndDiamForConeSegments

		/// <summary>
		/// Возвращает длину сегмента со всеми вложениями
		/// </summary>
		/// <param name="withNext">учитывать сегменты - наследники?</param>
		/// <returns>длина сегмента</returns>
		public virtual double getSegmentLen(bool withNext) {
			double ret = this.m_len;
			if (withNext && this.m_next != null) {
				HoleSegment last = this.m_next;
				while (last.m_next != null) {
					last = last.m_next;
				}
				// The chain length is measured to the end of the last node rather than by summing
				// lengths, so gaps between nodes count.
				ret = last.m_len + last.m_start - this.m_start;
			}
			return Round.roundDoubleGeom(ret);
		} // getSegmentLen()

		/// <summary>
		/// Свойство длины сегмента
		/// </summary>
		public double SegmentLen {
			get {
				return this.getSegmentLen(false);
			}
			set {
				this.m_len = Round.roundDoubleGeom(value);
			}
		} // SegmentLen

		/// <summary>
		/// Возвращает длину сегмента начального диаметра
		/// </summary>
		/// <param name="whithNext">Учитывать вложенные сегменты</param>
		/// <returns></returns>
		public virtual double getStartDiamLen(bool whithNext) {
			if (whithNext) {
				HoleSegment curr = this;
				// Same rule as getFirstConeSegment: the first node with differing diameters sets
				// the cylindrical length.
				while (curr != null && Math.Abs(curr.StartDiam - curr.EndDiam) < 0.001) {
					curr = curr.m_next;
				}
				if (curr == null) {
					// An all-cylindrical chain has its whole length at the start diameter.
					return this.getSegmentLen(true);
				} else {
					return curr.m_sDiamLen + curr.m_start - this.m_start;
				}
			} else {
				return this.m_sDiamLen;
			}
		}// getStartDiamLen

		/// <summary>
		/// Свойство длины сегмента начального диаметра
		/// </summary>
		public double StartDiamLen {
			get {
				// The getter covers the whole chain while the setter writes only this node's
				// field, so reading back after a set can return a different value.
				return this.getStartDiamLen(true);
			}
			set {
				this.m_sDiamLen = Round.roundDoubleGeom(value);
			}
		} // StartDiamLen

		/// <summary>
		/// отверстие проходное
		/// </summary>
		public bool ReachThrough {
			get {
				return this.m_reachThrough;
			}
			set {
				this.m_reachThrough = value;
				if (this.m_next != null) {
					// The flag is pushed recursively to every later node, so the chain always
					// shares one value.
					this.m_next.ReachThrough = value;
				}
			}
		}
		/// <summary>
		/// Сдвигает всю структуру сегмента на определенное значение
		/// </summary>
		/// <param name="val">На какое значение сдвигать</param>
		public virtual void shift(double val) {
			HoleSegment curr = this;
			// Moves every node by the same amount, head included, without rounding.
			do {
				curr.m_start += val;
				curr = curr.m_next;
			} while (curr != null);
		} // shift

		/// <summary>
		/// увеличивает всю структуру сегмента на определенное значение
		/// </summary>
		/// <param name="val">На какое значение растягивать</param>
		private void extend(double val) {
			// Extending only lengthens; a negative value throws.
			if (val < 0) {
				throw new SystemException("Illegal extend value");
			}
			val = Round.roundDoubleGeom(val);
			this.m_len += val;
			// The growth is added to both lengths, and every later node is moved by the same
			// amount so the gaps between nodes stay the same.
			this.m_sDiamLen += val;
			HoleSegment curr = this.m_next;
			while (curr != null) {
				curr.m_start += val;
				curr = curr.m_next;
			} // while
		} // extend

		/// <summary>
		/// расширяет начало сегмента на заданную величину и смещает влавную структуру так,
		/// чтобы сегменты не пересекались с data. Допустимо, что начало сегмента меняется,
		/// если сегменты пересекаются не полностью
		/// </summary>
		/// <param name="newStart">новый старт сегмента</param>
		/// <param name="minMax">минимумы и максимумы по которым смотреть верно расширился сегмент</param>
		/// <param name="val">насколько расширили</param>
		protected internal virtual void extendBegin(double val, double newStart, double[][] minMax) {
			// Without intervals the head is extended back to newStart and moved there.
			if (minMax == null) {
				this.extend(val + (this.m_start - newStart));
				this.m_start = newStart;
				return;
			}
			double newBeginShift;
			int valid = this.getFirstGoodInterval(minMax);
			if (valid == -1) {
				throw new SystemException("Error while first good inteval search");
			}
			if (valid == 0) {
				// When the first interval already overlaps, the segment is extended and shifted
				// with no splitting.
				newBeginShift = val + (this.m_start - newStart);
				this.extend(newBeginShift);
				this.shift(newStart - this.m_start);
				return;
			}
			// было известно, что валиден минимум последний интервал
			int lastValid = valid;
			double startWithShift = val + (this.m_start - newStart);
			// nowStart is where the extended start would fall before it is aligned to the
			// intervals.
			double nowStart = this.m_start - startWithShift;
			for (int i = 0; i < lastValid; i++) {
				// Finds the first interval, before the one that overlaps, whose end reaches the
				// extended start.
				if (minMax[i][1] >= nowStart) {
					valid = i;
					break;
				}
			}
			if (valid != 0) {
				// The start is pulled to that interval's min, and the extension is cut by the same
				// amount.
				newStart += minMax[valid][0] - nowStart;
				startWithShift -= minMax[valid][0] - nowStart;
				nowStart = minMax[valid][0];
			}
			if (valid == lastValid) {
				this.extend(startWithShift);
				this.shift(newStart - this.m_start);
				return;
			}
			// The head is first extended back to the start of its own interval.
			this.extend(this.m_start - minMax[lastValid][0]);
			this.shift(minMax[lastValid][0] - this.m_start);
			HoleSegment[] sgm = new HoleSegment[lastValid - valid];
			for (int i = 0; i < sgm.Length; i++) {
				// One cylinder of the head's start diameter fills each earlier interval, from
				// nowStart to that interval's max.
				sgm[i] = new HoleSegment(nowStart, this.m_sDiam, this.m_sDiam,
						minMax[valid + i][1] - nowStart, minMax[valid + i][1] - nowStart);
				// The next piece starts at the following interval's min, so pieces follow the
				// interval gaps.
				nowStart = minMax[valid + i + 1][0];
			}
			for (int i = 1; i < sgm.Length; i++) {
				sgm[i - 1].m_next = sgm[i];
			}
			// The old head, already extended, is deep-copied onto the end of the new pieces.
			sgm[sgm.Length - 1].m_next = new HoleSegment(this);
			// The fields of the first new piece are copied into this object so callers holding
			// this reference see the new chain.
			this.m_start = sgm[0].m_start;
			this.m_sDiam = sgm[0].m_sDiam;
			this.m_eDiam = sgm[0].m_eDiam;
			this.m_sDiamLen = sgm[0].m_sDiamLen;
			this.m_len = sgm[0].m_len;
			this.m_reachThrough = sgm[0].m_reachThrough;
			this.m_next = sgm[0].m_next;
			this.shift(newStart - this.m_start);
		} // extendBegin

		/// <summary>
		/// Меняет направление сегмента (сдвигает на указанную величину)
		/// </summary>
		/// <param name="oldStart">старая позиция</param>
		/// <param name="newStart">нова позиция</param>
		public virtual void changeDirection(double oldStart, double newStart) {
			// The reversed chain is built as new nodes, then copied into this object so the
			// reference callers hold stays the same.
			HoleSegment direction = this.getChangeDirSegment(oldStart, newStart);
			this.m_start = direction.m_start;
			this.m_sDiam = direction.m_sDiam;
			this.m_eDiam = direction.m_eDiam;
			this.m_sDiamLen = direction.m_sDiamLen;
			this.m_len = direction.m_len;
			this.m_reachThrough = direction.m_reachThrough;
			this.m_next = direction.m_next;
		} // changeDirection
		/// <summary>
		/// Меняет направление сегмента (сдвигает на указанную величину)
		/// </summary>
		/// <param name="oldStart">старая позиция</param>
		/// <param name="newStart">нова позиция</param>
		private HoleSegment getChangeDirSegment(double oldStart, double newStart) {
			System.Collections.Generic.List<HoleSegment> arr = new System.Collections.Generic.List<HoleSegment>();
			HoleSegment curr = this;
			HoleSegment hs;
			do {
				// StartDiamLen and SegmentLen are the chain-wide getters. StartDiamLen for a
				// cylinder gives the remaining chain length, and validate trims it back to the
				// node length.
				hs = new HoleSegment(curr.StartPos, curr.StartDiam, curr.EndDiam, curr.StartDiamLen, curr.SegmentLen);
				hs.ReachThrough = curr.ReachThrough;
				arr.Add(hs);
				curr = curr.m_next;
			} while (curr != null);
			// теперь меняем порядок
			for (int i = 0; i < arr.Count; i++) {
				hs = (HoleSegment)arr[i];
				// Reversal is only defined for cylinders; any cone in the chain throws.
				if (hs.isConeSegment()) {
					throw new SystemException("Cone segment can't change direction");
				}
				// The distance between the two starts must cover each node's end, or the reversed
				// start would be negative.
				if (Math.Abs(oldStart - newStart) - (hs.m_start + hs.m_len) < -0.001) {
					throw new SystemException("Math.abs(oldStart - newStart) < m_start + m_len");
				}
				if (newStart > oldStart) {
					// Mirrors the node: its end becomes the new start. Example: old 0, new 100,
					// node at 10 with length 20 gives 70.
					hs.m_start = newStart - (oldStart + hs.m_start + hs.m_len);
				} else {
					hs.m_start = oldStart - (newStart + hs.m_start + hs.m_len);
				}
			}
			curr = (HoleSegment)arr[arr.Count - 1];
			HoleSegment next = curr;
			// Nodes are relinked last to first, so the old tail becomes the new head.
			for (int i = arr.Count - 2; i >= 0; i--) {
				next.m_next = (HoleSegment)arr[i];
				next = next.m_next;
			}
			return curr;
		} // getChangeDirSegment
		/// <summary>
		/// приводит диаметры и длины сегмента к согласованным значениям
		/// </summary>
		private void validate() {
			// The start diameter is never less than the end diameter; a widening cone becomes a
			// cylinder of the end diameter.
			if (this.m_sDiam < this.m_eDiam) {
				this.m_sDiam = this.m_eDiam;
			}
			// For a cylinder the start-diameter part covers the whole length.
			if (Math.Abs(this.m_sDiam - this.m_eDiam) < 0.001) {
				this.m_sDiamLen = this.m_len;
			}
			if (Math.Abs(this.m_sDiamLen - this.m_len) < 0.001) {
				this.m_sDiam = this.m_eDiam;
			}
			// If the cylindrical part is longer than the segment, the segment becomes a full
			// cylinder.
			if (this.m_sDiamLen > this.m_len) {
				this.m_sDiam = this.m_eDiam;
				this.m_sDiamLen = this.m_len;
			}
		} // validate

		/// <summary>
		/// Является ли сегмент конусообразным и с учетом наследников?
		/// </summary>
		/// <param name="withNext">Учитывать наследников</param>
		/// <returns>Является ли сегмент конусообразным</returns>
		public virtual bool isConeSegment(bool withNext) {
			if (withNext && this.m_next != null) {
				HoleSegment temp = this;
				do {
					// Any node with diameters differing by more than 0.001 makes the whole chain a
					// cone.
					if (Math.Abs(temp.m_sDiam - temp.m_eDiam) > 0.001) {
						return true;
					}
					temp = temp.m_next;
				} while (temp != null);
				return false;
			} else {
				return Math.Abs(this.m_sDiam - this.m_eDiam) > 0.001;
			}
		} // isConeSegment(bool)
		/// <summary>
		/// Является ли сегмент конусообразным?
		/// </summary>
		/// <returns>конусообразность сегмента</returns>
		public virtual bool isConeSegment() {
			return this.isConeSegment(true);
		}

		/// <summary>
		/// возвращает последний сегмент
		/// </summary>
		private HoleSegment getLastSegment() {
			HoleSegment curr = this;
			while (curr.m_next != null) {
				curr = curr.m_next;
			}
			return curr;
		} // getLastSegment

		/// <summary>
		/// Возвращает следующий сегмент
		/// </summary>
		protected internal virtual HoleSegment NextSegment {
			get {
				return this.m_next;
			}
		}

		/// <summary>
		/// Добавить сегмент в конец этого сегмента
		/// </summary>
		/// <param name="seg">сегмент который нужно добавить</param>
		protected internal virtual void addLast(HoleSegment seg) {
			HoleSegment last = this.getLastSegment();
			last.m_next = seg;
		} // addLast

		/// <summary>
		/// Возвращает конусообразный сегмент
		/// </summary>
		private HoleSegment getUnionConeSegment() {
			HoleSegment local = null;
			double len = this.getSegmentLen(true);
			HoleSegment last = this.getLastSegment();
			// No cylindrical start: a plain cone from the head diameter to the last end diameter.
			if (Math.Abs(m_sDiamLen) < 0.001) {
				// конуса в начале нет
				local = new HoleSegment(this.m_start, this.m_sDiam, last.m_eDiam, 0d, len);
			} else {
				// берем первый кусок конуса
				HoleSegment conus = this.getFirstConeSegment();
				// берем его длину
				double conusLen = this.StartDiamLen;
				// вычисляем новую длину
				double delta = 0d;
				if (Math.Abs(this.m_sDiam - conus.m_sDiam) > 0.001) {
					// When the head diameter is not the cone's start diameter, the cylindrical
					// length is corrected along the slope. Example: head 10, cone 8 to 6, slope
					// length 4 gives delta (10-8)/(8-6)*4 = 4.
					delta = (m_sDiam - conus.m_sDiam) / (conus.m_sDiam - conus.m_eDiam) * (conus.m_len - conus.m_sDiamLen);
				}
				// вычисляем длину начального диаметра
				double newSDiamLen = conusLen - delta;

				local = new HoleSegment(this.m_start, this.m_sDiam, last.m_eDiam, newSDiamLen, len);
			}
			return local;
		} // getUnionConeSegment

		/// <summary>
		/// Объединяет цепочку сегментов в один сегмент
		/// </summary>
		/// <returns></returns>
		protected internal virtual HoleSegment getUnionSegment() {
			HoleSegment ret = null;
			if (this.isConeSegment()) {
				ret = this.getUnionConeSegment();
			} else {
				// For a cylinder validate sets sDiamLen to the full length, whatever is passed
				// here.
				ret = new HoleSegment(this.m_start, this.m_sDiam, this.m_sDiam, this.m_sDiamLen,
					this.getSegmentLen(true));
			}
			ret.ReachThrough = ReachThrough;
			return ret;
		} // getUnionSegment

		/// <summary>
		/// преобразует конусообразный сегмент в иное
		/// </summary>
		/// <param name="type">тип преобразования</param>
		protected internal virtual HoleSegment[] changeConeSeg(int type) {
			double mid;
			// Only a single cone node is converted; chains and cylinders come back as a deep copy.
			if (m_next == null && this.isConeSegment()) {
				// один конусообразный сегмент
				if ((type & 2) > 0) {
					// begin - cylind
					if (Math.Abs(m_sDiamLen) < 0.001) {
						// There is no cylindrical part to keep, so there is no result.
						return null;
					}
					HoleSegment[] arr2 = new HoleSegment[1];
					arr2[0] = new HoleSegment(this.m_start, this.m_sDiam, this.m_sDiam, this.m_sDiamLen, this.m_sDiamLen);
					return arr2;
				} else if ((type & 4) > 0) {
					// one cyl
					HoleSegment[] arr2 = new HoleSegment[1];
					arr2[0] = new HoleSegment(this.m_start, this.m_sDiam, this.m_sDiam, this.m_len, this.m_len);
					return arr2;
				} else if ((type & 8) > 0) {
					// 2 cyl : mid - align
					mid = (m_sDiam + m_eDiam) / 2;
					HoleSegment[] arr2 = new HoleSegment[2];
					arr2[0] = new HoleSegment(this.m_start, this.m_sDiam, this.m_sDiam, this.m_sDiamLen, this.m_sDiamLen);
					// Both cylinders start at m_start; the second runs the full length at the mean
					// diameter, and the first covers it over the cylindrical part.
					arr2[1] = new HoleSegment(this.m_start, mid, mid, this.m_len, this.m_len);
					return arr2;
				} else if ((type & 16) > 0) {
					// 2 cyl : end - align
					HoleSegment[] arr2 = new HoleSegment[2];
					arr2[0] = new HoleSegment(this.m_start, this.m_sDiam, this.m_sDiam, this.m_sDiamLen, this.m_sDiamLen);
					arr2[1] = new HoleSegment(this.m_start, this.m_eDiam, this.m_eDiam, this.m_len, this.m_len);
					return arr2;
				}
				// else - cone
				HoleSegment[] arr = new HoleSegment[1];
				arr[0] = new HoleSegment(this);
				return arr;
			}
			// for segment more one segment is nothing to do
			HoleSegment[] arr1 = new HoleSegment[1];
			arr1[0] = new HoleSegment(this);
			return arr1;
		} // changeConeSeg

		/// <summary>
		/// Возвращает все сегменты цепочки
		/// </summary>
		/// <returns></returns>
		protected internal virtual HoleSegment[] getAllSegments() {
			System.Collections.Generic.List<HoleSegment> array = new System.Collections.Generic.List<HoleSegment>();
			HoleSegment node = this;
			while (node != null) {
				array.Add(node);
				node = node.m_next;
			}
			// The head is always added, so the null result is never reached.
			return (array.Count > 0) ? array.ToArray() : null;
		} // getAllSegments

		/// <summary>
		/// сравнение сегментов
		/// </summary>
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			HoleSegment h = obj as HoleSegment;
			if (h == null) {
				return false;
			}
			// Fields are compared within the drarebex geometry tolerance, not exactly.
			if (!drarebex.geom.Tolerances.CompareDistance(this.m_start, h.m_start)) {
				return false;
			}
			if (!drarebex.geom.Tolerances.CompareDistance(this.m_sDiam, h.m_sDiam)) {
				return false;
			}
			if (!drarebex.geom.Tolerances.CompareDistance(this.m_eDiam, h.m_eDiam)) {
				return false;
			}
			if (!drarebex.geom.Tolerances.CompareDistance(this.m_sDiamLen, h.m_sDiamLen)) {
				return false;
			}
			if (!drarebex.geom.Tolerances.CompareDistance(this.m_len, h.m_len)) {
				return false;
			}
			// Chains are equal only if both have the same number of nodes and each pair matches.
			if (h.m_next != null && this.m_next != null) {
				return this.m_next.Equals(h.m_next);
			}
			return h.m_next == null && this.m_next == null;
		}

		/// <summary>
		/// Вычисляет диаметр сегмента в определенной точке интервала; интервал [sP, eP]
		/// </summary>
		/// <param name="sP"></param>
		/// <param name="eP"></param>
		/// <param name="cutPos"></param>
		/// <param name="sD"></param>
		/// <param name="eD"></param>
		/// <returns>если сегмент в указанной точке нуль, то NaN</returns>
		private double getDiam(double sP, double eP, double cutPos, double sD, double eD) {
			// NaN marks a point outside [sP, eP] or a zero-length interval; callers use it to
			// choose a branch.
			if (Math.Abs(sP - eP) < 0.001 || cutPos < sP || cutPos > eP) {
				return Double.NaN;
			}
			if (Math.Abs(sD - eD) < 0.001) {
				return sD;
			}
			double temp = eP - sP;
			double l = cutPos - sP;
			// Linear interpolation. Example: sD 10, eD 6, length 4, point 1 in gives 9.
			double ret = sD - ((sD - eD) * l) / temp;
			return ret;
		} // getDiam(sP, eP, cutPos, sD, eD)
		/// <summary>
		/// обрезает сегмент слева по min, при этом трансформируя сегмент так, чтобы он попал в заданные границы по дефолту
		/// </summary>
		/// <param name="min">граница для обрезки</param>
		private void trimLeft(double min) {
			min = Round.roundDoubleGeom(min);
			// A cut inside the cylindrical part only shortens both lengths.
			double res = this.getDiam(this.m_start, this.m_start + this.m_sDiamLen, min, this.m_sDiam, this.m_sDiam);
			if (!Double.IsNaN(res)) {
				double len = min - this.m_start;
				this.m_start = min;
				this.m_sDiamLen -= len;
				this.m_len -= len;
				return;
			}
			// A cut on the slope makes the segment a pure cone that starts at the diameter there.
			res = this.getDiam(this.m_start + this.m_sDiamLen, this.m_start + this.m_len, min, this.m_sDiam, this.m_eDiam);
			if (!Double.IsNaN(res)) {
				double len = min - this.m_start;
				this.m_start = min;
				this.m_sDiamLen = 0;
				this.m_len -= len;
				this.m_sDiam = res;
				return;
			}
			// not correct data error
		} // trimLeft


		/// <summary>
		/// обрезает сегмент справа по max, при этом трансформируя сегмент так, чтобы он попал в заданные границы по дефолту
		/// </summary>
		/// <param name="max">граница для обрезки</param>
		private void trimRight(double max) {
			max = Round.roundDoubleGeom(max);
			double res = this.getDiam(this.m_start, this.m_start + this.m_sDiamLen, max, this.m_sDiam, this.m_sDiam);
			if (!Double.IsNaN(res)) {
				double len = max - this.m_start;
				this.m_sDiamLen = len;
				this.m_len = len;
				this.m_eDiam = this.m_sDiam;
				return;
			}
			res = this.getDiam(this.m_start + this.m_sDiamLen, this.m_start + this.m_len, max, this.m_sDiam, this.m_eDiam);
			if (!Double.IsNaN(res)) {
				// On the slope the end diameter becomes the diameter at the cut, and the
				// cylindrical length is kept.
				this.m_len = max - this.m_start;
				this.m_eDiam = res;
				return;
			}
			// not correct data error
		} // trimRight
		/// <summary>
		/// Equals is tolerance-based but the hash is by reference, so equal segments can hash
		/// differently; this type should not be used as a dictionary key.
		/// </summary>
		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}

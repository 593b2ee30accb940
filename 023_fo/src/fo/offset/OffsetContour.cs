using System;
using System.Collections;
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace fo.offset
{
	/// <summary>
	/// Построение смещений контура и трехмерной фигуры по смещениям.
	/// </summary>
	public class OffsetContour
	{
		internal OFFSETCONTLib.OffsetObj m_offsetobj;

		public OffsetContour()
		{
		}

		/// <summary>
		/// Возвращает true если вершины вектора vert образуют контур по часовой стрелке, иначе false.
		/// В случае если вершины лежат на одной прямой, метод возвращает значение параметра changeDir
		/// </summary>
		/// <param name="vert">Вершины контура</param>
		/// <param name="changeDir">Инвертировать результат</param>
		public virtual bool clockWise(double[] vert, bool changeDir)
		{
			// Vertices are packed as x,y,z triples, so the count is the array length divided by
			// three; the z component is ignored by the winding test.
			int vertCount = vert.Length / 3, p0, p1, p2, dir = 0;
			// Fewer than three vertices cannot enclose an area, so such input is reported as
			// clockwise regardless of changeDir.
			if ( vertCount<3 ) return true;

			// чтобы определить направление вершин, буудет исопльзован знак проекции векторного произведения векторов p0p1 и p1p2
			// если векторы образуют прямую, то направление считается соответствующим  параметру changeDir
			for ( int i=0; i<vertCount; i++ )
			{
				p0 = i * 3;
				p1 = (i + 1) % vertCount * 3;
				p2 = (i + 2) % vertCount * 3;
				// Z component of the cross product of p0p1 and p1p2; the indices wrap, so the last
				// two turns use the first vertices again.
				double proj = (vert[p1] - vert[p0]) * (vert[p2+1] - vert[p1+1]);
				proj -= (vert[p1+1] - vert[p0+1]) * (vert[p2] - vert[p1]);
				if ( proj<0 )
					dir --;
				else if ( proj>0 )
					dir ++;
			}

			// Only the sign of the turn count is used, so a tie (dir of zero, e.g. all points
			// collinear) falls into this branch and yields changeDir.
			if ( dir>=0 )
				return changeDir;
			else
				return !changeDir;
		}
		
		/// <summary>
		/// Возвращает массив вершин контура, в котором повторяющиеся вершины удалены, а вершины расположены по замкнутой против часовой стрелки
		/// </summary>
		/// <param name="vert">Вершины контура</param>
		public virtual double[] getAntiClockWiseVert(double[] vert)
		{
			double[] first = new double[3];
			double[] last = new double[3];
			drarebex.geom.Vectmatr.vectCopy(first, vert);
			drarebex.geom.Vectmatr.vectCopy(last, vert, 0, vert.Length - 3);
			// удаление первой последней вершины, при совпадении с первой
			int newVertCount = (FurUtil.vertEquals(first, last)) ? vert.Length - 3 : vert.Length;
			double[] res = new double[newVertCount];
			// The branch is taken when clockWise(vert, false) is true, which that method returns
			// for a non-negative turn count; otherwise the triples are copied in reverse order.
			if ( clockWise(vert, false) )
				drarebex.geom.Vectmatr.arrayCopy(res, vert, newVertCount);
			else
				for ( int i=0; i<newVertCount; i+=3 )
					drarebex.geom.Vectmatr.vectCopy(res, vert, i, newVertCount - i - 3);

			return res;
		}
		
		/// <summary>
		/// Возвращает массив вершин контура, в котором повторяющиеся вершины удалены, а вершины расположены по замкнутой по часовой стрелке
		/// </summary>
		/// <param name="vert">Вершины контура</param>
		public virtual double[] getClockWiseVert(double[] vert)
		{
			double[] first = new double[3];
			double[] last = new double[3];
			drarebex.geom.Vectmatr.vectCopy(first, vert);
			drarebex.geom.Vectmatr.vectCopy(last, vert, 0, vert.Length - 3);
			// удаление первой последней вершины, при совпадении с первой
			int newVertCount = (FurUtil.vertEquals(first, last)) ? vert.Length - 3 : vert.Length;
			double[] res = new double[newVertCount];
			// Mirror of getAntiClockWiseVert: the copy is kept as is when the test is false and
			// reversed otherwise.
			if ( !clockWise(vert, false) )
				drarebex.geom.Vectmatr.arrayCopy(res, vert, newVertCount);
			else
				for ( int i=0; i<newVertCount; i+=3 )
					drarebex.geom.Vectmatr.vectCopy(res, vert, i, newVertCount - i - 3);

			return res;
		}
		
		/// <summary>
		/// Возвращает объект смещения контура, рассчитанный до заданного смещения.
		/// </summary>
		/// <param name="pline">Вершины контура</param>
		/// <param name="clockWise">Направление обхода вершин</param>
		/// <param name="offset">Максимальное смещение</param>
		private OFFSETCONTLib.OffsetObj getOffsetObj(double[] pline, bool in_, bool clockWise, double offset)
		{
			// At least three vertices (nine doubles) are needed; shorter or null input yields
			// null, and callers treat null as failure.
			if ( pline==null || pline.Length<3*3 )
				return null;
			
			OFFSETCONTLib.Contour contour = new OFFSETCONTLib.Contour();
			int p, vertCount = 0, dir = pline.Length / 3, inc = 1;
			
			// If the last vertex repeats the first within 0.001 in x and y, the loop starts at
			// index 1 so the duplicate is not added twice.
			if ( (Math.Abs(pline[0] - pline[dir*3 - 3])<0.001) && (Math.Abs(pline[1] - pline[dir*3 - 2])<0.001) ) 
				vertCount++;

			// если вершины заданы в обратном порядке - сменить обход на обратный
			if ( !clockWise ) {
				// замена параметров цикла
				if ( vertCount==0 ) 
					dir = -1;
				else
					dir = 0;

				// For reverse traversal the loop runs from the last vertex down to dir, stopping
				// before index 0 when the contour is closed and including index 0 when it is open.
				vertCount = pline.Length / 3 - 1;
				inc = -1;
			}
			
			// The loop uses != rather than <, so dir must be reached exactly by stepping inc from
			// the start index.
			for ( int i=vertCount; i!=dir; i+=inc ) {
				p = i * 3;
				contour.AddVector( pline[p], pline[p + 1] );
			}
			
			OFFSETCONTLib.OffsetObj offset_ = new OFFSETCONTLib.OffsetObj();
			offset_.AddContour(contour);
			offset_.Calculate(offset);
			return offset_;
		}
		
		private OFFSETCONTLib.OffsetObj getOffsetObj(double[] pline, bool in_, double offset)
		{
			if ( pline==null || pline.Length<3*3 )
				return null;
			
			OFFSETCONTLib.Contour contour = new OFFSETCONTLib.Contour();
			int p, vertCount = 0, dir = pline.Length / 3, inc = 1;
			
			if ( (Math.Abs(pline[0] - pline[dir*3 - 3])<0.001) && (Math.Abs(pline[1] - pline[dir*3 - 2])<0.001) ) 
				vertCount++;

			// если вершины заданы в обратном порядке - сменить обход на обратный
			if ( !clockWise(pline, in_) ) {
				// замена параметров цикла
				if ( vertCount==0 ) 
					dir = -1;
				else
					dir = 0;

				vertCount = pline.Length / 3 - 1;
				inc = -1;
			}
			
			for ( int i=vertCount; i!=dir; i+=inc ) {
				p = i * 3;
				contour.AddVector( pline[p], pline[p + 1] );
			}
			
			OFFSETCONTLib.OffsetObj offset_ = new OFFSETCONTLib.OffsetObj();
			offset_.AddContour(contour);
			offset_.Calculate(offset);
			return offset_;
		}
		
		/// <summary>
		/// Метод задает исходный контур
		/// </summary>
		/// <param name="vert">Вершины контура</param>
		/// <param name="inSide"></param>
		/// <param name="clockWise">Направление обхода вершин</param>
		public virtual bool setContour(double[] vert, bool inSide, bool clockWise)
		{
			// An effectively unbounded maximum offset (1e+308) lets later getOffsetContoures calls
			// request any distance.
			m_offsetobj = getOffsetObj(vert, inSide, clockWise, 1e+308);
			return m_offsetobj!=null;
		}
		
		/// <summary>
		/// Возвращет смещения контура на одинаковое расстояние
		/// </summary>
		/// <param name="offset">Расстояние смещения контура</param>
		public virtual double[][] getOffsetContoures(double offset)
		{
			// Returns null until setContour has succeeded.
			if ( m_offsetobj==null )
				return null;

			ContourCallback callback = new ContourCallback();
			m_offsetobj.Traverse(callback, offset);
			
			double[][] allContours = new double[callback.getContourCount()][];
			for ( int i=0; i<allContours.Length; i++) 
				allContours[i] = callback.getContour(i);
			
			return allContours;
		}
		
		/// <summary>
		/// Метод возвращает смещения контура на заданное расстояние
		/// </summary>
		/// <param name="offset">Расстония смещения контура</param>
		public virtual double[][] getOffsetContoures(double[] vert, double offset, bool inSide, bool clockWise)
		{
			// The calculation limit is taken 0.05 beyond the requested offset, so the traversal at
			// exactly that offset falls inside the calculated range.
			OFFSETCONTLib.OffsetObj offset_ = getOffsetObj(vert, inSide, clockWise, offset + 0.05);
			if ( offset_==null )
				return null;
			ContourCallback callback = new ContourCallback();		
			offset_.Traverse(callback, offset);
			
			double[][] allContours = new double[callback.getContourCount()][];
			for ( int i=0; i<allContours.Length; i++) 
				allContours[i] = callback.getContour(i);
			
			return allContours;
		}

		public virtual double[][] getOffsetContoures(double[] vert, double offset, bool inSide)
		{
			OFFSETCONTLib.OffsetObj offset_ = getOffsetObj(vert, inSide, offset + 0.05);
			if ( offset_==null )
				return null;
			ContourCallback callback = new ContourCallback();		
			offset_.Traverse(callback, offset);
			
			double[][] allContours = new double[callback.getContourCount()][];
			for ( int i=0; i<allContours.Length; i++) 
				allContours[i] = callback.getContour(i);
			
			return allContours;
		}

		/// <summary>
		/// Возвращает массив смещений контуров из исходного контура
		/// </summary>
		/// <param name="count">Количесвто смещений контуров</param>
		private double[] getContoursOffset(int count)
		{
			double[] contourOffset = new double[count];
			for ( int i=0; i<count; i++ )
				contourOffset[i] = Offset.GetTime(i);

			return contourOffset;
		}
		
		/// <summary>
		/// Возвращает количесвто вершин в контурах смещения
		/// </summary>
		/// <param name="count">Количество смещения</param>
		private int[] getContoursVertCount(int count)
		{
			int[] vertCount = new int[count];
			for ( int i=0; i<count; i++ )
				vertCount[i] = Offset.GetVertCount(i);

			return vertCount;
		}

		/// <summary>
		/// Возвращает значение z в точке y2 на прямой, проходящей через точки (y0, z0) и (y1, z1)
		/// </summary>
		private double getZCoord(double z0, double z1, double y0, double y1, double y2)
		{
			// Equal heights give a flat edge, so z is constant whatever y2 is.
			if ( Math.Abs(z0 - z1)<0.001 )
				return z0;
			// A near-zero run would divide by zero in the line equation, so the midpoint height is
			// used instead.
			if ( Math.Abs(y0 - y1)<0.001 )
				return (z0 + z1) / 2;
			double a = z0 - z1;
			double b = y1 - y0;
			double c = y0 * (-a) - z0 * b;
			// Line a*y + b*z + c = 0 solved for z; e.g. (y0,z0)=(0,0),(y1,z1)=(10,20), y2=5 gives
			// a=-20, b=10, c=0, z=10.
			return (-c - a * y2) / b;
		}
		
		/// <summary>
		/// Возвращает смещение приведенное к смещениям контуров входящих в состав внешней грани
		/// </summary>
		private double getCalcOffset(double[] contOffset, double offset)
		{
			// contOffset holds the length of each consecutive offset stage; the offset is reduced
			// stage by stage until it fits, e.g. {5,3} with offset 6 gives 1 within stage 1.
			for ( int i=0; i<contOffset.Length; i++ ) {
				if ( offset<=contOffset[i] )
					return offset;
				offset -= contOffset[i];
			}
			// An offset beyond the total of all stages returns -1.
			return -1;
		}
		
		/// <summary>
		/// Возвращает абсолютное смещение исходя из смещения pos контура и расчетного смещение
		/// </summary>
		private double getAbsolutOffset(int pos, double calcOffset)
		{
			double absOffset = calcOffset;
			for ( int i=0; i<pos; i++ )
				absOffset += Offset.GetTime(i);

			return absOffset;
		}
		
		/// <summary>
		/// Возвращает позицию контура по заданному смещению
		/// </summary>
		private int findOffsetPos(double[] contOffset, double offset)
		{
			// Same walk as getCalcOffset but returns the stage index, or -1 when the offset
			// exceeds all stages.
			int res = -1;
			for ( int i=0; i<contOffset.Length; i++ ) {
				if ( offset<=contOffset[i] ) {
					res = i;
					break;
				}
				offset -= contOffset[i];
			}
			return res;
		}

		private bool findOffsetPos(double[] contOffset, double offset0, double offset1, int[] pos, double[] realOffset)
		{
			pos[0] = findOffsetPos(contOffset, offset0);
			pos[1] = findOffsetPos(contOffset, offset1);
			if ( pos[0]==-1 || pos[1]==-1 )
				return false;

			realOffset[0] = getCalcOffset(contOffset, offset0);
			realOffset[1] = getCalcOffset(contOffset, offset1);
			// An offset landing exactly at the end of its stage (within 0.001) is moved to the
			// following stage for whichever end is nearer the start.
			if ( pos[0]<pos[1] ) {
				if ( Math.Abs(contOffset[pos[0]] - realOffset[0])<0.001 ) {
					pos[0] ++;
					realOffset[0] = 0;
				}
			}
			else if ( pos[0]>pos[1] ) {
				if ( Math.Abs(contOffset[pos[1]] - realOffset[1])<0.001 ) {
					pos[1] ++;
					realOffset[1] = 0;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Заполняет ребра и грани между нижним и верхним контуром
		/// </summary>
		/// <param name="vertLen">Количество вершин контура</param>
		/// <param name="beginEdge">Номер первого ребра</param>
		/// <param name="beginVert">Номер первой вершины</param>
		/// <param name="botVis">Видимость нижних ребер</param>
		/// <param name="topVis">Видимость верхних ребер</param>
		/// <param name="edge">Список ребер</param>
		/// <param name="face">Список граней</param>
		private void writeEdgeFaceParam(bool writeBottom, int vertLen, int beginEdge, int beginVert, bool botVis, bool topVis, List<int> edge, List<int> face, bool onePlane)
		{
			// Visibility flags are stored per edge as 0 for visible or EXT3D.INVISIBLE.
			int botVisUit = (botVis) ? 0 : EXT3D.INVISIBLE;
			int topVisUit = (topVis) ? 0 : EXT3D.INVISIBLE;
			// Side edges between contours at equal height are hidden.
			int onePlaneUit = (onePlane) ? EXT3D.INVISIBLE : 0;
			
			// нарисовать боковые ребра
			for ( int i=0; i<vertLen; i++ ) {
				// Each vertex yields two edges: a side edge from bottom to top, and a hidden
				// diagonal from top back to the next bottom vertex, splitting each quad into two
				// triangles.
				edge.Add(beginVert + i);
				edge.Add(beginVert + vertLen + i);
				edge.Add(onePlaneUit);

				edge.Add(beginVert + vertLen + i);
				// The next index wraps to 0 after the last vertex so the ring closes.
				edge.Add(beginVert + (i + 1==vertLen ? 0 : i + 1));
				edge.Add(EXT3D.INVISIBLE);
			}

			// нарисовать нижнюю грань и ребра
			if ( writeBottom ) {

				for ( int i=0; i<vertLen; i++ ) {
					edge.Add(beginVert + i);
					edge.Add(beginVert + (i + 1==vertLen ? 0 : i + 1));
					edge.Add(botVisUit);
				}
			
				for ( int i=0; i<vertLen; i++ ) {
					// Faces refer to edge indices relative to beginEdge: side pairs at 2*i and
					// 2*i+1, bottom ring at 2*vertLen+i, top ring at 3*vertLen+i.
					face.Add(beginEdge + 2 * i);
					face.Add(beginEdge + 2 * i + 1);
					face.Add(beginEdge + i + 2 * vertLen);

					face.Add(beginEdge + 2 * i + 1);
					face.Add(beginEdge + i + 3 * vertLen);
					if ( i!=vertLen - 1 )
						face.Add(beginEdge + 2 * i + 2);
					else
						face.Add(beginEdge);
				}
			}
			//  нарисовать грань
			else {

				for ( int i=0; i<vertLen; i++ ) {
					face.Add(beginEdge + 2 * i);
					face.Add(beginEdge + 2 * i + 1);
					// With no bottom ring written here, the bottom edges are the previous
					// segment's top ring, written just before beginEdge at beginEdge-vertLen+i.
					face.Add(beginEdge + i - vertLen);

					face.Add(beginEdge + 2 * i + 1);
					// Without a bottom ring the top ring starts at 2*vertLen instead of 3*vertLen.
					face.Add(beginEdge + i + 2 * vertLen);
					if ( i!=vertLen - 1 )
						face.Add(beginEdge + 2 * i + 2);
					else
						face.Add(beginEdge);
				}
			}
			
			//  нарисовать верхние ребра
			for ( int i=0; i<vertLen; i++ ) {
				// The top ring is always written last, after all faces, so the face indices above
				// depend on this order.
				edge.Add(beginVert + vertLen + i);
				edge.Add(beginVert + vertLen + (i + 1==vertLen ? 0 : i + 1));
				edge.Add(topVisUit);
			}
		}
		
		/// <summary>
		/// Возвращает вершины контура по смешении offset
		/// </summary>
		private double[] getOffsetVert(int pos, double offset, double z)
		{
			int count = Offset.GetVertCount(pos);
			double[] vert;
			// A stage without vertices yields null; callers passing that to AddRange end up in the
			// catch and report failure.
			if ( count<=0 ) return null;
			vert = new double[count * 3];
			if ( Offset.GetVertices(pos, offset, vert) ) {
				setZCoord(vert, z);
				return vert;
			}
			
			return null;
		}
		
		/// <summary>
		/// Устанавливает z-кооринату в вершинах
		/// </summary>
		/// <param name="vert">Вершины</param>
		/// <param name="z">Значение z-координаты</param>
		private void setZCoord(double[] vert, double z)
		{
			for ( int i=2; i<vert.Length; i+=3 )
				vert[i] = z;
		}

		/// <summary>
		/// Заполняет вершины, ребра и грани, образованные смещением контура (pos0, offset0) в (pos1, offset1)
		/// </summary>
		/// <param name="vert">Список вершин</param>
		/// <param name="edge">Список ребер</param>
		/// <param name="face">Список граней</param>
		/// <param name="pos0">Начальный контур в исходном контуре</param>
		/// <param name="pos1">Конечный контур в исходном контуре</param>
		/// <param name="offset0">Начальное смещение в начальном контуре</param>
		/// <param name="offset1">Конечное смещение в конечном контуре</param>
		/// <param name="z0">Начальная высота у фигуры</param>
		/// <param name="z1">Конечная высота у фигуры</param>
		/// <param name="onePlane">Рисовать ли боковые ребра, лежащие в одной плоскости</param>
		/// <param name="addAllEdge">Рисовать ли все грани контура</param>
		/// <param name="botVis">Рисовать ли нижние ребра контура</param>
		/// <param name="topVis">Рисовать ли верхние ребра контура</param>
		private bool getExt3dParam(List<double> vert, List<int> edge, List<int> face, int pos0, int pos1, double offset0, 
			double offset1, double z0, double z1, bool onePlane, bool addAllEdge, bool botVis, bool topVis)
		{
			bool success = true, writeToP1 = true;
			
			// addAllEdge определяет, строятся ли нижние ребра и грань начального контура
			bool writeTop = false, writeBottom = addAllEdge;
			
			try {
				int beginVert;
				// Edges are stored as triples, so this is the index of the next edge.
				int beginEdge = edge.Count / 3;
				double[] coords = null;

				if ( addAllEdge ) {
					coords = getOffsetVert(pos0, offset0, z0);
					vert.AddRange(coords);
				}
				// When the start contour is not added here, beginVert points to the last contour
				// already in vert, shared with the previous segment.
				beginVert = vert.Count / 3 - Offset.GetVertCount(pos0);
				
				double absOffset0 = getAbsolutOffset(pos0, offset0);
				double absOffset1 = getAbsolutOffset(pos1, offset1);
				
				if ( pos0!=pos1 ) {
					double zCoord;
										
					if ( pos0 > pos1 ) {
						// No final contour is added when offset1 lies at the end of stage pos1,
						// since the loop has already placed that contour.
						writeToP1 = Math.Abs(offset1 - Offset.GetTime(pos1))>0.001;
						
						for ( int i=pos0; i>pos1; i-- ) {
							// Heights are interpolated linearly over absolute offset between
							// (absOffset0,z0) and (absOffset1,z1) at each stage boundary.
							zCoord = getZCoord(z0, z1, absOffset0, absOffset1, getAbsolutOffset(i, 0));
							coords = getOffsetVert(i, 0, zCoord);

							vert.AddRange(coords);
							// нарисовать грани текущего контура
							writeEdgeFaceParam(writeBottom, coords.Length / 3, beginEdge, beginVert, botVis, writeTop, edge, face, onePlane);
							
							// переход на следующий контур
							beginEdge = edge.Count / 3;
							
							// The same boundary is written twice, as the end of one stage and the
							// start of the next, at one height, so adjacent stages connect without
							// a gap.
							coords = getOffsetVert(i - 1, Offset.GetTime(i - 1), zCoord);

							// обновить новое положение начала вершин контура
							vert.AddRange(coords);
							beginVert = vert.Count / 3 - Offset.GetVertCount(i - 1);

							// для следующего контура нижние ребра строятся заново
							writeBottom = true;
							
							// нижние ребра следующего контура невидимы
							botVis = false;
							
							// верхние ребра промежуточного контура невидимы
							writeTop = false;
						}
					}
					else {
						// No final contour is added when offset1 is zero, since the loop has
						// already placed the start of stage pos1.
						writeToP1 = Math.Abs(offset1)>0.001;
						
						for ( int i=pos0; i<pos1; i++ ) {
							zCoord = getZCoord(z0, z1, absOffset0, absOffset1, getAbsolutOffset(i + 1, 0));
							
							coords = getOffsetVert(i, Offset.GetTime(i), zCoord);

							vert.AddRange(coords);
							// нарисовать грани текущего контура
							writeEdgeFaceParam(writeBottom, coords.Length / 3, beginEdge, beginVert, botVis, writeTop, edge, face, onePlane);
							
							// переход на следующий контур
							beginEdge = edge.Count / 3;
							
							coords = getOffsetVert(i + 1, 0, zCoord);

							// обновить новое положение начала вершин контура
							vert.AddRange(coords);
							beginVert = vert.Count / 3 - Offset.GetVertCount(i + 1);
							
							// для следующего контура нижние ребра строятся заново
							writeBottom = true;

							// нижние ребра следующего контура невидимы
							botVis = false;
							
							// верхние ребра промежуточного контура невидимы
							writeTop = false;
						}
					}
				}
				
				if ( writeToP1 ) {
					coords = getOffsetVert(pos1, offset1, z1);
					vert.AddRange(coords);
				}
				// When writeToP1 is false, coords still holds the last contour from the loop,
				// whose count gives the ring size.
				writeEdgeFaceParam(writeBottom, coords.Length / 3, beginEdge, beginVert, botVis, topVis, edge, face, onePlane);
			}
			catch ( Exception exception ) {
				// Any failure is logged and reported as false instead of thrown.
				drarebex.sys.baseDir.traceErrorMessage(exception);
				success = false;
			}
			return success;
		}
		
		/// <summary>
		/// Возвращает вершины, ребра и грани 3d модели
		/// </summary>
		/// <param name="zCoord">Z-координаты вершин смещения контуров offset</param>
		/// <param name="edgeOffset">Массив смещений контуров из исходного массива, которые должны образовать габаритную прямоугольную грань</param>
		/// <param name="visible">Видимость ребер контуров</param>
		/// <param name="contOffset">смешения контуров</param>
		private EXT3D getEdgeParam(double[] zCoord, double[] edgeOffset, int[] visible, double[] contOffset)
		{
			// find offsetcont position in one of the initial contous
			double[][] realOffset = new double[edgeOffset.Length - 1][];
			for ( int i=0; i<edgeOffset.Length - 1; i++ )
				realOffset[i] = new double[2];

			int[][] contPos = new int[edgeOffset.Length - 1][];
			for ( int i=0; i<edgeOffset.Length - 1; i++ )
				contPos[i] = new int[2];
			
			for ( int i=1; i<edgeOffset.Length; i++ ) {
				int prev = i - 1;
				// Each consecutive pair of requested offsets must map to stages; one out of range
				// aborts the whole model with null.
				if ( !findOffsetPos(contOffset, edgeOffset[prev], edgeOffset[i], contPos[prev], realOffset[prev]) )
					return null;
			}
			List<int> edge = new List<int>();		// коллекция ребер
			List<double> vert = new List<double>();		// коллекция вершин
			List<int> face = new List<int>();		// коллекция граней
				
			int current = -1;
			bool success = false;
			// Для полчения габаритной фигуры необходимо грани каждой
			// пары контуров из массива сместить относительно друг друга
			for ( int i=0; i<realOffset.Length; i++ ) {
				// A segment with equal start and end heights lies in one plane, so its side edges
				// are hidden.
				bool onePlane = Math.Abs(zCoord[i] - zCoord[i + 1])<0.001;
				success = getExt3dParam(vert, edge, face, contPos[i][0], contPos[i][1],
					realOffset[i][0], realOffset[i][1], zCoord[i], zCoord[i + 1], onePlane, contPos[i][0]!=current, visible[i]==0, visible[i + 1]==0);
				if ( !success )
					return null;
				current = contPos[i][1];
			}
			EXT3D ext3d = new EXT3D();
			ext3d.M = 0;
			ext3d.N = 0;
			ext3d.vertices = vert.ToArray();
			ext3d.edges = edge.ToArray();
			ext3d.faces = face.ToArray();

			return ext3d;
		}
		
		/// <summary>
		/// Возвращает вершины контура по смещению offset
		/// </summary>
		private double[] getVertByOffset(double z, double offset, double[] contOffset)
		{
			for ( int i=0; i<contOffset.Length; i++ ) {
				// Strict < unlike findOffsetPos, so an offset exactly at a stage end moves to the
				// next stage at offset 0.
				if ( offset < contOffset[i] ) {
					double[] vert = getOffsetVert(i, offset, z);
					return vert;
				}
				offset -= contOffset[i];
			}
			return null;
		}

		private double getMaxOffset(double[] offset)
		{
			double max = offset[0];
			for ( int i=0; i<offset.Length; i++ )
				if ( offset[i]>max )
					max = offset[i];
			
			// A 0.01 margin beyond the largest requested offset keeps the outermost contour inside
			// the calculated range.
			return max + 0.01;
		}

		/// <summary>
		/// Возвращает вершины, ребра и гани фигуры
		/// </summary>
		/// <param name="vert">Вершины исходного контура</param>
		/// <param name="offset">Смещения контуров</param>
		/// <param name="zCoord">Z-координаты контуров</param>
		/// <param name="visible">Видимость ребер контуров</param>
		/// <param name="upDownVert">Получает вершины нижнего и верхнего контуров</param>
		public virtual EXT3D getEXT3D(double[] vert, double[] offset, double[] zCoord, int[] visible, ArrayList upDownVert)
		{
			// zCoord, visible and offset are indexed in parallel, so they are expected to have
			// equal lengths of at least two.
			Offset.SetInitialContour(vert.Length, vert, getMaxOffset(offset));
			double[] contOffset = getContoursOffset(Offset.GetContourCount());

			double[] coords = getVertByOffset(zCoord[0], offset[0], contOffset);
			if ( coords==null ) return null;
			// The first entry is the contour at the first offset and height, the second at the
			// last.
			upDownVert.Add(coords);

			coords = getVertByOffset(zCoord[zCoord.Length - 1], offset[offset.Length - 1], contOffset);
			if ( coords==null ) return null;
			upDownVert.Add(coords);

			return getEdgeParam(zCoord, offset, visible, contOffset);
		}
	}
}

/*
 * Builds a metal stair in bCAD from the values in Stairs.StairsSettings.Default and returns the
 * handle of a group that holds every part. create reads the stair type and hands control to
 * Simple(bool) or Revolve. Simple(bool) lays out straight steps, posts, rails, a cable and two
 * braces along X and Y. Revolve builds each step and post at one fixed spot, turns it about a
 * vertical axis, and gathers post tops into point lists for the rails. Each builder collects the
 * handles of the objects it creates through AddNewItem and finishes with bCAD.makeGroup. Settings
 * are read at each use, so changes made before a call shape that call's result.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;


namespace CyteRel.Plugins.Standard
{
	/// <summary>
	/// Holds no fields; all sizes, flags and names come from the settings singleton, so one
	/// instance can build any number of stairs.
	/// </summary>
	public class StairsCreating
	{
		#region stairs type defines

		/// <summary>
		/// Stair type codes matched against StairsSettings.Default.StairsType.
		/// </summary>
		internal const Int32 STAIR_SIMPLE = 1;
		internal const Int32 STAIR_DUAL = 2;
		internal const Int32 STAIR_REVOLVE = 4;

		#endregion
        /// <summary>
        /// создает сборку схему металлической лестницы согласно указанным параметрам
        /// </summary>
        /// <returns>Груп - объект результат</returns>
		public virtual Int32 create()
		{
			// The type is compared for equality, not as bit flags, so a combined value such as 3
			// (1 | 2) reaches the exception.
			if (Stairs.StairsSettings.Default.StairsType == STAIR_SIMPLE)
				return Simple();

			else if (Stairs.StairsSettings.Default.StairsType == STAIR_DUAL)
				return Double();

			else if (Stairs.StairsSettings.Default.StairsType == STAIR_REVOLVE)
				return Revolve();

			else
				throw new ApplicationException("Unknown stairs type");
		}
        /// <summary>
        ///  простая
        /// </summary>
        private Int32 Simple()
		{
			// A single flight is the shared straight builder with no landing.
			return Simple(false);
		}
        /// <summary>
        /// двухмаршевая
        /// </summary>
        private Int32 Double()
		{
			// Same straight flight as Simple(), plus the landing box that Simple(bool) adds after
			// the step loop.
			return Simple(true);
		}
        /// <summary>
        /// простая или двухмаршевая
        /// </summary>
        /// <param name="MiddlePlace">двухмаршевая лестница</param>
        private Int32 Simple(Boolean MiddlePlace)
		{

			// Integer division gives one less than the number of steps that fit, and the loop runs
			// 0..countPlace. Example: StairY 3000 and FootPlaceYOffset 200 give countPlace 14, so
			// 15 steps.
			int countPlace = Stairs.StairsSettings.Default.StairY/Stairs.StairsSettings.Default.FootPlaceYOffset - 1;

			// Total horizontal run: each step advances by its width minus the overlap
			// FootPlaceOffset. With 15 steps, FootPlaceX 300 and offset 50: 15 * 250 = 3750.
			double StairX = (countPlace+1d)*(Stairs.StairsSettings.Default.FootPlaceX - Stairs.StairsSettings.Default.FootPlaceOffset);

			// BoxPosition1 is the step box corner, BoxPosition2 the foot of the left post,
			// StickPosition its top, StickPosition2 and FootCoord the foot and top of the right
			// post. Cray and Cray2 are reused as the ends of the rails, the cable and the braces.
			double[] Cray, Cray2, BoxPosition1, BoxPosition2, StickPosition, StickPosition2, FootCoord;
			Int32 oneX;
			// One-element array so the same slot can take each new handle.
			Int32[] HandRail;
			// Growing list of created handles, later grouped; it must be reassigned from
			// AddNewItem each time.
			Int32[] NOCL2;
			Int32 i;

			Cray = new double[3];
			Cray2 = new double[] { StairX, Stairs.StairsSettings.Default.StairY, 0.0d };
			BoxPosition1 = new double[3];
			BoxPosition2 = new double[3];
			StickPosition = new double[3];
			StickPosition2 = new double[3];
			FootCoord = new double[3];
			// Per-step horizontal advance, the same value as the factor in StairX.
			oneX = Stairs.StairsSettings.Default.FootPlaceX - Stairs.StairsSettings.Default.FootPlaceOffset;
			HandRail = new int[1];
			NOCL2 = new int[0];

			// Установка координат первой заглушки и позиции первой
			// опорной "ноги" лестницы.

			BoxPosition1[0] = 0.0;
			// Posts stand halfway along the horizontal advance of each step.
			BoxPosition2[0] = (Stairs.StairsSettings.Default.FootPlaceX - Stairs.StairsSettings.Default.FootPlaceOffset) / 2.0;
			// Centres the leftover height above the whole steps. From the example, (3000 -
			// 14*200)/2 - FootPlaceY gives 100 - 40 = 60 for a 40-high step, so the first step top
			// sits at 100.
			BoxPosition1[1] = ((Stairs.StairsSettings.Default.StairY - countPlace * Stairs.StairsSettings.Default.FootPlaceYOffset) / 2) - Stairs.StairsSettings.Default.FootPlaceY;
			BoxPosition2[1] = BoxPosition1[1] + Stairs.StairsSettings.Default.FootPlaceY;
			Cray[1] = BoxPosition2[1] + Stairs.StairsSettings.Default.StickY;
			// Set here and shifted each pass so the right post top (FootCoord[1]) is correct even
			// when left posts are off and the left block never updates it.
			StickPosition[1] = BoxPosition2[1] + Stairs.StairsSettings.Default.StickY;
			BoxPosition1[2] = 0.0;
			// The left posts sit StickOffset in from the front face (z = 0), and the right posts
			// sit StickOffset in from the back face (z = FootPlaceZ).
			BoxPosition2[2] = BoxPosition1[2] + Stairs.StairsSettings.Default.StickOffset;
			StickPosition[2] = BoxPosition2[2];
			StickPosition2[2] = BoxPosition1[2] + Stairs.StairsSettings.Default.FootPlaceZ - Stairs.StairsSettings.Default.StickOffset;
			FootCoord[2] = StickPosition2[2];

			// Цикл построения опорных "ног" лестницы

			for (i = 0; i <= countPlace; i++)
			{

				// Создаем очередную заглушку

				HandRail[0] = bCAD.createBox(BoxPosition1, Stairs.StairsSettings.Default.FootPlaceX, Stairs.StairsSettings.Default.FootPlaceY, Stairs.StairsSettings.Default.FootPlaceZ, 1, 1, 1);
				// A negative handle means creation failed; that part is left out of the group.
				if (HandRail[0] >= 0)
				{
					bCAD.setObjectKind(HandRail[0], Stairs.StairsSettings.Default.FootName);
					NOCL2 = AddNewItem(NOCL2, HandRail[0]);
				}

				if (Stairs.StairsSettings.Default.CreateBalustradeLeft == true)
				{
					// Создаем левую свею ограждения
					StickPosition[0] = BoxPosition2[0];
					StickPosition[1] = BoxPosition2[1] + Stairs.StairsSettings.Default.StickY;
					// Cone with equal end radii, so the post is a prism with StickSides faces,
					// going up StickY from the step top.
					HandRail[0] = bCAD.createCone(BoxPosition2, StickPosition, Stairs.StairsSettings.Default.StickRadius, Stairs.StairsSettings.Default.StickRadius, 1, 1, Stairs.StairsSettings.Default.StickSides);
					if (HandRail[0] >= 0)
					{
						bCAD.setObjectKind(HandRail[0], Stairs.StairsSettings.Default.BalustradeStickName);
						NOCL2 = AddNewItem(NOCL2, HandRail[0]);
					}
				}

				// Создаем правую свею ограждения
				StickPosition2[0] = BoxPosition2[0];
				StickPosition2[1] = BoxPosition2[1];
				FootCoord[0] = StickPosition2[0];
				// The right post top takes its height from the left post top, so both sides reach
				// the same level.
				FootCoord[1] = StickPosition[1];

				if (Stairs.StairsSettings.Default.CreateBalustradeRight == true)
				{
					HandRail[0] = bCAD.createCone(StickPosition2, FootCoord, Stairs.StairsSettings.Default.StickRadius, Stairs.StairsSettings.Default.StickRadius, 1, 1, Stairs.StairsSettings.Default.StickSides);
					if (HandRail[0] >= 0)
					{
						bCAD.setObjectKind(HandRail[0], Stairs.StairsSettings.Default.BalustradeStickName);
						NOCL2 = AddNewItem(NOCL2, HandRail[0]);
					}
				}

				// Move every running point one step up and along; the next box, posts and left top
				// follow together.
				BoxPosition1[0] += oneX;
				BoxPosition2[0] += oneX;
				BoxPosition1[1] += Stairs.StairsSettings.Default.FootPlaceYOffset;
				BoxPosition2[1] += Stairs.StairsSettings.Default.FootPlaceYOffset;
				StickPosition[1] += Stairs.StairsSettings.Default.FootPlaceYOffset;
			}

			// The landing is placed just past the last step, at x = StairX, with its top level
			// with StairY.
			if (MiddlePlace)
			{
				// Построение промежуточной заглушки площадки для двухмаршевой лестницы
				BoxPosition1[0] = (countPlace+1) * (Stairs.StairsSettings.Default.FootPlaceX - Stairs.StairsSettings.Default.FootPlaceOffset);
				BoxPosition1[1] = Stairs.StairsSettings.Default.StairY - Stairs.StairsSettings.Default.MiddlePlaceY;

				HandRail[0] = bCAD.createBox(BoxPosition1, Stairs.StairsSettings.Default.MiddlePlaceX, Stairs.StairsSettings.Default.MiddlePlaceY, Stairs.StairsSettings.Default.MiddlePlaceZ, 1, 1, 1);
				if (HandRail[0] >= 0)
				{
					NOCL2 = AddNewItem(NOCL2, HandRail[0]);
				}

				BoxPosition1[0] = i * (Stairs.StairsSettings.Default.FootPlaceX - Stairs.StairsSettings.Default.FootPlaceOffset);
			}

			// Вычисляем положение поручня левого ограждения лестницы
			Cray[2] = BoxPosition2[2];
			// Both rails start at x = 0 (Cray[0] is still its initial zero), StickY above half the
			// step height. They end just short of StairX and (countPlace + 1) * FootPlaceYOffset
			// higher, so the rail slope matches the steps.
			Cray[1] = Stairs.StairsSettings.Default.StickY + Stairs.StairsSettings.Default.FootPlaceY / 2.0;
			Cray2[0] -= Stairs.StairsSettings.Default.FootPlaceOffset;
			Cray2[1] = Cray[1] + (countPlace + 1) * Stairs.StairsSettings.Default.FootPlaceYOffset;
			Cray2[2] = BoxPosition2[2];

			// Строим левый поручень ограждения лестницы
			if (Stairs.StairsSettings.Default.CreateHandrailLeft == true || Stairs.StairsSettings.Default.CreateBalustradeLeft == true)
			{
				// The bare centre line is drawn when the rail or the posts on that side are on;
				// the tube below is made only for the rail flag.
				HandRail[0] = bCAD.createLine(Cray, Cray2);
				if (HandRail[0] >= 0)
				{
					NOCL2 = AddNewItem(NOCL2, HandRail[0]);
				}
			}

			// Handrail tubes use HandSlideRadius and the same face count as the posts.
			Int32 rad = Stairs.StairsSettings.Default.HandSlideRadius;
			if (Stairs.StairsSettings.Default.CreateHandrailLeft == true)
			{
				HandRail[0] = bCAD.createCone(Cray, Cray2, rad, rad, 1, 1, Stairs.StairsSettings.Default.StickSides);
				if (HandRail[0] >= 0)
				{
					bCAD.setObjectKind(HandRail[0], Stairs.StairsSettings.Default.BalustradeName);
					NOCL2 = AddNewItem(NOCL2, HandRail[0]);
				}
			}

			// The right side reuses the left end points, moved only in Z to the right post line.
			Cray[2] = StickPosition2[2];
			Cray2[2] = StickPosition2[2];

			// Строим правый поручень ограждения лестницы
			if (Stairs.StairsSettings.Default.CreateHandrailRight == true || Stairs.StairsSettings.Default.CreateBalustradeRight == true)
			{
				HandRail[0] = bCAD.createLine(Cray, Cray2);
				if (HandRail[0] >= 0)
				{
					NOCL2 = AddNewItem(NOCL2, HandRail[0]);
				}
			}

			if (Stairs.StairsSettings.Default.CreateHandrailRight == true)
			{
				HandRail[0] = bCAD.createCone(Cray, Cray2, rad, rad, 1, 1, Stairs.StairsSettings.Default.StickSides);
				if (HandRail[0] >= 0)
				{
					bCAD.setObjectKind(HandRail[0], Stairs.StairsSettings.Default.BalustradeName);
					NOCL2 = AddNewItem(NOCL2, HandRail[0]);
				}
			}

			// Строим трос между последними опорами
			Cray[0] = 0.0;
			// The cable runs from the first step bottom at x = 0 to the top corner (StairX,
			// StairY), centred in depth.
			Cray[1] = ((Stairs.StairsSettings.Default.StairY - countPlace * Stairs.StairsSettings.Default.FootPlaceYOffset) / 2) - Stairs.StairsSettings.Default.FootPlaceY;
			Cray[2] = Stairs.StairsSettings.Default.FootPlaceZ / 2.0;
			Cray2[0] = StairX;
			Cray2[1] = Stairs.StairsSettings.Default.StairY;
			Cray2[2] = Stairs.StairsSettings.Default.FootPlaceZ / 2.0;
			HandRail[0] = bCAD.createLine(Cray, Cray2);
			if (HandRail[0] >= 0)
			{
				NOCL2 = AddNewItem(NOCL2, HandRail[0]);
			}

			// Строим растяжки для троса
			Cray[0] = StairX - Stairs.StairsSettings.Default.FootPlaceX;
			Cray[1] = Stairs.StairsSettings.Default.StairY - Stairs.StairsSettings.Default.FootPlaceYOffset;
			Cray[2] = Stairs.StairsSettings.Default.FootPlaceZ / 2.0 - 50.0;
			if (HandRail[0] >= 0)
			{
				HandRail[0] = bCAD.createLine(Cray, Cray2);
			}
			// AddNewItem drops a -1 handle, so this add can run unguarded.
			NOCL2 = AddNewItem(NOCL2, HandRail[0]);
			Cray[0] = StairX - Stairs.StairsSettings.Default.FootPlaceX;
			Cray[1] = Stairs.StairsSettings.Default.StairY - Stairs.StairsSettings.Default.FootPlaceYOffset;
			Cray[2] = Stairs.StairsSettings.Default.FootPlaceZ / 2 + 50.0;
			HandRail[0] = bCAD.createLine(Cray, Cray2);
			if (HandRail[0] >= 0)
			{
				NOCL2 = AddNewItem(NOCL2, HandRail[0]);
			}

			// The group handle is the method's result, passed back through create.
			return bCAD.makeGroup(NOCL2);
		}

		// Вспомогательные функции

		private void AddTriplet(List<double> list, double[] triplet)
		{
			// Flattens one xyz point onto the end of a list, the layout the rail point lists use.
			list.Add(triplet[0]);
			list.Add(triplet[1]);
			list.Add(triplet[2]);
		}

		// Top centre of a post at the unturned point top, turned about the spiral axis by the
		// same angle as the step box whose corner was at corner.
		private void getPostTop(int[] foot, double[] axe, double[] corner, double[] top, double[] result)
		{
			// The posts are never built in their turned place, so the step's turn is recovered
			// from the step box. v is the box centre before turning, taken from corner and the box
			// size in XZ. w is the centre after turning, taken from the bounds, which stay centred
			// on a symmetric box.
			double[] bMin = new double[3], bMax = new double[3];
			bCAD.getObjectsBound(foot, bMin, bMax, true);
			double vx = corner[0] + Stairs.StairsSettings.Default.FootPlaceX / 2.0 - axe[0];
			double vz = corner[2] + Stairs.StairsSettings.Default.FootRad / 2.0 - axe[2];
			double wx = (bMax[0] + bMin[0]) / 2 - axe[0];
			double wz = (bMax[2] + bMin[2]) / 2 - axe[2];
			// A turn keeps length, so dividing the dot and cross products by |v|^2 gives cos and
			// sin directly. The step centre must not lie on the axis, or l is zero.
			double l = vx * vx + vz * vz;
			double cos = (vx * wx + vz * wz) / l, sin = (vx * wz - vz * wx) / l;
			double ux = top[0] - axe[0], uz = top[2] - axe[2];
			// Turns top about the vertical line through axe by that angle in XZ and keeps its
			// height.
			result[0] = axe[0] + ux * cos - uz * sin;
			result[1] = top[1];
			result[2] = axe[2] + ux * sin + uz * cos;
		}

		// Построение винтовой лестницы
		private Int32 Revolve()
		{
			// Points for the left and right rails, as flat xyz lists filled from the loop.
			List<double> centerAxe = new List<double>();
			List<double> extAxe = new List<double>();

			// Same step count rule as the straight stair.
			int countPlace = Stairs.StairsSettings.Default.StairY/Stairs.StairsSettings.Default.FootPlaceYOffset - 1;
			// Turn per step, so that an arc of one step advance, at radius Axis + FootRad, matches
			// the step width.
			double step = Math.Atan((double)(Stairs.StairsSettings.Default.FootPlaceX - Stairs.StairsSettings.Default.FootPlaceOffset) / (Stairs.StairsSettings.Default.Axis + Stairs.StairsSettings.Default.FootRad));
			double[] footPos, centralPos, stickPos, stickEnd, rightStickPos, rightStickEnd, resultPos, prevPos, extPos, prevExtPos, boundMin, boundMax, longBottomAxe;
			int[] FootPlace;
			int[] HandRail;
			int[] NOCL2;

			footPos = new double[3] { 0, 0, 0 };
			centralPos = new double[3] { 0, 0, 0 };
			stickPos = new double[3];
			stickEnd = new double[3];
			rightStickPos = new double[3];
			rightStickEnd = new double[3];
			resultPos = new double[3];
			prevPos = new double[3];
			extPos = new double[3];
			prevExtPos = new double[3];
			boundMin = new double[3];
			boundMax = new double[3];
			// The turning axis passes through this point, Axis units behind the front face, and
			// runs along Y.
			longBottomAxe = new double[] { 0, 0, -Stairs.StairsSettings.Default.Axis };

			FootPlace = new int[1];
			HandRail = new int[1];
			NOCL2 = new int[0];

			// Both names refer to the same array, so raising centralPos[1] also changes footPos.
			centralPos = footPos;
			centralPos[1] = ((Stairs.StairsSettings.Default.StairY - countPlace * Stairs.StairsSettings.Default.FootPlaceYOffset) / 2) - Stairs.StairsSettings.Default.FootPlaceY;

			// The current UCS transform; RotateY uses it to map the axis points before rotating.
			Tform ucs = bCAD.getTform();

			for (int i = 0; i <= countPlace; i++)
			{
				// Each step is made at the same XZ spot and only its height changes; the rotation
				// by step * i places it on the spiral.
				FootPlace[0] = bCAD.createBox(centralPos, Stairs.StairsSettings.Default.FootPlaceX, Stairs.StairsSettings.Default.FootPlaceY, Stairs.StairsSettings.Default.FootRad, 1, 1, 1);
				if (FootPlace[0] >= 0)
				{
					bCAD.setObjectKind(FootPlace[0], Stairs.StairsSettings.Default.FootName);
					NOCL2 = AddNewItem(NOCL2, FootPlace[0]);
					RotateY(longBottomAxe, ucs, FootPlace, step * i);
				}

				// Подъем с затяжкой левая
				stickPos[0] = centralPos[0] + Stairs.StairsSettings.Default.FootPlaceX / 2.0;
				stickPos[1] = centralPos[1] + Stairs.StairsSettings.Default.FootPlaceY;
				stickPos[2] = centralPos[2] + Stairs.StairsSettings.Default.StickOffset;
				stickEnd[0] = stickPos[0];
				stickEnd[1] = stickPos[1] + Stairs.StairsSettings.Default.StickY;
				stickEnd[2] = stickPos[2];

				if (Stairs.StairsSettings.Default.CreateBalustradeLeft == true)
				{
					HandRail[0] = bCAD.createCone(stickPos, stickEnd, Stairs.StairsSettings.Default.StickRadius, Stairs.StairsSettings.Default.StickRadius, 1, 1, Stairs.StairsSettings.Default.StickSides);
					if (HandRail[0] >= 0)
					{
						bCAD.setObjectKind(HandRail[0], Stairs.StairsSettings.Default.BalustradeStickName);
						NOCL2 = AddNewItem(NOCL2, HandRail[0]);

						RotateY(longBottomAxe, ucs, HandRail, step * i);
					}
				}

				// The bounds are read from HandRail, which holds the last left post. If left
				// posts are off, the point is worked out from the turned step box instead.
				if (Stairs.StairsSettings.Default.CreateBalustradeLeft == true)
				{
					bCAD.getObjectsBound(HandRail, boundMin, boundMax, true);
					resultPos[0] = (boundMax[0] + boundMin[0]) / 2;
					resultPos[1] = boundMax[1];
					resultPos[2] = (boundMax[2] + boundMin[2]) / 2;
				}
				else
					getPostTop(FootPlace, longBottomAxe, centralPos, stickEnd, resultPos);

				// Rail points start from the second step. At i == 1 the first top is pushed back
				// by half a segment and added, and at the last step the top is pushed forward by
				// half a segment, so the rail reaches past both end posts. Example: tops at y 100
				// and 300 make the start y 0. With one step the lists stay empty.
				if (i != 0)
				{
					if (i == countPlace)
					{
						resultPos[0] += (resultPos[0] - prevPos[0]) / 2;
						resultPos[1] += (resultPos[1] - prevPos[1]) / 2;
						resultPos[2] += (resultPos[2] - prevPos[2]) / 2;
					}

					if (i == 1)
					{
						prevPos[0] -= (resultPos[0] - prevPos[0]) / 2;
						prevPos[1] -= (resultPos[1] - prevPos[1]) / 2;
						prevPos[2] -= (resultPos[2] - prevPos[2]) / 2;

						AddTriplet(centerAxe, prevPos);
					}

					AddTriplet(centerAxe, resultPos);
				}

				// Keep the unextended top for the next pass, except at the last step, where it
				// keeps the extended one.
				prevPos[0] = resultPos[0];
				prevPos[1] = resultPos[1];
				prevPos[2] = resultPos[2];

				// Подъем с затяжкой правая
				rightStickPos[0] = stickPos[0];
				rightStickPos[1] = stickPos[1];
				// Puts the right post StickOffset in from the far edge of the FootRad-deep step.
				rightStickPos[2] = stickPos[2] + Stairs.StairsSettings.Default.FootRad - 2 * Stairs.StairsSettings.Default.StickOffset;
				rightStickEnd[0] = rightStickPos[0];
				rightStickEnd[1] = rightStickPos[1] + Stairs.StairsSettings.Default.StickY;
				rightStickEnd[2] = rightStickPos[2];

				if (Stairs.StairsSettings.Default.CreateBalustradeRight == true && HandRail[0] >= 0)
				{
					HandRail[0] = bCAD.createCone(rightStickPos, rightStickEnd, Stairs.StairsSettings.Default.StickRadius, Stairs.StairsSettings.Default.StickRadius, 1, 1, Stairs.StairsSettings.Default.StickSides);
					bCAD.setObjectKind(HandRail[0], Stairs.StairsSettings.Default.BalustradeStickName);
					NOCL2 = AddNewItem(NOCL2, HandRail[0]);
					RotateY(longBottomAxe, ucs, HandRail, step * i);
				}

				if (Stairs.StairsSettings.Default.CreateBalustradeRight == true)
				{
					bCAD.getObjectsBound(HandRail, boundMin, boundMax, true);
					extPos[0] = (boundMax[0] + boundMin[0]) / 2;
					extPos[1] = boundMax[1];
					extPos[2] = (boundMax[2] + boundMin[2]) / 2;
				}
				else
					getPostTop(FootPlace, longBottomAxe, centralPos, rightStickEnd, extPos);

				// The right list adds each point one pass later than the left one, yet ends with
				// the same sequence: extended start, middle tops, extended end.
				if (i != 0)
				{
					if (i == 1)
					{
						prevExtPos[0] -= (extPos[0] - prevExtPos[0]) / 2;
						prevExtPos[1] -= (extPos[1] - prevExtPos[1]) / 2;
						prevExtPos[2] -= (extPos[2] - prevExtPos[2]) / 2;
					}

					AddTriplet(extAxe, prevExtPos);

					if (i == countPlace)
					{
						extPos[0] += (extPos[0] - prevExtPos[0]) / 2;
						extPos[1] += (extPos[1] - prevExtPos[1]) / 2;
						extPos[2] += (extPos[2] - prevExtPos[2]) / 2;

						AddTriplet(extAxe, extPos);
					}
				}

				prevExtPos[0] = extPos[0];
				prevExtPos[1] = extPos[1];
				prevExtPos[2] = extPos[2];
				// Only the height moves; the turn for the next step comes from step * (i + 1).
				centralPos[1] = centralPos[1] + Stairs.StairsSettings.Default.FootPlaceYOffset;
			}

			if (Stairs.StairsSettings.Default.CreateHandrailLeft == true || Stairs.StairsSettings.Default.CreateBalustradeLeft == true)
			{
				// Draws the polyline through the gathered tops; the extruded tube is added after
				// both axis lines.
				HandRail[0] = CreateHangrailAxis(centerAxe);
				if (HandRail[0] >= 0)
				{
					NOCL2 = AddNewItem(NOCL2, HandRail[0]);
				}
			}

			if (Stairs.StairsSettings.Default.CreateHandrailRight == true || Stairs.StairsSettings.Default.CreateBalustradeRight == true)
			{
				HandRail[0] = CreateHangrailAxis(extAxe);
				if (HandRail[0] >= 0)
				{
					NOCL2 = AddNewItem(NOCL2, HandRail[0]);
				}
			}

			if (Stairs.StairsSettings.Default.CreateHandrailLeft == true)
			{
				HandRail[0] = CreateHangrail(centerAxe);
				if (HandRail[0] >= 0)
				{
					bCAD.setObjectKind(HandRail[0], Stairs.StairsSettings.Default.BalustradeName);
					NOCL2 = AddNewItem(NOCL2, HandRail[0]);
				}
			}

			if (Stairs.StairsSettings.Default.CreateHandrailRight == true)
			{
				HandRail[0] = CreateHangrail(extAxe);
				if (HandRail[0] >= 0)
				{
					bCAD.setObjectKind(HandRail[0], Stairs.StairsSettings.Default.BalustradeName);
					NOCL2 = AddNewItem(NOCL2, HandRail[0]);
				}
			}

			return bCAD.makeGroup(NOCL2);
		}

		private double Length(double[] vec)
		{
			// Euclidean length of an xyz vector.
			return Math.Sqrt(vec[0] * vec[0] + vec[1] * vec[1] + vec[2] * vec[2]);
		}

		private void Norm(double[] vec)
		{
			// A zero-length vector divides 0 by 0 and gives NaN components.
			var l = Length(vec);

			vec[0] /= l;
			vec[1] /= l;
			vec[2] /= l;
		}

		/// <summary>
		/// Unit direction from begin to end.
		/// </summary>
		private double[] getNormVector(double[] begin, double[] end)
		{
			double[] nv = new double[3]
			{
				end[0]-begin[0],
				end[1]-begin[1],
				end[2]-begin[2]
			};

			Norm(nv);
			return nv;
		}

		private double scalarMul(double[] a, double[] b)
		{
			return (a[0] * b[0]) + (a[1] * b[1]) + (a[2] * b[2]);
		}

		/// <summary>
		/// basePoints holds 12 values: the origin, then the points at the ends of the local X, Y
		/// and Z axes. The three axes come out unit length, but inv is the inverse of dir only when
		/// they are also at right angles, which GetHangrailAxes provides.
		/// </summary>
		private Tform getTform(double[] basePoints)
		{
			Tform result = new Tform();

			double[] basePoint = new double[] { basePoints[0], basePoints[1], basePoints[2] };
			double[] xAxe, yAxe, zAxe;

			xAxe = getNormVector(basePoint, new double[] { basePoints[3], basePoints[4], basePoints[5] });
			yAxe = getNormVector(basePoint, new double[] { basePoints[6], basePoints[7], basePoints[8] });
			zAxe = getNormVector(basePoint, new double[] { basePoints[9], basePoints[10], basePoints[11] });

			// inv stores the axes as columns and the negated origin projections as translation,
			// which maps a world point into the local frame.
			result.inv[0] = xAxe[0];
			result.inv[1] = yAxe[0];
			result.inv[2] = zAxe[0];
			result.inv[3] = 0.0;
			result.inv[4] = xAxe[1];
			result.inv[5] = yAxe[1];
			result.inv[6] = zAxe[1];
			result.inv[7] = 0.0;
			result.inv[8] = xAxe[2];
			result.inv[9] = yAxe[2];
			result.inv[10] = zAxe[2];
			result.inv[11] = 0.0;
			result.inv[12] = -scalarMul(basePoint, xAxe);
			result.inv[13] = -scalarMul(basePoint, yAxe);
			result.inv[14] = -scalarMul(basePoint, zAxe);
			result.inv[15] = 1.0;

			// dir stores the axes as rows followed by the origin, the matrix that maps local
			// coordinates into world space.
			result.dir[0] = xAxe[0];
			result.dir[1] = xAxe[1];
			result.dir[2] = xAxe[2];
			result.dir[3] = 0.0;
			result.dir[4] = yAxe[0];
			result.dir[5] = yAxe[1];
			result.dir[6] = yAxe[2];
			result.dir[7] = 0.0;
			result.dir[8] = zAxe[0];
			result.dir[9] = zAxe[1];
			result.dir[10] = zAxe[2];
			result.dir[11] = 0.0;
			result.dir[12] = basePoint[0];
			result.dir[13] = basePoint[1];
			result.dir[14] = basePoint[2];
			result.dir[15] = 1.0;

			return result;
		}
		/// <summary>
		/// Векторное умножение пространственных векторов
		/// </summary>
		/// <param name="a">первый вектор</param>
		/// <param name="b">второй вектор</param>
		/// <returns>результат векторного умножения</returns>
		private double[] VectMul(double[] a, double[] b)
		{
			double[] c = new double[3];
			// Right-handed cross product: (1,0,0) x (0,1,0) gives (0,0,1).
			c[0] = a[1] * b[2] - a[2] * b[1];
			c[1] = a[2] * b[0] - a[0] * b[2];
			c[2] = a[0] * b[1] - a[1] * b[0];

			return c;
		}

		private double[] GetHangrailAxes(double[] vert)
		{
			double[] xAxe, yAxe, zAxe, result;

			// Local X follows the first rail segment, from the first point to the second.
			xAxe = new double[3]
			{
				vert[3]-vert[0],
				vert[4]-vert[1],
				vert[5]-vert[2]
			};
			Norm(xAxe);

			// World up is used to build Z at right angles to the rail. The first segment must not
			// be vertical, or the cross product is zero and Norm gives NaN.
			yAxe = new double[] { 0, 1, 0 };
			zAxe = VectMul(xAxe, yAxe);
			Norm(zAxe);

			// Y is rebuilt from Z and X, so the three axes form a right-angled unit set.
			yAxe = VectMul(zAxe, xAxe);

			// Returns the origin and the three axis end points in the layout getTform reads.
			result = new double[]
			{
				vert[0],
				vert[1],
				vert[2],
				vert[0]+xAxe[0],
				vert[1]+xAxe[1],
				vert[2]+xAxe[2],
				vert[0]+yAxe[0],
				vert[1]+yAxe[1],
				vert[2]+yAxe[2],
				vert[0]+zAxe[0],
				vert[1]+zAxe[1],
				vert[2]+zAxe[2]
			};

			return result;
		}

		private double[] getHangrailSec()
		{
			// StickSides + 1 points spaced 2*pi/StickSides apart, so the last repeats the first
			// and closes the ring. With 8 sides: 9 points, 27 doubles, steps of pi/4.
			double step = Math.PI / Stairs.StairsSettings.Default.StickSides * 2;
			double phi = 0;
			double[] result = new double[(Stairs.StairsSettings.Default.StickSides + 1) * 3];

			for (int i = 0; i < result.Length; i += 3)
			{
				// The ring lies in the local Y-Z plane with X left at zero, at right angles to the
				// local X axis that GetHangrailAxes aligns with the rail.
				result[i + 1] = Stairs.StairsSettings.Default.HandSlideRadius * Math.Cos(phi);
				result[i + 2] = Stairs.StairsSettings.Default.HandSlideRadius * Math.Sin(phi);
				phi += step;
			}

			return result;
		}

		private void tformVector(double[] v, Tform tf, bool inverse)
		{
			double[] temp = new double[3];

			// Transforms each xyz triplet of a flat array in place through a scratch vector.
			for (int i = 0; i < v.Length; i += 3)
			{
				drarebex.geom.Vectmatr.vectCopy(temp, v, 0, i);
				tf.tformVector(temp, temp, inverse);
				drarebex.geom.Vectmatr.vectCopy(v, temp, i);
			}
		}

		private int CreateHangrail(List<double> ms)
		{
			// The same point list serves as the path and is also passed again as the last array
			// argument to createExtrude.
			double[] multiSec = ms.Count == 0 ? null : ms.ToArray();
			double[] sec = getHangrailSec();
			double[] axe = GetHangrailAxes(multiSec);
			double[] zAx = new double[3]
				{
					axe[3]-axe[0],
					axe[4]-axe[1],
					axe[5]-axe[2]
				};

			Tform tmp = getTform(axe);

			// The ring is moved from the local frame with the forward flag, so it sits at the
			// rail's first point, at right angles to the first segment.
			tformVector(sec, tmp, false);

			// zAx is the first segment's direction, not normalised.
			return bCAD.createExtrude(-1, sec, multiSec, zAx, multiSec, 3);
		}

		private int CreateHangrailAxis(List<double> ms)
		{
			double[] multiSec = ms.Count == 0 ? null : ms.ToArray();
			return bCAD.createPLine(multiSec);
		}

		/// <summary>
		///  Запись объекта в колекцию объектов
		/// </summary>
		/// <param name="Coll">Колекция объектов</param>
		/// <param name="Item">Новый объект</param>
		/// <returns>Колекция обекктов + новый объект</returns>
		private Int32[] AddNewItem(Int32[] Coll, Int32 Item)
		{
			// Only -1 is skipped; other values are appended as they are.
			if (Item == -1)
			{
				return Coll;
			}

			// A new array is made on every add, so the caller must keep the returned array.
			Int32[] Result = new Int32[Coll.Length + 1];

			for (Int32 i = 0; i < Coll.Length; i++)
			{
				Result[i] = Coll[i];
			}
			Result[Result.Length - 1] = Item;

			return Result;
		}

		private void RotateY(double[] baseUCS, Tform tfUCS, int[] obj, double ang)
		{
			double[] p1, p2;

			// Two points on a vertical line through the axis point, 10 units apart, define the
			// rotation axis.
			p1 = new double[3] { baseUCS[0], baseUCS[1], baseUCS[2] };
			p2 = new double[3] { baseUCS[0], baseUCS[1] + 10, baseUCS[2] };

			// Both points are mapped with the inverse flag of the current UCS before they are
			// passed to bCAD.rotate.
			tfUCS.tformVector(p1, p1, true);
			tfUCS.tformVector(p2, p2, true);

			bCAD.rotate(obj, false, p1, p2, ang);
		}
	}
}

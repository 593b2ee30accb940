using fo;
using CyteRel.bCAD4;

namespace SimpleBnd
{
    /// <summary>
    /// Класс DrawBinding содержит методы, которые отрисовывают крепежные детали на поверхности (и
    /// задают свойства отрисованным деталям).
    /// </summary>
    public class DrawBinding
    {
        private bCADEditor ctxt;
        private int color; // Цвет рисунка фурнитуры - устанавливается методом setColor.
        private int colorAxis; // Цвет рисунка осей фурнитуры.
        private string layer = "default";// По умолчанию - слой default
        private fo.StepCilinder sc;// Рабочий объект нашей формы Ступенчатый цилиндр.
        private fo.FasteningAngle fa;// Рабочий объект приспособления-угольника крепежного - нашей формы.
        public bool FasteningAngleA = false;// true - вызван метод createFasteningAngleA()
        /// <summary>
        /// The number of segments used to approximate each circle of a stepped cylinder. It is
        /// passed to every createBaseCilinder call.
        /// </summary>
        private int seg = 8;// Количество сегментов, на которое разбивается окружность ступенчатого цилиндра
        /// <summary>
        /// Конструктор
        /// </summary>
        public DrawBinding(bCADEditor ctxt)
        {
            this.ctxt = ctxt;
            // A single bracket object is created once per DrawBinding and shared by all
            // createFasteningAngle calls.
            fa = new fo.FasteningAngle(ctxt);
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        public DrawBinding(bCADEditor ctxt, int color)
            : this(ctxt)
        {
            this.color = color;
        }
        /// <summary>
        /// Задать layer для рисования фурнитуры
        /// </summary>
        /// <param name="layer">Имя слоя</param>
        public virtual void setLayer(string layer)
        {
            // The layer name is stored as a separate copy of the string passed in.
            this.layer = string.Copy(layer);
        }
        /// <summary>
        /// Метод для задания цвета рисования фурнитуры
        /// </summary>
        /// <param name="color">Цвет рисунка, заданный цветом слоя.</param>
        public virtual void setColor(int color)
        {
            this.color = color;
        }
        /// <summary>
        /// Метод задает цвет осей рисунка 3D-детали, состоящей из примитивов.
        /// </summary>
        public virtual void setAxisColor(int color)
        {
            colorAxis = color;
        }
        private fo.StepCilinder initStepCilinder(int stepNum)
        {
            // Each call builds a new cylinder and stores it in the sc field, replacing the one
            // from the previous call.
            fo.StepCilinder sc = new fo.StepCilinder(ctxt, stepNum);
            sc.ObjID = -1;
            // These colours are static fields of FurnitureObject, so they apply to every furniture
            // object created after this call, not only to this cylinder. The setColor and
            // setAxisColor settings take effect on the next create call.
            fo.FurnitureObject.clrAxis = colorAxis;
            fo.FurnitureObject.clr3D = color;

            return sc;
        }
        private void setCommonDataToStepCil(fo.StepCilinder sc, fo.CommonBinding cb)
        {
            sc.setName(cb.Name);
            sc.Code = cb.code;
            sc.comment = cb.comment;
            // If the currency is null, m_currency keeps whatever value it already had.
            if (cb.currency != null) sc.m_currency = cb.currency.Name;
            sc.m_price = cb.price;
        }
        private void setCommonDataToFAng(fo.FasteningAngle fa, fo.CommonBinding cb)
        {
            fa.setFasteningAngleName(cb.Name);
            fa.Code = cb.code;
            fa.comment = cb.comment;
            // The same fa object is reused for every bracket, so a null currency leaves the
            // currency name from the previous bracket in place.
            if (cb.currency != null) fa.m_currency = cb.currency.Name;
            fa.m_price = cb.price;
        }
        /// <summary>
        /// Метод создает кусок шкантика (CorkA)
        /// </summary>
        /// <param name="bp">3D-точка привязки детали.</param>
        /// <param name="cork">Набор данных Кусок шкантика.</param>
        /// <param name="dir">Направление, определяющее ориентацию 3D-детали в пространстве.</param>
        /// <param name="axes">Если true - формируются оси детали.</param>
        /// <returns>ID созданной детали.</returns>
        public virtual int createCorkA(double[] bp, CorkA cork, int dir, bool axes)
        {
            // Two steps whose lengths add up to bL. The first is a plain cylinder of diameter d.
            // The second, of length l1, narrows from d to 0 to form the tip.
            sc = initStepCilinder(2);
            sc.Offset = 0; // Засчет этой установки точки привязки детали становятся такими, как задумано в конфигураторе.
            sc.setStep(0, cork.bL - cork.l1, cork.d, cork.d);
            sc.setStep(1, cork.l1, cork.d, 0);
            sc.StepCilinderType = (int)StepCilinder.StepCilType.CorkA;
            setCommonDataToStepCil(sc, (fo.CommonBinding)cork);
            return sc.createBaseCilinder(bp, seg, axes, dir);
        }
        /// <summary>
        /// Метод создает цилиндрический шуруп
        /// </summary>
        /// <param name="bp">3D-точка привязки детали.</param>
        /// <param name="screw">Набор данных Шуруп.</param>
        /// <param name="dir">Направление, определяющее ориентацию 3D-детали в пространстве.</param>
        /// <param name="axes">Если true - формируются оси детали.</param>
        /// <returns>Если объект успешно создан, метод возвращает ID созданного объекта, иначе - 0.</returns>
        public virtual int createCylScrew(double[] bp, Screw screw, int dir, bool axes)
        {
            sc = initStepCilinder(2);
            // The anchor is moved along the axis by the shank length minus the head height. For
            // example, l = 30 and k = 4 give Offset = 26.
            sc.Offset = screw.l - screw.k;// В результате этой операции привязочная точка устанавливается там, где хочет конфигуратор.
            // The head is step 0 and keeps a constant diameter bD. The shank is step 1 with
            // diameter d.
            sc.setStep(0, screw.k, screw.bD, screw.bD);
            sc.setStep(1, screw.bL, screw.d, screw.d);

            sc.StepCilinderType = (int)StepCilinder.StepCilType.CylScrew_HeadA;
            setCommonDataToStepCil(sc, (fo.CommonBinding)screw);
            return sc.createBaseCilinder(bp, seg, axes, dir);
        }
        /// <summary>
        /// Метод создает потайной шуруп
        /// </summary>
        /// <param name="bp">3D-точка привязки детали.</param>
        /// <param name="screw">Набор данных Шуруп.</param>
        /// <param name="dir">Направление, определяющее ориентацию 3D-детали в пространстве.</param>
        /// <param name="axes">Если true - формируются оси детали.</param>
        /// <returns>Если объект успешно создан, метод возвращает ID созданного объекта, иначе - 0.</returns>
        public virtual int createCSScrew(double[] bp, Screw screw, int dir, bool axes)
        {
            sc = initStepCilinder(2);
            sc.Offset = screw.l;
            // The countersunk head narrows from bD to d along its height k, then the shank follows
            // at diameter d.
            sc.setStep(0, screw.k, screw.bD, screw.d);
            sc.setStep(1, screw.bL, screw.d, screw.d);
            sc.StepCilinderType = (int)StepCilinder.StepCilType.CSScrew_HeadC;
            setCommonDataToStepCil(sc, (fo.CommonBinding)screw);
            return sc.createBaseCilinder(bp, seg, axes, dir);
        }
        /// <summary>
        /// Метод создает шуруп-саморез
        /// </summary>
        /// <param name="bp">3D-точка привязки детали.</param>
        /// <param name="screw">Набор данных Шуруп.</param>
        /// <param name="dir">Направление, определяющее ориентацию 3D-детали в пространстве.</param>
        /// <param name="axes">Если true - формируются оси детали.</param>
        /// <returns>Если объект успешно создан, метод возвращает ID созданного объекта, иначе - 0.</returns>
        public virtual int createWoodScrew(double[] bp, Screw screw, int dir, bool axes)
        {
            sc = initStepCilinder(2);
            sc.StepCilinderType = (int)StepCilinder.StepCilType.WoodScrew_HeadC;
            sc.Offset = screw.l;
            sc.setStep(0, screw.k, screw.bD, screw.d);
            // Unlike the cylindrical-head screw, the last step ends at diameter 0, so the
            // self-tapping screw is drawn with a pointed end.
            sc.setStep(1, screw.bL, screw.d, 0);
            setCommonDataToStepCil(sc, (fo.CommonBinding)screw);
            return sc.createBaseCilinder(bp, seg, axes, dir);
        }
        /// <summary>
        /// Метод создает цилиндрическое отверстие
        /// </summary>
        /// <param name="bp">3D-точка привязки детали.</param>
        /// <param name="hole">Набор данных Сверление.</param>
        /// <param name="axes">Если true - формируются оси детали.</param>
        /// <returns>Если объект успешно создан, метод возвращает ID созданного объекта, иначе - 0.</returns>
        public virtual int createHole(double[] bp, Hole hole, int dir, bool axes)
        {
            sc = initStepCilinder(1);

            sc.StepCilinderType = (int)StepCilinder.StepCilType.CylHole;
            // A negative offset moves the anchor back by len, so the hole starts from the point
            // where the configurator places it.
            sc.Offset = -hole.len;
            // The only step goes from diameter d to diameter diam over length bL, so the two ends
            // can have different diameters.
            sc.setStep(0, hole.bL, hole.d, hole.diam);
            setCommonDataToStepCil(sc, (fo.CommonBinding)hole);
            return sc.createBaseCilinder(bp, seg, axes, dir);
        }
        /// <summary>
        /// Метод создает шкант
        /// </summary>
        /// <param name="bp">3D-точка привязки детали.</param>
        /// <param name="dowel">Набор данных Шкант.</param>
        /// <param name="axes">Если true - формируются оси детали.</param>
        /// <returns>Если объект успешно создан, метод возвращает ID созданного объекта, иначе - 0.</returns>
        public virtual int createDowel(double[] bp, Dowel dowel, int dir, bool axes)
        {
            sc = initStepCilinder(3);

            sc.StepCilinderType = (int)StepCilinder.StepCilType.Dowel;
            sc.Offset = -dowel.l;
            // The dowel has three steps: a chamfer, a body and a chamfer. Each chamfer has length
            // l1 and changes the diameter by 2*l1. For example, d = 8 and l1 = 1 give ends of
            // diameter 6 and a body of length bL - 2.
            sc.setStep(0, dowel.l1, dowel.d - 2 * dowel.l1, dowel.d);
            // The middle step takes what is left of bL after both chamfers, so the whole dowel is
            // exactly bL long. If 2*l1 > bL, this step gets a negative length.
            sc.setStep(1, dowel.bL - 2 * dowel.l1, dowel.d, dowel.d);
            sc.setStep(2, dowel.l1, dowel.d, dowel.d - 2 * dowel.l1);
            setCommonDataToStepCil(sc, (fo.CommonBinding)dowel);
            return sc.createBaseCilinder(bp, seg, axes, dir);
        }
        /// <summary>
        /// Метод создает крепеж полочный.
        /// </summary>
        /// <param name="bp">3D-точка привязки детали.</param>
        /// <param name="sha">Набор данных Крепеж полочный.</param>
        /// <returns>Если объект успешно создан, метод возвращает ID созданного объекта, иначе - 0.</returns>
        public virtual int createShelfHolderA(double[] bp, ShelfHolderA sha, int dir, bool axes)
        {
            sc = initStepCilinder(3);
            sc.Offset = -sha.l1;// В результате этой операции привязочная точка устанавливается там, где хочет конфигуратор.
            // The three step lengths l1, l2 and bL - l2 - l1 add up to bL. For example, bL = 16,
            // l1 = 5 and l2 = 2 give 5, 2 and 9. The collar of diameter bD sits between two pins
            // of diameter d.
            sc.setStep(0, sha.l1, sha.d, sha.d);
            sc.setStep(1, sha.l2, sha.bD, sha.bD);
            sc.setStep(2, sha.bL - sha.l2 - sha.l1, sha.d, sha.d);
            sc.StepCilinderType = (int)StepCilinder.StepCilType.ShelfHolder;
            setCommonDataToStepCil(sc, (fo.CommonBinding)sha);

            return sc.createBaseCilinder(bp, seg, axes, dir);
        }
        /// <summary>
        /// Метод создает приспособление-угольник крепежный формы A 
        /// </summary>
        /// <param name="bp">3D-точка привязки детали.</param>
        /// <param name="faa">Набор данных Приспособление-угольник крепежный формы A.</param>
        /// <param name="dir">Направление, определяющее ориентацию 3D-детали в пространстве.</param>
        /// <param name="tf">Матрица трансформации создаваемой 3D-детали.</param>
        /// <param name="axes">Если true - формируются оси детали.</param>
        /// <returns>Если объект успешно создан, метод возвращает ID созданного объекта, иначе - 0.</returns>
        public virtual int createFasteningAngleA(double[] bp, FasteningAngleA faa, int dir, Tform tf, bool axes)
        {
            fa.setColor(color);
            fo.FurnitureObject.clrAxis = colorAxis;
            // Заполнение общих полей Угольника в независимости от формы
            setCommonDataToFAng(fa, (CommonBinding)faa);
            int numberOfPrimitives;
            // The group has one slot for the bracket itself, plus two slots for plugs and two for
            // screws when each is enabled. For example, plugs and screws together give 5, and no
            // extras gives 1.
            int i = 1;
            if (faa.isCork) i = i + 2;
            if (faa.isScrew) i = i + 2;

            int[] idgroup = new int[i];
            numberOfPrimitives = i;
            int k, k1;
            i = 0;
            // These are copies, so shifting the attachment points never changes the caller's bp.
            // bp1 and bp2 are the screw points and bp3 and bp4 are the plug points.
            double[] bp1 = { bp[0], bp[1], bp[2] };
            double[] bp2 = { bp[0], bp[1], bp[2] };
            double[] bp3 = { bp[0], bp[1], bp[2] };
            double[] bp4 = { bp[0], bp[1], bp[2] };
            k = 0;
            k1 = 0;
            // For each orientation, both arms of the bracket are handled. The first-arm points are
            // shifted by c, and the screw point is also shifted by h along the arm's axis. The
            // second-arm points get the same shifts on swapped axes. k and k1 give the directions
            // in which the parts on each arm are drawn. If dir matches no case, all four points
            // stay at bp and k and k1 stay 0.
            switch (dir)
            {
                case (int)Argument.Right:
                    {
                        bp1[2] = bp1[2] - faa.c; bp1[0] = bp1[0] - faa.h;
                        bp3[2] = bp3[2] - faa.c;
                        k = (int)Argument.TopLeft;
                        bp2[0] = bp2[0] - faa.c; bp2[2] = bp2[2] - faa.h;
                        bp4[0] = bp4[0] - faa.c;
                        k1 = (int)Argument.TopRight;
                        break;
                    }
                case (int)Argument.Left:
                    {
                        bp1[2] = bp1[2] + faa.c; bp1[0] = bp1[0] - faa.h;
                        bp3[2] = bp3[2] + faa.c;
                        k = (int)Argument.TopLeft;
                        bp2[0] = bp2[0] - faa.c; bp2[2] = bp2[2] + faa.h;
                        bp4[0] = bp4[0] - faa.c;
                        k1 = (int)Argument.LowLeft;
                        break;
                    }
                case (int)Argument.TopRightA:
                    {
                        bp1[2] = bp1[2] - faa.c; bp1[0] = bp1[0] + faa.h;
                        bp3[2] = bp3[2] - faa.c;
                        k = (int)Argument.LowRight;
                        bp2[0] = bp2[0] + faa.c; bp2[2] = bp2[2] - faa.h;
                        bp4[0] = bp4[0] + faa.c;
                        k1 = (int)Argument.TopRight;
                        break;
                    }
                case (int)Argument.Front:
                    {
                        bp1[0] = bp1[0] - faa.c; bp1[1] = bp1[1] + faa.h;
                        bp3[0] = bp3[0] - faa.c;
                        k = (int)Argument.Up;
                        bp2[1] = bp2[1] + faa.c; bp2[0] = bp2[0] - faa.h;
                        bp4[1] = bp4[1] + faa.c;
                        k1 = (int)Argument.TopLeft;
                        break;
                    }
                case (int)Argument.Back:
                    {
                        bp1[0] = bp1[0] + faa.c; bp1[1] = bp1[1] + faa.h;
                        bp3[0] = bp3[0] + faa.c;
                        k = (int)Argument.Up;
                        bp2[1] = bp2[1] + faa.c; bp2[0] = bp2[0] + faa.h;
                        bp4[1] = bp4[1] + faa.c;
                        k1 = (int)Argument.LowRight;
                        break;
                    }
                case (int)Argument.ShelfHolderDown:
                    {
                        bp1[0] = bp1[0] - faa.c; bp1[1] = bp1[1] - faa.h;
                        bp3[0] = bp3[0] - faa.c;
                        k = (int)Argument.Down;
                        bp2[1] = bp2[1] - faa.c; bp2[0] = bp2[0] - faa.h;
                        bp4[1] = bp4[1] - faa.c;
                        k1 = (int)Argument.TopLeft;
                        break;
                    }
                case (int)Argument.ShelfHolderTopA:
                    {
                        bp1[0] = bp1[0] + faa.c; bp1[1] = bp1[1] - faa.h;
                        bp3[0] = bp3[0] + faa.c;
                        k = (int)Argument.Down;
                        bp2[1] = bp2[1] - faa.c; bp2[0] = bp2[0] + faa.h;
                        bp4[1] = bp4[1] - faa.c;
                        k1 = (int)Argument.LowRight;
                        break;
                    }
                case (int)Argument.ShelfHolderTopC:
                    {
                        bp1[2] = bp1[2] - faa.c; bp1[1] = bp1[1] + faa.h;
                        bp3[2] = bp3[2] - faa.c;
                        k = (int)Argument.Up;
                        bp2[1] = bp2[1] + faa.c; bp2[2] = bp2[2] - faa.h;
                        bp4[1] = bp4[1] + faa.c;
                        k1 = (int)Argument.TopRight;
                        break;
                    }

                case (int)Argument.ShelfHolderTopB:
                    {
                        bp1[2] = bp1[2] + faa.c; bp1[1] = bp1[1] + faa.h;
                        bp3[2] = bp3[2] + faa.c;
                        k = (int)Argument.Up;
                        bp2[1] = bp2[1] + faa.c; bp2[2] = bp2[2] + faa.h;
                        bp4[1] = bp4[1] + faa.c;
                        k1 = (int)Argument.LowLeft;
                        break;
                    }
                case (int)Argument.ShelfHolderTopD:
                    {
                        bp1[2] = bp1[2] - faa.c; bp1[1] = bp1[1] - faa.h;
                        bp3[2] = bp3[2] - faa.c;
                        k = (int)Argument.Down;
                        bp2[1] = bp2[1] - faa.c; bp2[2] = bp2[2] - faa.h;
                        bp4[1] = bp4[1] - faa.c;
                        k1 = (int)Argument.TopRight;
                        break;
                    }
                case (int)Argument.ShelfHolderDownA:
                    {
                        bp1[2] = bp1[2] + faa.c; bp1[1] = bp1[1] - faa.h;
                        bp3[2] = bp3[2] + faa.c;
                        k = (int)Argument.Down;
                        bp2[1] = bp2[1] - faa.c; bp2[2] = bp2[2] + faa.h;
                        bp4[1] = bp4[1] - faa.c;
                        k1 = (int)Argument.LowLeft;
                        break;
                    }
                case (int)Argument.ShelfHolderDownB:
                    {
                        bp1[2] = bp1[2] + faa.c; bp1[0] = bp1[0] + faa.h;
                        bp3[2] = bp3[2] + faa.c; k = (int)Argument.LowRight;
                        bp2[0] = bp2[0] + faa.c; bp2[2] = bp2[2] + faa.h;
                        bp4[0] = bp4[0] + faa.c;
                        k1 = (int)Argument.LowLeft;
                        break;
                    }
            }
            // Plugs go into the first slots, then screws. The bracket is always written at the
            // index that follows them.
            if (faa.isCork)
            {
                idgroup[i++] = createCorkA(bp3, faa.cork, k, axes);
                idgroup[i++] = createCorkA(bp4, faa.cork, k1, axes);
            }
            // Only these three screw types produce parts. screw.screwType picks the screw shape,
            // while the plugs and the bracket share the same points and directions.
            if (faa.isScrew)
                switch (faa.screw.screwType)
                {
                    case (int)ConfigurationEnums.ScrewTypeEnum.cylRoundHead:
                        idgroup[i++] = createCylScrew(bp1, faa.screw, k, axes);
                        idgroup[i++] = createCylScrew(bp2, faa.screw, k1, axes);
                        break;
                    case (int)ConfigurationEnums.ScrewTypeEnum.cylSunkhead:
                        idgroup[i++] = createCSScrew(bp1, faa.screw, k, axes);
                        idgroup[i++] = createCSScrew(bp2, faa.screw, k1, axes);
                        break;
                    case (int)ConfigurationEnums.ScrewTypeEnum.cylTruss:
                        idgroup[i++] = createWoodScrew(bp1, faa.screw, k, axes);
                        idgroup[i++] = createWoodScrew(bp2, faa.screw, k1, axes);
                        break;
                }
            // The bracket is created last, at the original bp, after its fasteners.
            idgroup[i] = fa.createFasteningAngleA(bp, faa.a, faa.b, faa.c, faa.d, faa.h, dir, tf, axes);
            // Set only after the bracket has been created, so it marks that form A was drawn
            // through this object.
            this.FasteningAngleA = true;

            // With no plugs or screws, the bracket ID is returned directly and no group is made.
            // Otherwise all parts are combined into one group and the group's ID is returned.
            if (numberOfPrimitives == 1) return idgroup[0];
            else
                return bCAD.makeGroup(0, idgroup);
        }
        /// <summary>
        /// Метод создает приспособление-угольник крепежный формы B.
        /// </summary>
        /// <param name="bp">3D-точка привязки детали.</param>
        /// <param name="fab">Набор данных Приспособление-угольник крепежный формы B.</param>
        /// <param name="dir">Направление, определяющее ориентацию 3D-детали в пространстве.</param>
        /// <param name="axes">Если true - формируются оси детали.</param>
        /// <returns>Если объект успешно создан, метод возвращает ID созданного объекта, иначе - 0.</returns>
        public virtual int createFasteningAngleB(double[] bp, FasteningAngleB fab, int dir, Tform tf, bool axes)
        {
            // Form B draws no separate plugs or screws here. Only the bracket itself is created,
            // using the shared fa object.
            fa.setColor(color);
            fo.FurnitureObject.clrAxis = colorAxis;
            setCommonDataToFAng(fa, (CommonBinding)fab);
            // Unlike form A, form B is passed two heights, h1 and h.
            return fa.createFasteningAngleB(bp, fab.a, fab.b, fab.c, fab.d, fab.h1, fab.h, dir, tf, axes);
        }
    }
}

/*
 * Computes the cost of furniture parts (simple, figured and bent boards, profiles and
 * non-construction bindings). It turns each part's geometry into quantities such as running
 * length, square, volume, pieces, mass and perimeter, then multiplies them by material, operation
 * and accessory prices. A public getPrice overload creates a fresh Measure, which the private
 * calc* steps fill lazily and share. Each quantity is then read by index: 0 for the core material,
 * 1 for the back, any other value for the face. Board pricing handles the core, back and face
 * materials, holes and form milling first. It then clears the Measure and prices each edge by
 * overwriting the Measure through setEdgeParam before calling getPrice for that edge's material.
 * Each charge is added to countSum and priceSum on the item it belongs to, and most charges also
 * go into this instance's _price.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace fo
{
    public class Price
    {
        /// <summary>
        /// Scratch quantities for the part being priced. It stays null until a public getPrice
        /// overload creates it, and every private method dereferences it, so they must only run
        /// inside such a call.
        /// </summary>
        private Price.Measure m_objM = null;
        /// <summary>
        /// Running project total. Nothing here resets it, so it keeps growing across every board
        /// and profile priced on the same instance; binding prices from getPrice(CommonBinding) are
        /// not added to it.
        /// </summary>
        public double _price;

        /// <summary>
        /// Holds one part's quantities in three parallel sets: plain fields for the core material,
        /// B for the back, F for the face. Fields ending in _R hold the "decorated" variants, which
        /// the operation and accessory paths read for volume, gramme and kilogram.
        /// </summary>
        private class Measure
        {
            //габаритные размеры
            public double m_a;
            public double m_b;
            public double m_aF;
            public double m_bF;
            public double m_aB;
            public double m_bB;

            //толщина материала
            public double m_thickness;
            public double m_thicknessB;
            public double m_thicknessF;

            //погонаж
            public double m_lenght;
            public double m_lenghtF;
            public double m_lenghtB;

            //"горизонт" - ширина материала
            public double m_width;
            public double m_widthF;
            public double m_widthB;

            //площадь в м.кв.
            public double m_square;
            public double m_squareF;
            public double m_squareB;

            //объем
            public double m_volume;
            public double m_volumeB;
            public double m_volumeF;

            //штуки
            public double m_piece;

            //граммы
            public double m_gramme;
            public double m_grammeB;
            public double m_grammeF;

            //килограммы
            public double m_kilogram;
            public double m_kilogramB;
            public double m_kilogramF;

            //декорированная площадь в м.кв.
            public double m_square_R;
            public double m_squareF_R;
            public double m_squareB_R;

            //декорированный объем
            public double m_volume_R;
            public double m_volumeB_R;
            public double m_volumeF_R;

            //декорированные граммы
            public double m_gramme_R;
            public double m_grammeB_R;
            public double m_grammeF_R;

            //декорированные килограммы
            public double m_kilogram_R;
            public double m_kilogramB_R;
            public double m_kilogramF_R;

            /// <summary>
            /// A new Measure starts from the same state as clear(), so zero means "not yet
            /// computed" for the lazy calc* steps.
            /// </summary>
            public Measure()
            {
                clear();
            }

            /// <summary>
            /// Zeroes the listed quantities so the calc* guards, which test for zero, compute them
            /// again for the next object. The edge pass needs this after the board's own materials
            /// are priced.
            /// </summary>
            internal void clear()
            {
                m_a = 0;
                m_b = 0;
                m_thickness = 0;
                m_thicknessB = 0;
                m_thicknessF = 0;
                m_lenght = 0;
                m_lenghtF = 0;
                m_lenghtB = 0;
                m_width = 0;
                m_widthF = 0;
                m_widthB = 0;
                m_square = 0;
                m_squareF = 0;
                m_squareB = 0;
                m_volume = 0;
                m_volumeB = 0;
                m_volumeF = 0;
                // The piece count defaults to one, so piece-measured charges apply normValue once
                // per item.
                m_piece = 1;
                m_gramme = 0;
                m_grammeB = 0;
                m_grammeF = 0;
                m_kilogram = 0;
                m_kilogramB = 0;
                m_kilogramF = 0;
                m_square_R = 0;
                m_volume_R = 0;
                m_volumeB_R = 0;
                m_volumeF_R = 0;
                m_gramme_R = 0;
                m_grammeB_R = 0;
                m_grammeF_R = 0;
                m_kilogram_R = 0;
                m_kilogramB_R = 0;
                m_kilogramF_R = 0;
            }
        }

        public Price()
        {
            m_objM = null;
        }

        //расчет толщины
        private double getThickness(Material material)
        {
            // Thickness comes from the material's property record (_t) when there is one;
            // otherwise the material's own m_thickness is used, and a missing material counts as
            // zero.
            if (material == null) return 0;

            if (material.m_matProp == null) return material.m_thickness;

            return material.m_matProp._t;
        }

        private void calcThickness(BoardObject board)
        {
            // A non-zero core thickness means this pass already ran, so all three layers are kept.
            // A board whose core thickness resolves to zero is re-read on every call.
            if (m_objM.m_thickness != 0 || board == null) return;

            //толщины
            m_objM.m_thickness = getThickness(board.materialCore);
            // Back and face thicknesses feed the back and face volumes in calcVolume.
            m_objM.m_thicknessB = getThickness(board.materialBack);
            m_objM.m_thicknessF = getThickness(board.materialFace);
        }

        /// <summary>
        /// Fills the overall sizes through the subtype overload, then derives the face and back
        /// sizes. If the board is none of the three subtypes, m_a stays as it was.
        /// </summary>
        private void calcGabarite(BoardObject board)
        {
            if (board == null) return;

            // Dispatch on the runtime type; each overload only writes m_a and m_b while m_a is
            // still zero.
            if (board is SmpBoard) calcGabarite((SmpBoard)board);
            else if (board is FigBoard) calcGabarite((FigBoard)board);
            else if (board is BentBoard) calcGabarite((BentBoard)board);

            //если одинаковый размер алгоритмов, нет смысла делать лишние вычисления
            if (m_objM.m_a != 0)
            {
                // With core sizes known, the face and back reuse them, so back and face length,
                // width and perimeter match the core.
                m_objM.m_aF = m_objM.m_a;
                m_objM.m_bF = m_objM.m_b;
                m_objM.m_aB = m_objM.m_a;
                m_objM.m_bB = m_objM.m_b;
            }
            else
            {
                // When no core size could be found, face and back sizes come from the board's data
                // record instead.
                FurnitureObjectData data = board.getData();
                m_objM.m_aF = data.a_face;
                m_objM.m_bF = data.b_face;
                m_objM.m_aB = data.a_back;
                m_objM.m_bB = data.b_back;
            }
        }

        private void calcGabarite(SmpBoard board)
        {
            // SmpBoard reports its sizes as aSize and bSize.
            if (m_objM.m_a != 0 || board == null) return;

            m_objM.m_a = board.aSize;
            m_objM.m_b = board.bSize;
        }

        private void calcGabarite(FigBoard board)
        {
            // FigBoard sizes come from SizeA and SizeB.
            if (m_objM.m_a != 0 || board == null) return;

            m_objM.m_a = board.SizeA;
            m_objM.m_b = board.SizeB;
        }

        private void calcGabarite(BentBoard board)
        {
            if (m_objM.m_a != 0 || board == null) return;

            // BentBoard uses RealSizeA and RealSizeB here, while its edge pricing below uses SizeA
            // and SizeB.
            m_objM.m_a = board.RealSizeA;
            m_objM.m_b = board.RealSizeB;
        }

        //получение погонажа по материалу
        private double getLenght(Material material, double angle, double a, double b)
        {
            //если материал пустой
            if (material == null) return 0;

            // With texture off on the material or no texture angle (NaN), the running length is
            // the shorter side. For example, 800 by 300 gives 300.
            if ((material.m_matProp != null && !material.m_matProp.texture_enabled) || double.IsNaN(angle))
            {
                angle = BoardObject.TEXTURENONE;
                return Math.Min(b, a);
            }

            double result;
            // Angle 0 within FurnitureObject.tolerance runs along a, the cross direction along b,
            // and any other angle falls back to b. For 800 by 300 at angle 0 the result is 800.
            if (System.Math.Abs(angle - 0.0) < FurnitureObject.tolerance) result = a;
            else if (System.Math.Abs(angle - BoardObject.TEXTURECROSS) < FurnitureObject.tolerance) result = b;
            else result = b; // BoardObject.TEXTUREANY
            return result;
        }

        /// <summary>
        /// Computes running length for the core, back and face, each taken along the texture
        /// direction of its own material, and caches it on m_lenght.
        /// </summary>
        private void calcLenght(BoardObject board)
        {
            if (m_objM.m_lenght != 0 || board == null) return;

            //габарит
            calcGabarite(board);

            //погонаж
            m_objM.m_lenght = getLenght(board.materialCore, board.textureAngle, m_objM.m_a, m_objM.m_b) / 1000.0;
            // The raw sizes are divided by 1000, so 800 becomes 0.8. Back and face use their own
            // sizes from calcGabarite.
            m_objM.m_lenghtB = getLenght(board.materialBack, board.textureAngle, m_objM.m_aB, m_objM.m_bB) / 1000.0;
            m_objM.m_lenghtF = getLenght(board.materialFace, board.textureAngle, m_objM.m_aF, m_objM.m_bF) / 1000.0;
        }

        //получение "горизонта" - ширины материала
        private double getWidth(Material material, double angle, double a, double b)
        {
            //если материал пустой
            if (material == null) return 0;

            // Mirrors getLenght. Without texture the width is the longer side, so 800 by 300 gives
            // 800; this is the size that getPrice compares with the material width.
            if ((material.m_matProp != null && !material.m_matProp.texture_enabled) || double.IsNaN(angle))
            {
                angle = BoardObject.TEXTURENONE;
                return Math.Max(b, a);
            }

            double result;
            // Angle 0 gives b and every other angle gives a. For 800 by 300 at angle 0 the width
            // is 300, the complement of the 800 length.
            if (System.Math.Abs(angle - 0.0) < FurnitureObject.tolerance) result = b;
            else if (System.Math.Abs(angle - BoardObject.TEXTURECROSS) < FurnitureObject.tolerance) result = a;
            else result = a; // BoardObject.TEXTUREANY
            return result;
        }

        /// <summary>
        /// Computes the cross-texture width for the three layers, divided by 1000 like the length,
        /// and caches it on m_width.
        /// </summary>
        private void calcWidth(BoardObject board)
        {
            if (m_objM.m_width != 0 || board == null) return;

            //габарит
            calcGabarite(board);

            //горизонт
            m_objM.m_width = getWidth(board.materialCore, board.textureAngle, m_objM.m_a, m_objM.m_b) / 1000.0;
            // Back and face widths use their own materials' texture flags but share the board's
            // textureAngle.
            m_objM.m_widthB = getWidth(board.materialBack, board.textureAngle, m_objM.m_aB, m_objM.m_bB) / 1000.0;
            m_objM.m_widthF = getWidth(board.materialFace, board.textureAngle, m_objM.m_aF, m_objM.m_bF) / 1000.0;
        }

        //расчет массы
        private void calcMass(BoardObject board)
        {
            // Mass is volume times the material's density, so calcVolume must run first. The guard
            // on m_kilogram means a core without a property record, which stays at zero, is
            // recomputed on each call.
            if (m_objM.m_kilogram != 0 || board == null) return;

            //объемы
            calcVolume(board);

            // Each layer gets a mass only if its material and property record exist; otherwise its
            // gramme and kilogram fields keep their current values. For example, a volume of 0.036
            // with density 700 gives 25.2 kg and 25200 g.
            if (board.materialCore != null && board.materialCore.m_matProp != null)
            {
                m_objM.m_kilogram = m_objM.m_volume * board.materialCore.m_matProp.density;
                m_objM.m_gramme = m_objM.m_kilogram * 1000;

                m_objM.m_kilogram_R = m_objM.m_volume * board.materialCore.m_matProp.density;
                m_objM.m_gramme_R = m_objM.m_kilogram_R * 1000;
            }

            if (board.materialBack != null && board.materialBack.m_matProp != null)
            {
                m_objM.m_kilogramB = m_objM.m_volumeB * board.materialBack.m_matProp.density;
                m_objM.m_grammeB = m_objM.m_kilogramB * 1000;

                m_objM.m_kilogramB_R = m_objM.m_volumeB_R * board.materialBack.m_matProp.density;
                m_objM.m_grammeB_R = m_objM.m_kilogramB_R * 1000;
            }

            if (board.materialFace != null && board.materialFace.m_matProp != null)
            {
                m_objM.m_kilogramF = m_objM.m_volumeF * board.materialFace.m_matProp.density;
                m_objM.m_grammeF = m_objM.m_kilogramF * 1000;

                m_objM.m_kilogramF_R = m_objM.m_volumeF_R * board.materialFace.m_matProp.density;
                m_objM.m_grammeF_R = m_objM.m_kilogramF_R * 1000;
            }
        }

        //поправка для площади углов панелей
        private double getDeltaSquare(Corner cn)
        {
            double result = 0;

            // ObjState 2 cuts a right triangle of H by V, so 20 by 30 gives 300. ObjState 1
            // removes the corner outside a quarter circle, so radius 10 gives 100 × (1 − π/4),
            // about 21.46. Any other state gives 0.
            if (cn.ObjState == 2) result = cn.ChamferH * cn.ChamferV / 2; //скос
            else if (cn.ObjState == 1) result = cn.Radius * cn.Radius * (1 - Math.PI / 4); //скругление

            return result;
        }

        /// <summary>
        /// Squares come straight from the board's data record for the core, face and back material.
        /// The decorated squares start equal to them, and volumes are built from the decorated
        /// copies.
        /// </summary>
        private void calcSquare(BoardObject board)
        {
            if (m_objM.m_square != 0 || board == null) return;

            FurnitureObjectData data = board.getData();
            // The guard tests only m_square, so a core square of zero causes all three layers to
            // be reread on the next call.
            m_objM.m_square = data.materialSquare;
            m_objM.m_squareF = data.faceMaterialSquare;
            m_objM.m_squareB = data.backMaterialSquare;

            m_objM.m_square_R = m_objM.m_square;
            m_objM.m_squareF_R = m_objM.m_squareF;
            m_objM.m_squareB_R = m_objM.m_squareB;
        }

        private void calcVolume(BoardObject board)
        {
            if (m_objM.m_volume != 0 || board == null) return;

            //площади
            calcSquare(board);

            //толщины
            calcThickness(board);

            // Volume is square times thickness divided by 1000. For example, square 2 and
            // thickness 18 gives 0.036.
            m_objM.m_volume = m_objM.m_square * m_objM.m_thickness / 1000;
            m_objM.m_volume_R = m_objM.m_square_R * m_objM.m_thickness / 1000;

            m_objM.m_volumeB = m_objM.m_squareB * m_objM.m_thicknessB / 1000;
            m_objM.m_volumeB_R = m_objM.m_squareB_R * m_objM.m_thicknessB / 1000;

            m_objM.m_volumeF = m_objM.m_squareF * m_objM.m_thicknessF / 1000;
            m_objM.m_volumeF_R = m_objM.m_squareF_R * m_objM.m_thicknessF / 1000;
        }

        private double getSquare(int index)
        {
            // Indexed read shared by the pricing paths: 0 selects core, 1 back, and any other
            // value face. The same mapping holds for the getters below.
            if (index == 0) return m_objM.m_square;
            else if (index == 1) return m_objM.m_squareB;
            else return m_objM.m_squareF;
        }

        private double getLenght(int index)
        {
            if (index == 0) return m_objM.m_lenght;
            else if (index == 1) return m_objM.m_lenghtB;
            else return m_objM.m_lenghtF;
        }

        private double getWidth(int index)
        {
            if (index == 0) return m_objM.m_width;
            else if (index == 1) return m_objM.m_widthB;
            else return m_objM.m_widthF;
        }

        private double getVolume(int index)
        {
            if (index == 0) return m_objM.m_volume;
            else if (index == 1) return m_objM.m_volumeB;
            else return m_objM.m_volumeF;
        }

        private double getVolume_R(int index)
        {
            if (index == 0) return m_objM.m_volume_R;
            else if (index == 1) return m_objM.m_volumeB_R;
            else return m_objM.m_volumeF_R;
        }

        private double getGramme(int index)
        {
            if (index == 0) return m_objM.m_gramme;
            else if (index == 1) return m_objM.m_grammeB;
            else return m_objM.m_grammeF;
        }

        private double getGramme_R(int index)
        {
            if (index == 0) return m_objM.m_gramme_R;
            else if (index == 1) return m_objM.m_grammeB_R;
            else return m_objM.m_grammeF_R;
        }

        private double getKilo(int index)
        {
            if (index == 0) return m_objM.m_kilogram;
            else if (index == 1) return m_objM.m_kilogramB;
            else return m_objM.m_kilogramF;
        }

        private double getKilo_R(int index)
        {
            if (index == 0) return m_objM.m_kilogram_R;
            else if (index == 1) return m_objM.m_kilogramB_R;
            else return m_objM.m_kilogramF_R;
        }

        private double getPerimeter(int index)
        {
            double result = 0;

            // Perimeter is 2 × (a + b) / 1000 for the chosen layer, so 800 by 300 gives 2.2.
            if (index == 0) result = m_objM.m_a + m_objM.m_b;
            else if (index == 1) result = m_objM.m_aB + m_objM.m_bB;
            else result = m_objM.m_aF + m_objM.m_bF;

            return result * 2 / 1000;
        }

        //операции, связанные для материалом
        private void getOpeartionPrice(List<material.AccOperationProp> opVec, BoardObject board, int index, int itemCount)
        {
            // Charges each operation attached to a material. koeff starts at normValue and is
            // scaled by the board quantity that matches the operation's measure code. Codes not
            // listed leave koeff at normValue.
            if (opVec == null) return;

            int count = opVec.Count;
            for (var i = 0; i < count; i++)
            {
                material.AccOperationProp accOp = opVec[i];
                // Entries without an operation are skipped, so partial lists do not throw.
                if (accOp == null || accOp.operation == null) continue;

                double koeff = accOp.normValue;
                // As the cases show: 8 uses running length, 9 square, 10 decorated volume, 11
                // pieces, 12 decorated grams, 13 decorated kilograms, and 45 perimeter. Each case
                // runs its calc* step first so the value is filled before it is read.
                switch (accOp.operation.measure)
                {
                    case 8:
                        calcLenght(board);
                        koeff *= getLenght(index);
                        break;
                    case 9:
                        calcSquare(board);
                        koeff *= getSquare(index);
                        break;
                    case 10:
                        calcVolume(board);
                        koeff *= getVolume_R(index);
                        break;
                    case 11:
                        koeff *= m_objM.m_piece;
                        break;
                    case 12:
                        calcMass(board);
                        koeff *= getGramme_R(index);
                        break;
                    case 13:
                        calcMass(board);
                        koeff *= getKilo_R(index);
                        break;
                    case 45:
                        calcGabarite(board);
                        koeff *= getPerimeter(index);
                        break;
                }

                //итоги по операциям
                accOp.operation.countSum += (koeff * itemCount);
                // Example: normValue 2, length 0.8, price 10 and itemCount 3 give koeff 1.6,
                // countSum +4.8, priceSum +48, and the same 48 added to _price.
                accOp.operation.priceSum += koeff * accOp.operation.price * itemCount;
                //итоги по проекту
                _price += koeff * accOp.operation.price * itemCount;
            }
        }

        //операции, связанные для неконстр. деталями
        private void getOpeartionPrice(CommonBinding bnd)
        {
            // Bindings have no geometry and no itemCount. Only piece-measured operations (code 11)
            // scale by usedCount; every other operation is charged at its bare normValue.
            if (bnd == null) return;

            int count = bnd.OperationCount;
            for (var i = 0; i < count; i++)
            {
                material.AccOperationProp accOp = bnd.getOperation(i);
                double koeff = accOp.normValue;

                material.OperationProp op = accOp.operation;
                if (op == null) continue;

                // Example: normValue 2 and usedCount 5 give koeff 10.
                if (op.measure == 11) //штуки
                {
                    //расход на изделие
                    koeff *= bnd.usedCount;
                }

                //итоги по операциям
                op.countSum += koeff;
                // Only the operation's own totals change here; _price is left alone.
                op.priceSum += koeff * op.price;
            }
        }

        //операции конкретного материала
        private void getOpeartionPrice(int possibleMeasure, material.MaterialProp matProp, double count)
        {
            //если у материала нет операций
            if (matProp.operation == null || matProp.operation.Count == 0) return;

            // Charges only the operations of matProp whose measure equals possibleMeasure. Each
            // one adds count × normValue to countSum and that amount times its price to priceSum
            // and _price; count already includes any itemCount the caller applied.
            for (var k = 0; k < matProp.operation.Count; k++)
            {
                var operProp = matProp.operation[k];

                //если определенной операции не существует у материала
                if (operProp == null || operProp.operation == null || operProp.operation.measure != possibleMeasure) continue;

                // Example: count 4, normValue 0.5 and price 12 give countSum +2 and priceSum +24.
                operProp.operation.countSum += count * operProp.normValue;
                operProp.operation.priceSum += count * operProp.normValue * operProp.operation.price;

                _price += count * operProp.normValue * operProp.operation.price;
            }
        }

        //расчет фурнитуры материала
        private void getAccMaterialProp(List<material.AccMaterialProp> accMatVec, BoardObject board, int index, int itemCount)
        {
            // Charges each accessory material linked to a board material. The accessory's measure
            // code chooses which board quantity scales normValue and which measure code its own
            // operations are charged under. The accessory's own totals are then charged at koeff ×
            // itemCount.
            if (accMatVec == null) return;

            int count = accMatVec.Count;
            for (var i = 0; i < count; i++)
            {
                material.AccMaterialProp accMatObj = accMatVec[i];
                // koeff begins as the accessory's norm per item, so codes that do not scale it
                // charge normValue per item.
                double koeff = accMatObj.normValue;

                switch (accMatObj.material.measure)
                {
                    // Codes 1 to 6 map to operation codes 8 to 13 one for one. The operations
                    // receive the bare normValue without itemCount or board scaling.
                    case 1:
                        getOpeartionPrice(8, accMatObj.material, koeff);
                        break;
                    case 2:
                        getOpeartionPrice(9, accMatObj.material, koeff);
                        break;
                    case 3:
                        getOpeartionPrice(10, accMatObj.material, koeff);
                        break;
                    case 4:
                        getOpeartionPrice(11, accMatObj.material, koeff);
                        break;
                    case 5:
                        getOpeartionPrice(12, accMatObj.material, koeff);
                        break;
                    case 6:
                        getOpeartionPrice(13, accMatObj.material, koeff);
                        break;
                    case 39:
                        // Code 39 (litres) is charged through the common totals below.
                        break;

                    // Codes 14 to 18 scale by length, square, decorated volume, pieces and
                    // decorated kilograms, in that order, and charge the accessory's code 8
                    // operations with koeff × itemCount.
                    case 14:
                        calcLenght(board);
                        koeff *= getLenght(index);
                        getOpeartionPrice(8, accMatObj.material, koeff * itemCount);
                        break;
                    case 15:
                        calcSquare(board);
                        koeff *= getSquare(index);
                        getOpeartionPrice(8, accMatObj.material, koeff * itemCount);

                        break;
                    case 16:
                        calcVolume(board);
                        koeff *= getVolume_R(index);
                        getOpeartionPrice(8, accMatObj.material, koeff * itemCount);

                        break;
                    case 17:
                        koeff *= m_objM.m_piece;
                        getOpeartionPrice(8, accMatObj.material, koeff * itemCount);
                        break;
                    case 18:
                        calcMass(board);
                        koeff *= getKilo_R(index);
                        getOpeartionPrice(8, accMatObj.material, koeff * itemCount);
                        break;

                    // Codes 19 to 23 repeat the same five scalings for code 9 operations. Example
                    // for code 20: normValue 0.5 and square 2 give koeff 1, so with itemCount 4
                    // the code 9 operations get count 4.
                    case 19:
                        calcLenght(board);
                        koeff *= getLenght(index);
                        getOpeartionPrice(9, accMatObj.material, koeff * itemCount);
                        break;
                    case 20:
                        calcSquare(board);
                        koeff *= getSquare(index);
                        getOpeartionPrice(9, accMatObj.material, koeff * itemCount);

                        break;
                    case 21:
                        calcVolume(board);
                        koeff *= getVolume_R(index);
                        getOpeartionPrice(9, accMatObj.material, koeff * itemCount);

                        break;
                    case 22:
                        koeff *= m_objM.m_piece;
                        getOpeartionPrice(9, accMatObj.material, koeff * itemCount);
                        break;
                    case 23:
                        calcMass(board);
                        koeff *= getKilo_R(index);
                        getOpeartionPrice(9, accMatObj.material, koeff * itemCount);
                        break;

                    // Codes 24 to 28 repeat the five scalings for code 10 operations.
                    case 24:
                        calcLenght(board);
                        koeff *= getLenght(index);
                        getOpeartionPrice(10, accMatObj.material, koeff * itemCount);
                        break;
                    case 25:
                        calcSquare(board);
                        koeff *= getSquare(index);
                        getOpeartionPrice(10, accMatObj.material, koeff * itemCount);

                        break;
                    case 26:
                        calcVolume(board);
                        koeff *= getVolume_R(index);
                        getOpeartionPrice(10, accMatObj.material, koeff * itemCount);

                        break;
                    case 27:
                        koeff *= m_objM.m_piece;
                        getOpeartionPrice(10, accMatObj.material, koeff * itemCount);
                        break;
                    case 28:
                        calcMass(board);
                        koeff *= getKilo_R(index);
                        getOpeartionPrice(10, accMatObj.material, koeff * itemCount);
                        break;

                    // Codes 29 to 33 repeat the five scalings for code 11 operations.
                    case 29:
                        calcLenght(board);
                        koeff *= getLenght(index);
                        getOpeartionPrice(11, accMatObj.material, koeff * itemCount);
                        break;
                    case 30:
                        calcSquare(board);
                        koeff *= getSquare(index);
                        getOpeartionPrice(11, accMatObj.material, koeff * itemCount);

                        break;
                    case 31:
                        calcVolume(board);
                        koeff *= getVolume_R(index);
                        getOpeartionPrice(11, accMatObj.material, koeff * itemCount);

                        break;
                    case 32:
                        koeff *= m_objM.m_piece;
                        getOpeartionPrice(11, accMatObj.material, koeff * itemCount);
                        break;
                    case 33:
                        calcMass(board);
                        koeff *= getKilo_R(index);
                        getOpeartionPrice(11, accMatObj.material, koeff * itemCount);
                        break;

                    // Codes 34 to 38 repeat the five scalings for code 13 operations; no group
                    // charges code 12 operations.
                    case 34:
                        calcLenght(board);
                        koeff *= getLenght(index);
                        getOpeartionPrice(13, accMatObj.material, koeff * itemCount);
                        break;
                    case 35:
                        calcSquare(board);
                        koeff *= getSquare(index);
                        getOpeartionPrice(13, accMatObj.material, koeff * itemCount);

                        break;
                    case 36:
                        calcVolume(board);
                        koeff *= getVolume_R(index);
                        getOpeartionPrice(13, accMatObj.material, koeff * itemCount);

                        break;
                    case 37:
                        koeff *= m_objM.m_piece;
                        getOpeartionPrice(13, accMatObj.material, koeff * itemCount);
                        break;
                    case 38:
                        calcMass(board);
                        koeff *= getKilo_R(index);
                        getOpeartionPrice(13, accMatObj.material, koeff * itemCount);
                        break;

                    // Codes 40 to 44 only scale the accessory's own quantity and charge none of
                    // its operations.
                    case 40:
                        calcLenght(board);
                        koeff *= getLenght(index); //погонаж
                        break;
                    case 41:
                        calcSquare(board);
                        koeff *= getSquare(index); //м²
                        break;
                    case 42:
                        calcVolume(board);
                        koeff *= getVolume_R(index); //м³
                        break;
                    case 43:
                        koeff *= m_objM.m_piece; //шт
                        break;
                    case 44:
                        calcMass(board);
                        koeff *= getKilo_R(index); //кг
                        break;
                    // Codes 46 to 51 all scale by the 2 × (a + b) / 1000 perimeter of the chosen
                    // layer.
                    case 46:
                    case 47:
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                        calcGabarite(board);
                        koeff *= getPerimeter(index); //пм
                        break;
                }

                //итоги по фурнитуре
                accMatObj.material.countSum += koeff * itemCount;
                // Example: koeff 1, price 30 and itemCount 4 add 4 to countSum and 120 to priceSum
                // and _price.
                accMatObj.material.priceSum += koeff * accMatObj.material.price * itemCount;

                //итоги по проекту
                _price += koeff * accMatObj.material.price * itemCount;
            }
        }

        /// <summary>
        /// Prices one material layer of a part, selected by index. The quantity is chosen by the
        /// material's MeassureUnit, and the charge goes to the Material's property record or the
        /// ProfileAssortment's Assortment, followed by that record's operations and accessories.
        /// board may be null for profiles; the calc* steps then return at once and the values set
        /// by setProfileParam are used.
        /// </summary>
        private void getPrice(FurObjectMat material, BoardObject board, int index, int itemCount)
        {
            if (material == null) return;

            if (!material.HaveBankData) //если нет данных по материалу, активна т. стоимость "100%"
            {
                //габарит
                calcSquare(board); //пл
                // This branch always uses the core square, whatever the index, charged at the
                // material's own m_price.
                material.priceSum += m_objM.m_square * material.m_price * itemCount;
                material.countSum += m_objM.m_square * itemCount;
                _price += m_objM.m_square * material.m_price * itemCount;
                return;
            }

            double count = 0;
            // Units: 1 running length, 2 square, 3 volume, 4 pieces, 5 grams, 6 kilograms, 39
            // volume × 1000. Any other unit leaves count at 0, so only operations and accessories
            // can add cost.
            switch (material.MeassureUnit)
            {
                case 1: //погонаж
                    calcLenght(board);
                    count = getLenght(index);


                    //если единица измерения цены - погонный метр и материал имеет текстуру
                    if (board != null && material is Material)
                    {
                        // Only Material instances have m_matProp, so this check runs only for
                        // board materials and never for profiles, where board is null.
                        fo.material.MaterialProp matProp = ((Material)material).m_matProp;
                        //если материал древесный
                        if (matProp._type == fo.material.ElementType.naturalWood || matProp._type == fo.material.ElementType.featherWood)
                        {
                            // The width rule applies only when the wood has no texture direction,
                            // which is also when getLenght fell back to the shorter side.
                            if (Double.IsNaN(board.textureAngle) || !matProp.texture_enabled)
                            {
                                //габарит
                                calcWidth(board);
                                // Width is stored divided by 1000, so it is multiplied back before
                                // the comparison with _b. Example: 800 by 300 without texture
                                // gives length 0.3 and width 0.8; with _b 200, 800 > 200, so count
                                // becomes 0.8.
                                if (getWidth(index) * 1000 > matProp._b) // горизонт больше ширины материала
                                    count = getWidth(index);
                            }
                        }
                    }

                    break;
                case 2:
                    calcSquare(board);
                    count = getSquare(index);
                    break;
                case 3:
                    calcVolume(board);
                    count = getVolume(index);
                    break;
                case 4:
                    count = m_objM.m_piece;

                    break;

                case 5:
                    calcMass(board);
                    count = getGramme(index);
                    break;

                case 6:
                    calcMass(board);
                    count = getKilo(index);
                    break;

                case 39:
                    calcVolume(board);
                    // Example: volume 0.036 gives count 36.
                    count = getVolume(index) * 1000.0;
                    break;
            }

            if (material is Material) //материал
            {
                Material bMat = ((Material)material);
                // Totals are multiplied by itemCount here; an object that is neither Material nor
                // ProfileAssortment gets a count but is charged nothing.
                bMat.m_matProp.countSum += count * itemCount;

                bMat.m_matProp.priceSum += count * bMat.m_matProp.price * itemCount;
                // Example: count 2, price 15 and itemCount 3 add 6 to countSum and 90 to priceSum
                // and _price.
                _price += count * bMat.m_matProp.price * itemCount;

                //операции, связанные для материалом
                getOpeartionPrice(bMat.m_matProp.operation, board, index, itemCount);
                //операции фурнитуры
                getAccMaterialProp(bMat.m_matProp.accessoryMat, board, index, itemCount);
            }
            else if (material is ProfileAssortment) //профиль
            {
                // Profiles are charged against their Assortment record, with its Price, Operation
                // and AccessoryMat lists playing the role of the property record.
                ProfileAssortment pbMat = ((ProfileAssortment)material);
                fo.material.Assortment ma = pbMat.Assortment;
                ma.countSum += count * itemCount;

                ma.priceSum += count * ma.Price * itemCount;
                _price += count * ma.Price * itemCount;

                getOpeartionPrice(ma.Operation, board, index, itemCount);
                getAccMaterialProp(ma.AccessoryMat, board, index, itemCount);
            }
        }

        /// <summary>
        /// Loads the Measure core fields with one edge strip, so getPrice(..., 0, ...) can price it
        /// like a board layer. len is the strip length along the part and edgePerimeter is the
        /// edge's own perimeter.
        /// </summary>
        private void setEdgeParam(double edgePerimeter, Material material, double len)
        {
            if (material == null) return;

            if (material.m_matProp == null)
            {
                // Without a property record, only the sizes and square are set, as len × perimeter
                // / 1e6; 600 by 20 gives 0.012.
                m_objM.m_a = len;
                m_objM.m_b = edgePerimeter;

                m_objM.m_square = m_objM.m_a * m_objM.m_b / 1000000.0;
                m_objM.m_square_R = m_objM.m_square;
                return;
            }

            // Strip width is the material width _b, except for unit 2, where the edge perimeter is
            // used as the cut width.
            m_objM.m_a = len;
            m_objM.m_b = material.m_matProp._b;

            //раскрой на кромку
            if (material.MeassureUnit == 2) m_objM.m_b = edgePerimeter;

            //толщины
            m_objM.m_thickness = material.m_matProp._t;

            // Example: len 600, _b 22, _t 0.4 give length 0.6, square 0.0132, volume 0.00000528,
            // and mass that volume times density.
            m_objM.m_lenght = len / 1000.0;
            m_objM.m_square = m_objM.m_a * m_objM.m_b / 1000000.0;
            m_objM.m_volume = m_objM.m_square * m_objM.m_thickness / 1000;
            m_objM.m_piece = 1;
            m_objM.m_kilogram = m_objM.m_volume * material.m_matProp.density;
            m_objM.m_gramme = m_objM.m_kilogram * 1000;

            m_objM.m_square_R = m_objM.m_square;
            m_objM.m_volume_R = m_objM.m_volume;
            m_objM.m_gramme_R = m_objM.m_gramme;
            m_objM.m_kilogram_R = m_objM.m_kilogram;
        }

        /// <summary>
        /// Takes the strip width from the edge's own perimeter.
        /// </summary>
        private void setEdgeParam(Edge edge, Material material, double len)
        {
            double edgePerimeter = edge.getPerimeter();
            setEdgeParam(edgePerimeter, material, len);
        }

        /// <summary>
        /// Prices the straight edges and any corner edges of a simple board. Sizes are filled first
        /// because the straight lengths are taken from m_a and m_b before setEdgeParam overwrites
        /// them.
        /// </summary>
        private void getEdgePrice(SmpBoard board, int itemCount)
        {
            //габарит
            calcGabarite((BoardObject)board);

            Edge[] edgeArr = board.BoardEdges;

            //ребра и позиции в массиве
            int edge0 = 0; //нижняя кромка
            // Corner slot positions stay -1 unless that corner has a shape (ObjState not 0).
            int edge1 = -1; //левый нижний скос
            int edge2 = -1; //правый нижний скос
            int edge3 = -1; //левый верхний скос
            int edge4 = -1; //правый верхний скос

            // BoardEdges is walked counter-clockwise from the bottom edge at 0: left-bottom corner
            // if shaped, left, left-top corner, top, right-top corner, right, right-bottom corner.
            // Without shaped corners: bottom 0, left 1, top 2, right 3. With all four shaped:
            // bottom 0, LB 1, left 2, LT 3, top 4, RT 5, right 6, RB 7.
            int index = 1; //0-я кромка уже определена

            //длины кромок
            double len0 = m_objM.m_a - board.cnLB.Hsize - board.cnRB.Hsize;
            // Straight lengths lose the corner sizes at both ends. Example: a 800 with LT.Hsize 50
            // and RT.Hsize 0 gives a top length of 750. Corner strips use the corner's own
            // Perimeter.
            double len1 = m_objM.m_a - board.cnLT.Hsize - board.cnRT.Hsize;
            double len2 = m_objM.m_b - board.cnLB.Vsize - board.cnLT.Vsize;
            double len3 = m_objM.m_b - board.cnRB.Vsize - board.cnRT.Vsize;
            double len4 = board.cnLB.Perimeter;
            double len5 = board.cnRB.Perimeter;
            double len6 = board.cnLT.Perimeter;
            double len7 = board.cnRT.Perimeter;

            //левый нижний угол
            if (board.cnLB.ObjState != 0) edge1 = index++;

            //левая кромка
            int edge2Index = index++;

            //левый верхний угол
            if (board.cnLT.ObjState != 0) edge3 = index++;

            //верхняя кромка
            int edge1Index = index++;

            //правый верхний угол
            if (board.cnRT.ObjState != 0) edge4 = index++;

            //правая кромка
            int edge3Index = index++;

            //правый нижний угол
            if (board.cnRB.ObjState != 0) edge2 = index++;

            //нижнее ребро
            if (edgeArr[edge0]._material != null && len0 > 0)
            {
                // setEdgeParam must come before getPrice, since getPrice reads the core fields it
                // writes. Straight edges are skipped when the corners use up the whole side.
                setEdgeParam(edgeArr[edge0], edgeArr[edge0]._material, len0);
                getPrice(edgeArr[edge0]._material, board, 0, itemCount);
            }

            //верхнее ребро
            if (edgeArr[edge1Index]._material != null && len1 > 0)
            {
                setEdgeParam(edgeArr[edge1Index], edgeArr[edge1Index]._material, len1);
                getPrice(edgeArr[edge1Index]._material, board, 0, itemCount);
            }

            //левое ребро
            if (edgeArr[edge2Index]._material != null && len2 > 0)
            {
                setEdgeParam(edgeArr[edge2Index], edgeArr[edge2Index]._material, len2);
                getPrice(edgeArr[edge2Index]._material, board, 0, itemCount);
            }

            //правое ребро
            if (edgeArr[edge3Index]._material != null && len3 > 0)
            {
                setEdgeParam(edgeArr[edge3Index], edgeArr[edge3Index]._material, len3);
                getPrice(edgeArr[edge3Index]._material, board, 0, itemCount);
            }

            //левый нижний скос
            if (edge1 != -1 && edgeArr[edge1]._material != null)
            {
                // edge1 holds the left-bottom slot and is paired with len4, the left-bottom corner
                // perimeter; edge2 to edge4 are paired with the right-bottom, left-top and
                // right-top corners in the same way.
                setEdgeParam(edgeArr[edge1], edgeArr[edge1]._material, len4);
                getPrice(edgeArr[edge1]._material, board, 0, itemCount);
            }

            //правый нижний скос
            if (edge2 != -1 && edgeArr[edge2]._material != null)
            {
                setEdgeParam(edgeArr[edge2], edgeArr[edge2]._material, len5);
                getPrice(edgeArr[edge2]._material, board, 0, itemCount);
            }

            //левый верхний скос
            if (edge3 != -1 && edgeArr[edge3]._material != null)
            {
                setEdgeParam(edgeArr[edge3], edgeArr[edge3]._material, len6);
                getPrice(edgeArr[edge3]._material, board, 0, itemCount);
            }

            //правый верхний скос
            if (edge4 != -1 && edgeArr[edge4]._material != null)
            {
                setEdgeParam(edgeArr[edge4], edgeArr[edge4]._material, len7);
                getPrice(edgeArr[edge4]._material, board, 0, itemCount);
            }
        }

        private void getEdgePrice(FigBoard board, int itemCount)
        {
            // For figured boards each item of the main contour carries its Edge as AttachedObject,
            // and the item's own perimeter is the strip length.
            ContBase.ContPath contour = board.getBoardContour().MainContour;
            for (int i = 0; i < contour.Count; i++)
            {
                try
                {
                    ContBase.ContItem edgeContItem = contour.getItem(i);

                    // Any exception while handling an item, such as a failed cast or a null edge,
                    // skips that item. Charges already added for it stay in place.
                    Edge edge = (Edge)edgeContItem.AttachedObject;
                    setEdgeParam(edge, edge._material, edgeContItem.getPerimeter());
                    getPrice(edge._material, board, 0, itemCount);
                }
                catch (Exception) { continue; }
            }

            return;
        }

        private void getEdgePrice(BentBoard board, int itemCount)
        {
            // Bent board edges use the nominal SizeA for slots 0 and 2 and SizeB for slots 1 and
            // 3.
            Edge[] edgeArr = board.BoardEdges;

            //длины кромок
            double len0 = board.SizeA;

            double len2 = board.SizeA;

            double len1 = board.SizeB;

            double len3 = board.SizeB;
            //ребро 0 верхнее
            if (edgeArr[0]._material != null && len0 > 0)
            {
                // Slot 0 is always priced when it has a material; slots 1 to 3 are skipped when
                // their material is the board's back or face material.
                setEdgeParam(edgeArr[0], edgeArr[0]._material, len0);
                getPrice(edgeArr[0]._material, board, 0, itemCount);
            }

            //левое
            if (edgeArr[2]._material != null && len2 > 0 && edgeArr[2]._material != board.BackMaterial && edgeArr[2]._material != board.FaceMaterial)
            {
                setEdgeParam(edgeArr[2], edgeArr[2]._material, len2);
                getPrice(edgeArr[2]._material, board, 0, itemCount);
            }

            //ребро 1 правая кромка
            if (edgeArr[1]._material != null && len1 > 0 && edgeArr[1]._material != board.BackMaterial && edgeArr[1]._material != board.FaceMaterial)
            {
                setEdgeParam(edgeArr[1], edgeArr[1]._material, len1);
                getPrice(edgeArr[1]._material, board, 0, itemCount);
            }

            //задняя кромка 
            if (edgeArr[3]._material != null && len3 > 0 && edgeArr[3]._material != board.BackMaterial && edgeArr[3]._material != board.FaceMaterial)
            {
                setEdgeParam(edgeArr[3], edgeArr[3]._material, len3);
                getPrice(edgeArr[3]._material, board, 0, itemCount);
            }
        }

        private void getHolePrice(BoardObject board, int itemCount)
        {
            if (board._holes == null || board._holes.Length == 0) return;

            for (int i = 0, count = board._holes.Length; i < count; i++)
            {
                // A hole is priced only when its first edge has a material; any further edges of
                // the hole are not read.
                if (board._holes[i] != null && board._holes[i]._edge != null && board._holes[i]._edge.Length != 0 && board._holes[i]._edge[0]._material != null)
                {
                    // The hole's perimeter is the strip length, and the edge's perimeter is the
                    // strip width.
                    setEdgeParam(board._holes[i]._edge[0], board._holes[i]._edge[0]._material, board._holes[i].getPerimeter());
                    getPrice(board._holes[i]._edge[0]._material, board, 0, itemCount);
                }
            }

            return;
        }

        private void getFormMillingPrice(BoardObject board, int itemCount)
        {
            FormMilling formMill = board.formMilling;
            // Form millings form a linked list through Next, and each node with a material is
            // priced as one strip.
            while (formMill != null)
            {
                Material material = formMill.getMaterial();
                if (material != null)
                {
                    // Strip width is the milled edge contour's perimeter, and strip length is the
                    // milling path's perimeter.
                    setEdgeParam(formMill.Edge.getContour().getPerimeter(), material, formMill.getFormMillingPathContour().getPerimeter());
                    getPrice(material, board, 0, itemCount);
                }

                formMill = formMill.Next;
            }
            return;
        }

        /// <summary>
        /// Sets the Measure directly from profile geometry, since profiles have no board. Core
        /// quantities come from the path and cross-section, and the face layer models a cover over
        /// the outer section length.
        /// </summary>
        private void setProfileParam(fo.Profile profile)
        {
            m_objM.m_a = 0;
            m_objM.m_b = 0;
            m_objM.m_aF = 0;
            m_objM.m_bF = 0;
            m_objM.m_aB = 0;
            m_objM.m_bB = 0;
            m_objM.m_thickness = 0;
            m_objM.m_thicknessB = 0;
            m_objM.m_thicknessF = 0;

            // The path length is divided by 1000, so 2000 gives 2; the face runs the same length,
            // and the back is always zero.
            m_objM.m_lenght = profile.getPathLen() * (1.0 / 1000.0);

            m_objM.m_lenghtF = profile.getPathLen() * (1.0 / 1000.0);
            m_objM.m_lenghtB = 0;

            // The section square is divided by 1e6, and the cover square is outer section length ×
            // face length / 1000. For a section of 500, outer length 100 and path 2000, these give
            // 0.0005 and 0.2.
            m_objM.m_square = profile.getSquare() * (1.0 / 1000000.0);
            m_objM.m_squareF = profile.getSectionOuterLen() * m_objM.m_lenghtF * (1.0 / 1000.0);
            m_objM.m_squareB = 0;

            // Volume is length times section, so 2 × 0.0005 = 0.001.
            m_objM.m_volume = m_objM.m_lenght * m_objM.m_square;
            m_objM.m_volumeF = 0;
            m_objM.m_volumeB = 0;

            m_objM.m_piece = 1;

            m_objM.m_grammeB = 0;
            m_objM.m_grammeF = 0;

            m_objM.m_kilogramB = 0;
            m_objM.m_kilogramF = 0;

            m_objM.m_square_R = m_objM.m_square;
            m_objM.m_squareF_R = m_objM.m_squareF;
            m_objM.m_squareB_R = 0;

            m_objM.m_volume_R = m_objM.m_volume;
            m_objM.m_volumeB_R = 0;
            m_objM.m_volumeF_R = 0;

            m_objM.m_grammeB_R = 0;
            m_objM.m_grammeF_R = 0;

            m_objM.m_kilogramB_R = 0;
            m_objM.m_kilogramF_R = 0;

            Material PM = profile.ProfileMaterial;
            // A profile material sets the core mass from volume and density and returns at once;
            // the face stays at the zeros set above.
            if (PM != null)
            {
                if (PM.m_matProp == null)
                {
                    m_objM.m_gramme = 0;
                    m_objM.m_kilogram = 0;

                    m_objM.m_gramme_R = 0;
                    m_objM.m_kilogram_R = 0;
                }
                else
                {
                    m_objM.m_kilogram = m_objM.m_volume * PM.m_matProp.density;
                    m_objM.m_gramme = m_objM.m_kilogram * 1000;

                    m_objM.m_kilogram_R = m_objM.m_volume * PM.m_matProp.density;
                    m_objM.m_gramme_R = m_objM.m_kilogram_R * 1000;
                }
                return;
            }
            else
            {
                // Without a profile material, mass comes from the assortment's Density, and the
                // cover material is read for the face layer below.
                material.Assortment ass = profile.profileAssortment != null ? profile.profileAssortment.Assortment : null;
                PM = profile.CoverMaterial;
                if (ass == null)
                {
                    m_objM.m_gramme = 0;
                    m_objM.m_kilogram = 0;

                    m_objM.m_gramme_R = 0;
                    m_objM.m_kilogram_R = 0;
                }
                else
                {
                    //плотность м.кв м.куб
                    if (ass.DensityMeasure == 34)
                    {
                        // DensityMeasure 34 treats Density as mass per running length, so length 2
                        // and density 1.5 give 3 kg; otherwise it is per volume.
                        m_objM.m_kilogram = m_objM.m_lenght * ass.Density;
                        m_objM.m_kilogram_R = m_objM.m_lenght * ass.Density;
                    }
                    else
                    {
                        m_objM.m_kilogram = m_objM.m_volume * ass.Density;
                        m_objM.m_kilogram_R = m_objM.m_volume * ass.Density;
                    }

                    m_objM.m_gramme = m_objM.m_kilogram * 1000;
                    m_objM.m_gramme_R = m_objM.m_gramme;
                }
            }

            // Face mass follows from cover square × cover thickness / 1000 × density; for example,
            // 0.2, 0.5 and 1200 give 0.0001 and 0.12 kg.
            if (PM != null && PM.m_matProp != null)
            {
                m_objM.m_thicknessF = PM.m_matProp._t;

                m_objM.m_volumeF_R = m_objM.m_volumeF = m_objM.m_squareF_R * m_objM.m_thicknessF * 0.001;
                m_objM.m_kilogramF_R = m_objM.m_kilogramF = m_objM.m_volumeF_R * PM.m_matProp.density;
                m_objM.m_grammeF_R = m_objM.m_grammeF = m_objM.m_kilogramF * 1000;
            }
            else
            {
                m_objM.m_volumeF = 0;
                m_objM.m_grammeF = 0;
                m_objM.m_kilogramF = 0;

                m_objM.m_volumeF_R = 0;
                m_objM.m_grammeF_R = 0;
                m_objM.m_kilogramF_R = 0;
                m_objM.m_thicknessF = 0;
            }
        }

        /// <summary>
        /// Prices the board's core, back and face materials with indexes 0, 1 and 2, then its holes
        /// and form millings. It relies on m_objM already existing, as the getPrice overloads
        /// ensure.
        /// </summary>
        public void getCommonBoardObjPrice(BoardObject board, int itemCount)
        {
            if (board.materialCore != null) getPrice(board.materialCore, board, 0, itemCount);
            if (board.materialBack != null) getPrice(board.materialBack, board, 1, itemCount);
            if (board.materialFace != null) getPrice(board.materialFace, board, 2, itemCount);

            // Holes and millings rewrite the core fields through setEdgeParam, so they run after
            // the three layers are priced.
            getHolePrice(board, itemCount);
            getFormMillingPrice(board, itemCount);
        }

        public virtual void getPrice(SmpBoard board, int itemCount)
        {
            // A fresh Measure per call keeps quantities from the previous part out of this one.
            m_objM = new Price.Measure();

            getCommonBoardObjPrice(board, itemCount);
            // Clearing lets getEdgePrice refill the sizes and lets each edge's calc* steps run
            // again instead of returning the board's cached values.
            m_objM.clear();
            getEdgePrice(board, itemCount);
        }

        public virtual void getPrice(FigBoard board, int itemCount)
        {
            m_objM = new Price.Measure();

            getCommonBoardObjPrice(board, itemCount);
            m_objM.clear();
            getEdgePrice(board, itemCount);
        }

        public virtual void getPrice(BentBoard board, int itemCount)
        {
            m_objM = new Price.Measure();

            getCommonBoardObjPrice(board, itemCount);
            m_objM.clear();
            getEdgePrice(board, itemCount);
        }

        public virtual void getPrice(BoardObject board, int itemCount)
        {
            // Dispatches on the runtime type; any other BoardObject is not priced.
            if (board is SmpBoard) getPrice((SmpBoard)board, itemCount);
            else if (board is FigBoard) getPrice((FigBoard)board, itemCount);
            else if (board is BentBoard) getPrice((BentBoard)board, itemCount);
        }

        public virtual void getPrice(fo.Profile profile, int itemCount)
        {
            m_objM = new Price.Measure();
            setProfileParam(profile);
            // With a profile material, only that material is priced and the method returns, so any
            // cover material is skipped. Otherwise the assortment is priced, then the cover as the
            // face layer (index 2).
            if (profile.ProfileMaterial != null)
            {
                getPrice(profile.ProfileMaterial, null, 0, itemCount);
                return;
            }
            else if (profile.profileAssortment != null)
            {
                getPrice(profile.profileAssortment, null, 0, itemCount);
            }

            if (profile.CoverMaterial != null)
            {
                getPrice(profile.CoverMaterial, null, 2, itemCount);
            }
        }

        public virtual void getPrice(CommonBinding bnd)
        {
            // The binding's priceSum is overwritten, not accumulated, and neither it nor its
            // operations add to _price.
            bnd.priceSum = bnd.price * bnd.usedCount;
            getOpeartionPrice(bnd);
        }
    }
}

using CyteRel.bCAD4;
using drarebex.sys;
using drarebex.geom;
using drarebex.geom.g2D;
using drarebex.geom.g3D;
using CyteRel.Plugins.Standard.Surfaces.ObjEditor;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor {
    /// <summary>
    /// A two-click picker: the first click sets centre, and the second sets spoint, sets res to 0
    /// and exits with OK. Right click cancels with code 2, which is kept in res.
    /// </summary>
    internal class RotPointsEditor : BaseEditor {

        #region Поля и константы

        public int res;
        internal int mode = 0;
        internal double[] centre = new double[3];
        internal double[] spoint = new double[3];

        #endregion
        #region Методы

        internal RotPointsEditor() {
        }

        #region Эдиторные
        /// <summary>
        /// Инициализация редактора.
        /// </summary>
        /// <remarks>Created 12.03.2008</remarks>
        public override void onInit() {
            // mode is reset on every init, so a rerun starts again from the centre pick.
            mode = 0;
            setOnKeyboardAction(onKeybVertex);
            initEditor();
        }

        /// <summary>
        /// Обработка нажатия левой кнопки мыши 
        /// </summary>
        /// <param name="nFlags">Флаги клавиатуры</param>
        /// <param name="world">Координаты курсора</param>
        /// <remarks>Created 12.03.2008</remarks>
        public override void onLButtonDw(int nFlags, double[] world) {
            if (mode == 0) {
                 applyObjectSnap(nFlags, world);
                 centre[0]= world[0];
                 centre[1]= world[1];
                 centre[2]= world[2];
                mode = 1;
            }else if (mode == 1) {
                applyObjectSnap(nFlags, world);
                 spoint[0]= world[0];
                 spoint[1]= world[1];
                 spoint[2]= world[2];
                // 0 marks success; onCancel stores its own code in res instead.
                res = 0;
                onOk();
            }
        }

        /// <summary>
        /// Рисование курсора
        /// </summary>
        /// <param name="x"> координата X на экране </param>
        /// <param name="y"> координата Y на экране </param>
        /// <remarks>Created 13.03.2008</remarks>
        public override void drawCursor(int x, int y) {
            base.drawCursor(x, y);
            // Draws a full-screen crosshair of lines reaching 4000 px each way from the cursor.
            drawLine(x - 4000, y, x + 4000, y);
            drawLine(x, y - 4000, x, y + 4000);
            // After the centre pick, a rubber line runs from the centre (world to view to screen)
            // to the cursor.
            if (mode == 1) {
                Tform vt = bCAD.getViewTform();
                Tform st = bCAD.getScreenTform();
                double[] _v = new double[3];
                vt.tformVector(_v, centre, false);
                st.tformVector(_v, _v, false);
                drawLine((int)_v[0], (int)_v[1], x, y);
            }
        }

        /// <summary>
        /// Обработка нажатия правой кнопки мыши 
        /// </summary>
        /// <param name="nFlags">Флаги клавиатуры</param>
        /// <param name="world">Координаты курсора</param>
        /// <remarks>Created 12.03.2008</remarks>
        public override void onRButtonDw(int nFlags, double[] world) {
            // Редактирование закончено - выход
            // Передаешь наверх Cancel
            // Завершение работы
            onCancel(2);
        }

        /// <summary>
        /// The cancel code is kept in res so the caller can read it after exit.
        /// </summary>
        public override void onCancel(int res) {
            this.res = res;
            base.onCancel(res);
        }

        #endregion
        #endregion
    }

}

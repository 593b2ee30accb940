/*
 * Picks objects for a surface command. Objects that are already selected are taken at once;
 * otherwise a left click picks them. Confirming marks the objects and exits with 0. A right click
 * or Esc unmarks them and exits with 1. Subclasses may override onOk, onCancel or onExit.
 */
using drarebex.util.editor;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces
{
    class SelObjs : Editor
    {
        internal int[] _objects;                    // выбранные объекты
        internal double[] _basePoint = new double[3];

        public SelObjs(bCADEditor api) : base(api) { }

        /// <summary>
        /// Инициализатор для стандартной
        /// процедуры выбора объектов
        /// </summary>
        public override void onInit()
        {
            _objects = bCAD.getSelectedObjects();  //выбранные объекты
            // With nothing preselected, the editor stays open and shows a prompt, and picking
            // moves to onLButtonDw.
            if (_objects == null)
            {
                setStatusString(Editors.Messages.IDS_SELECT_OBJECT);
                return;
            }
            onOk();
        }

        private void selectObjects(double[] world)
        {
            _objects = bCAD.getObject(world, bCAD.pickAll,false);
        }

        /// <summary>
        /// Обработчик для стандартной
        /// процедуры выбора объектов
        /// </summary>
        public override void onLButtonDw(int nFlags, double[] world)
        {
            base.onLButtonDw(nFlags, world);
            // Each click replaces the earlier pick. A click whose pick comes back null keeps the
            // editor waiting.
            selectObjects(world);
            if (null != _objects)
                onOk();
        }

        public override void onRButtonDw(int nFlags, double[] world)
        {
            onCancel();
        }

        /// <summary>
        /// Процедура стандартной
        /// прорисовки скобок выбора
        /// </summary>
        public override void drawCursor(int x, int y)
        {
            drawMarker(x, y);
        }

        public virtual  void onExit(int res)
        {
            exit(res);            
        }

        public virtual void onOk()
        {
            bCAD.objectMark(_objects);
            onExit(0);
        }

        public virtual void onCancel()
        {
            bCAD.objectUnMark(_objects);
            onExit(1);
        }

        public override void onChar(char nChar)
        {
            // 27 is the Escape character code.
            if (nChar == 27)
                onCancel();
            else
                base.onChar(nChar);
        }

    }
}

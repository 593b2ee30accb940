/*
 * Lets the user pick a dimension's first point, its second point and then a text position, one
 * after another, and keeps track of progress in _state. setState stores the new state and shows
 * the prompt that belongs to it. A left click copies the snapped point into _start or _end and
 * moves on to the next state. A right click steps back one state, or cancels and stops the tool
 * when it is already in the first state. _dimDraw is created only in onInit, so onInit must run
 * before the first left click.
 */
using System;

using CyteRel.bCAD4;
using drarebex.util.editor;
using drarebex.geom.g3D;
using dim;

namespace CyteRel.Plugins.ESKD.Dimensions
{
    /// <summary>
    /// Построение цепочек/бегущих размеров.
    /// </summary>
    class EditChainView : EditorGetPoint
    {
        #region Поля

        EditChainState _state;
        DimensionDraw _dimDraw;
        protected internal DimensionParam _dimParam;

        /// <summary>Начальная точка первого размера</summary>
        protected internal Point _start = new Point();
        /// <summary>Конечная точка первого размера</summary>
        protected internal Point _end = new Point();
        /// <summary>Точка смещения текста</summary>
        protected internal Point _text = new Point();

        #endregion

        #region Методы

        public EditChainView(bCADEditor apiEditor)
            : base(apiEditor)
        {
            // Starting in Start makes the first prompt ask for the first point.
            setState(EditChainState.Start);
            _dimParam = new DimensionParam();
        }

        public override void onInit()
        {
            base.onInit();
            // _dimDraw is built from the _dimParam created in the constructor, so the constructor
            // must run before this.
            _dimDraw = new DimensionDraw(_dimParam);
        }

        void setState(EditChainState state)
        {
            _state = state;

            if (_state == EditChainState.Start)
            {
                setStatusString(DimStrings.ID_FIRST_POINT);
            }
            else if (_state == EditChainState.End)
            {
                setStatusString(DimStrings.ID_SECOND_POINT);
            }
            else
            {
                setStatusString(DimStrings.ID_TEXT_COORD);
            }
        }

        /// <summary>
        /// A right click undoes one step, so Text goes back to End and End goes back to Start.
        /// </summary>
        public override void onRButtonDw(int nFlags, double[] world)
        {
            if (_state == EditChainState.Start)
            {
                onExit(EditorResult.Cancel);
                ((bCAD)ctxt).StopTool();
            }
            else if (_state == EditChainState.End)
            {
                setState(EditChainState.Start);
            }
            else
            {
                setState(EditChainState.End);
            }
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            // The base handler runs first, and PointSnapped is read only after it.
            base.onLButtonDw(nFlags, world);
            // The parameters are read again from bCAD on every left click, before the state is
            // checked.
            _dimDraw.DimParam.readBCADParam();

            if (_state == EditChainState.Start)
            {
                PointSnapped.CopyTo(_start);
                setState(EditChainState.End);
            }
            else if (_state == EditChainState.End)
            {
                PointSnapped.CopyTo(_end);
                // The next click gives the text position.
                setState(EditChainState.Text);
            }
        }
        #endregion

        /// <summary>
        /// The states follow in the order the user picks: the first point, then the second point,
        /// then the text position.
        /// </summary>
        private enum EditChainState
        {
            Start,
            End,
            Text
        }
    }
}

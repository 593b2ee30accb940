/*
 * Lets the user pick a board in the bCAD editor and loads it into a SmpBoard, FigBoard or
 * BentBoard object. Each select method loops on bCAD.pickObject, filtered by a board GUID, until
 * the user picks nothing or the picked object loads through fromBCAD, so a pick that fails to load
 * simply prompts again. selectBoard and the static fromBCAD test the kinds in the fixed order
 * simple, figured, bent and create the first one whose isThisType accepts the object ID.
 */
using System;
using System.Windows.Forms;
using drarebex.geom;
using CyteRel.bCAD4;
using CyteRel.UILibrary;


namespace fo
{
    /// <summary>
    /// Насколько я понимаю пользователю предлагается выбрать один или несколько типов деталей соответствих flags. Затем bCAD будет ждать выбора детали пользователем
    /// Если он выберет что-то не то, просто выбор будет проигнорирован.
    /// </summary>
    public class SelectBoard
    {
        /// <summary>
        /// Bit flags combined with OR for selectBoard's boardType, e.g. 3 (1|2) accepts simple and
        /// figured boards while 4 accepts only bent boards.
        /// </summary>
        public const int SEL_SMP_BOARD = 1;
        public const int SEL_FIG_BOARD = 2;
        public const int SEL_BENT_BOARD = 4;

        /// <summary>
        /// Private constructor so that only the static methods are used.
        /// </summary>
        private SelectBoard()
        {
        }

        public static SmpBoard selectSmpBoard(bCADEditor ctxt, String msg)
        {
            SmpBoard b = null;
            double[] pt = new double[3];
            int[] res;
            // Despite its name, true means keep prompting.
            bool done = true;

            while (done)
            {
                res = bCAD.pickObject(msg, true, bCAD.pickAll, pt, drarebex.sys.StdGuids.SimpleBoardGuid);
                // A null or empty pick result ends the loop and returns null.
                if ((res != null) && (res.Length > 0))
                {
                    b = new SmpBoard(ctxt);
                    // When the object cannot be read, b is reset and the user is prompted again.
                    if (!b.fromBCAD(res[0]))
                        b = null;
                    else
                        done = false;
                }
                else
                    done = false;
            }
            return b;
        }

        public static FigBoard selectFigBoard(bCADEditor ctxt, String msg)
        {
            FigBoard b = null;
            double[] pt = new double[3];
            int[] res;
            bool done = true;

            while (done)
            {
                res = bCAD.pickObject(msg, true, bCAD.pickAll, pt, drarebex.sys.StdGuids.FiguredBoardGuid);
                if ((res != null) && (res.Length > 0))
                {
                    b = new FigBoard(ctxt);
                    if (!b.fromBCAD(res[0]))
                        b = null;
                    else
                        done = false;
                }
                else
                    done = false;
            }
            return b;
        }

        public static BentBoard selectBentBoard(bCADEditor ctxt, String msg)
        {
            BentBoard b = null;
            double[] pt = new double[3];
            int[] res;
            bool done = true;

            while (done)
            {
                res = bCAD.pickObject(msg, true, bCAD.pickAll, pt, drarebex.sys.StdGuids.BentBoardGuid);
                if ((res != null) && (res.Length > 0))
                {
                    b = new BentBoard(ctxt);
                    if (!b.fromBCAD(res[0]))
                        b = null;
                    else
                        done = false;
                }
                else
                    done = false;
            }
            return b;
        }

        /// <summary>
        /// Picks by the shared base-point GUID, so any board kind can be clicked, then keeps only
        /// kinds whose bit is set in boardType.
        /// </summary>
        public static BoardObject selectBoard(bCADEditor ctxt, String msg, int boardType)
        {
            BoardObject b = null;
            double[] pt = new double[3];
            int[] res;
            bool done = true;

            while (done)
            {
                res = bCAD.pickObject(msg, true, bCAD.pickAll, pt, drarebex.sys.StdGuids.BoardBasepointsGuid);
                if ((res != null) && (res.Length > 0))
                {
                    // A kind is used only if its flag bit is set and isThisType confirms the
                    // picked ID, checked in the order simple, figured, bent.
                    if (((boardType & SEL_SMP_BOARD) > 0) && (SmpBoard.isThisType(res[0])))
                        b = new SmpBoard(ctxt);
                    else if (((boardType & SEL_FIG_BOARD) > 0) && (FigBoard.isThisType(res[0])))
                        b = new FigBoard(ctxt);
                    else if (((boardType & SEL_BENT_BOARD) > 0) && (BentBoard.isThisType(res[0])))
                        b = new BentBoard(ctxt);
                    // The loop ends only after a successful load; otherwise the user is asked
                    // again.
                    if ((b != null) && b.fromBCAD(res[0]))
                        done = false;
                }
                else
                    done = false;
            }
            return b;
        }

        /// <summary>
        /// Builds a board object from an existing bCAD object ID without prompting, returning null
        /// if no kind matches or loading fails.
        /// </summary>
        public static BoardObject fromBCAD(bCADEditor ctxt, int objID)
        {
            BoardObject bo = null;
            if (SmpBoard.isThisType(objID))
                bo = new SmpBoard(ctxt);
            else if (FigBoard.isThisType(objID))
                bo = new FigBoard(ctxt);
            else if (BentBoard.isThisType(objID))
                bo = new BentBoard(ctxt);
            if ((bo != null) && bo.fromBCAD(objID))
                return bo;
            return null;
        }
    }
}

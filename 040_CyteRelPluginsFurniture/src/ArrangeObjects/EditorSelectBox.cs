/*
 * Runs a pick sequence of a first wall, a second wall, a bottom and a top, and checks the picks
 * against each other with BoxBoundary.betweeng2Walls. Setup runs before picking: it shows the
 * group settings dialog and chooses which object types may be picked. Each pick then goes to
 * AddObject, which measures the object's bounds in a working matrix that is fixed at the
 * first-wall pick. AddObject moves m_selState to the next step only when the check returns Done.
 * onInit sets the drawing color and restarts the sequence, and onExit restores the color.
 */
using drarebex.geom.g3D;
using drarebex.sys;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using fo;
using drarebex.util.editor;

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
    public class EditorSelectBox : drarebex.util.editor.SelObjs
    {
        /// <summary>
        /// Picks run first wall, second wall, bottom, then top, which is not the declared order. A
        /// right click in the bottom step skips straight to top.
        /// </summary>
        public enum SelectBoundariesState
        {
            SelectFirstWall,
            SelectSecondWall,
            SelectTop,
            SelectBottom
        }

        public EditorSelectBox.SelectBoundariesState m_selState;

        /// <summary>
        /// The bottom and top corners are cleared at each second-wall pick and filled by the bottom
        /// and top picks. If the bottom pick is skipped, the bottom pair stays null for the top
        /// check.
        /// </summary>
        drarebex.geom.g3D.Point ptBottomMax;

        drarebex.geom.g3D.Point ptBottomMin;

        drarebex.geom.g3D.Point ptTopMin;

        drarebex.geom.g3D.Point ptTopMax;

        // Arrange Object Types
        public int _tool = -1;

        /// <summary>
        /// These are the pickable types for tool 1 when groups are ignored. BoardProfGuids adds
        /// profiles and is used for tools other than 1 and 3.
        /// </summary>
        public System.Guid[] BoardGuids = new System.Guid[]
        {
			drarebex.sys.StdGuids.SimpleBoardGuid,
			drarebex.sys.StdGuids.FiguredBoardGuid,
			drarebex.sys.StdGuids.BentBoardGuid
		};

        public System.Guid[] BoardProfGuids = new System.Guid[]
        {
			drarebex.sys.StdGuids.SimpleBoardGuid,
			drarebex.sys.StdGuids.FiguredBoardGuid,
			drarebex.sys.StdGuids.BentBoardGuid,
			drarebex.sys.StdGuids.ProfilesGuid
		};

        public System.Guid[] FurGuids = new System.Guid[]
        {
			drarebex.sys.StdGuids.SimpleBoardGuid,
			drarebex.sys.StdGuids.FiguredBoardGuid,
			drarebex.sys.StdGuids.BentBoardGuid,
			drarebex.sys.StdGuids.ProfilesGuid,
			drarebex.sys.StdGuids.UserBindingGuid,
			drarebex.sys.StdGuids.FasteningAngleGuid,
			drarebex.sys.StdGuids.UserBindingSolidGuid,
			drarebex.sys.StdGuids.UserBindingСmpGuid,
			drarebex.sys.StdGuids.UserBindingAxisGuid
		};

        // View matrix
        private CyteRel.bCAD4.Tform _tformBox;

        /// <summary>
        /// Starts each first-wall pick as the current view matrix. When the first wall is a board,
        /// it is replaced by a matrix aligned to that board, and every later pick is bounded in it.
        /// </summary>
        public CyteRel.bCAD4.Tform TformBox
        {
            get
            {
                return this._tformBox;
            }
        }

        // Object Bounding Boxes
        private drarebex.geom.g3D.BoxBoundary box_int;

        public drarebex.geom.g3D.BoxBoundary Box
        {
            get
            {
                return this.box_int;
            }
        }

        // min and max bounding box boundaries
        private double[] min = new double[3];

        /// <summary>
        /// min and max are filled in place by each getObjectBound call, so they hold only the
        /// latest pick's bounds.
        /// </summary>
        private double[] max = new double[3];

        // Selected Boundaries Objects (Boxes)
        private drarebex.geom.g3D.BoxBoundary box1 = new drarebex.geom.g3D.BoxBoundary();

        /// <summary>
        /// box1 and box2 keep the first and second wall bounds. box_int starts as a copy of box1
        /// and is passed to every betweeng2Walls call.
        /// </summary>
        private drarebex.geom.g3D.BoxBoundary box2 = new drarebex.geom.g3D.BoxBoundary();

        // New Color to highligt boundaries
        public const int PhantomColor3D = 3;

        // The tools (_tool: 1 shelves and partitions, 2 fronts and inset boards, 3 rods) and the
        // shelf dialog's orientations (0 shelves, 1 partitions).
        public const int INS_PARTITION = 1;
        public const int INS_FRONTBOARD = 2;
        public const int INS_VPROFILE = 3;
        public const int FRONT_HORIZONTAL_LINE = 0;
        public const int FRONT_VERTICAL_LINE = 1;

        /// <summary>
        /// Holds the color returned by setColor in onInit so that onExit can put it back.
        /// </summary>
        private int oldColor;

        public EditorSelectBox(CyteRel.bCAD4.bCADEditor api) : base(api, false)
        {
            base.UseFrame = false;
        }

        /// <summary>
        /// Tool 1 stores the dialog answers as shelf settings, tool 3 as profile settings, and any
        /// other value as front board settings; the settings are then saved.
        /// </summary>
        public static void SettingsDialog(int tool)
        {
            CheckGroups checkGroups = new CheckGroups(tool);
            checkGroups.ShowDialog();
            if (tool == 1)
            {
                ArrangeObjectsSettings.Default.IgnoreShelfGroups = checkGroups.IgnoreGroups;
                ArrangeObjectsSettings.Default.ShelfAsk = checkGroups.Ask;
            }
            else
            {
                if (tool == 3)
                {
                    ArrangeObjectsSettings.Default.IgnoreProfileGroups = checkGroups.IgnoreGroups;
                    ArrangeObjectsSettings.Default.ProfileAsk = checkGroups.Ask;
                }
                else
                {
                    ArrangeObjectsSettings.Default.IgnoreFronBoardGroups = checkGroups.IgnoreGroups;
                    ArrangeObjectsSettings.Default.FronBoardAsk = checkGroups.Ask;
                }
            }
            ArrangeObjectsSettings.Default.Save();
        }

        public override bool Setup()
        {            
            EditorSelectBox.SettingsDialog(this._tool);
            // When the tool's ignore-groups setting is on, picks are limited to object types by
            // tool (tool 3 allows any type) and group splitting is switched on. Otherwise any type
            // is allowed and splitting is off.
            if (this._tool == 1 ? ArrangeObjectsSettings.Default.IgnoreShelfGroups : (this._tool == 3 ? ArrangeObjectsSettings.Default.IgnoreProfileGroups : ArrangeObjectsSettings.Default.IgnoreFronBoardGroups))
            {
                if (this._tool == 1)
                {
                    base.ObjectGuids = this.BoardGuids;
                }
                else
                {
                    if (this._tool == 3)
                    {
                        base.ObjectGuids = null;
                    }
                    else
                    {
                        base.ObjectGuids = this.BoardProfGuids;
                    }
                }
                bCAD.setSplitGroup(true);
            }
            else
            {
                base.ObjectGuids = null;
                bCAD.setSplitGroup(false);
            }
            return true;
        }

        /// <summary>
        /// Changes only the step and its prompt; the collected boxes and corners are left as they
        /// are.
        /// </summary>
        private void setSelectionState(EditorSelectBox.SelectBoundariesState ss)
        {
            m_selState = ss;
            switch (m_selState)
            {
                case EditorSelectBox.SelectBoundariesState.SelectFirstWall:
                    base.MsgObjectFirst = ArrangeObjectsStr.ID_MSG_GET_FIRST;
                    return;
                case EditorSelectBox.SelectBoundariesState.SelectSecondWall:
                    base.MsgObjectFirst = ArrangeObjectsStr.ID_MSG_GET_SECOND;
                    return;
                case EditorSelectBox.SelectBoundariesState.SelectTop:
                    base.MsgObjectFirst = ArrangeObjectsStr.ID_MSG_GET_TOP;
                    return;
                case EditorSelectBox.SelectBoundariesState.SelectBottom:
                    base.MsgObjectFirst = ArrangeObjectsStr.ID_MSG_GET_BOTTOM;
                    return;
                default:
                    return;
            }
        }

        public override drarebex.util.editor.AddingResult AddObject(drarebex.util.editor.SelObjs edt, int objID)
        {
            // A rejected pick returns -1 and keeps the current step, so the same object kind is
            // asked for again.
            drarebex.util.editor.AddingResult result = (AddingResult)(-1);
            if (m_selState == EditorSelectBox.SelectBoundariesState.SelectFirstWall)
            {
                // The working matrix is reset to the view matrix at each first-wall pick, so a
                // previous board's alignment does not carry over.
                this._tformBox = bCAD.getViewTform();
                if (objID > 0 && (fo.SmpBoard.isThisType(objID) || fo.FigBoard.isThisType(objID)))
                {
                    double[] objectVertices = bCAD.getObjectVertices(objID, drarebex.sys.StdGuids.BoardBasepointsGuid);
                    // Board base points arrive as 12 values, that is four 3D points. Indices 0-2
                    // and 6-8 are the first and third points, and they define the rotation axis.
                    if (objectVertices != null && objectVertices.Length == 12)
                    {
                        double[] array = drarebex.geom.BaseTripletPoints.verticalizeBasePoints(objectVertices);
                        if (array != null)
                        {
                            CyteRel.bCAD4.Tform tform = new CyteRel.bCAD4.Tform();
                            if (drarebex.geom.g3D.TformExt.CountTform(tform, array))
                            {
                                double[] axisStart = new double[]
                                {
									objectVertices[0],
									objectVertices[1],
									objectVertices[2]
								};
                                double[] axisEnd = new double[]
                                {
									objectVertices[6],
									objectVertices[7],
									objectVertices[8]
								};
                                CyteRel.bCAD4.Tform tform2 = new CyteRel.bCAD4.Tform();
                                // Rotates by -π/2 about that axis. The board matrix is then
                                // inverted and combined with this rotation to give the working
                                // matrix.
                                tform2.rotate(axisStart, axisEnd, -1.5707963267948966);
                                drarebex.geom.g3D.TformExt.TformInvers(tform);
                                tform.tformTform(tform, tform2);
                                this._tformBox = tform;
                            }
                        }
                    }
                }
                // Applied to the drawing for the remaining picks. If the pick was not a usable
                // board, the plain view matrix is applied instead.
                bCAD.setTform(this._tformBox);
            }
            // Every pick, whatever its step, is bounded in _tformBox, so all boxes and corners
            // share one coordinate frame.
            bCAD.getObjectBound(objID, this.min, this.max, this._tformBox, true);
            switch (m_selState)
            {
                case EditorSelectBox.SelectBoundariesState.SelectFirstWall:
                    this.box1.loadData(this.min, this.max);
                    this.box_int = new drarebex.geom.g3D.BoxBoundary(this.box1);
                    this.setSelectionState(EditorSelectBox.SelectBoundariesState.SelectSecondWall);
                    break;
                case EditorSelectBox.SelectBoundariesState.SelectSecondWall:
                    // Clearing the bottom and top limits makes a new second wall get checked
                    // against the two walls alone.
                    this.ptBottomMax = null;
                    this.ptBottomMin = null;
                    this.ptTopMin = null;
                    this.ptTopMax = null;
                    this.box2.loadData(this.min, this.max);
                    drarebex.geom.g3D.Betweeng2WallsResult betweeng2WallsResult = drarebex.geom.g3D.BoxBoundary.betweeng2Walls(this.box_int, this.box1, this.box2, this.ptBottomMin, this.ptBottomMax, this.ptTopMin, this.ptTopMax);
                    if (betweeng2WallsResult == drarebex.geom.g3D.Betweeng2WallsResult.Done)
                    {
                        this.setSelectionState(EditorSelectBox.SelectBoundariesState.SelectBottom);
                        break;
                    }
                    // On failure the reason is traced and the step stays at SelectSecondWall.
                    baseDir.traceErrorMessage(this.ToString(), this.getBetweeng2WallsResultErrorString(betweeng2WallsResult));
                    return result;
                case EditorSelectBox.SelectBoundariesState.SelectBottom:
                    // The bottom pick's box min and max become the bottom corners. The top pick
                    // adds its own corners, so the final check runs with all limits set.
                    this.ptBottomMax = new drarebex.geom.g3D.Point(this.max);
                    this.ptBottomMin = new drarebex.geom.g3D.Point(this.min);
                    betweeng2WallsResult = drarebex.geom.g3D.BoxBoundary.betweeng2Walls(this.box_int, this.box1, this.box2, this.ptBottomMin, this.ptBottomMax, this.ptTopMin, this.ptTopMax);
                    if (betweeng2WallsResult == drarebex.geom.g3D.Betweeng2WallsResult.Done)
                    {
                        this.setSelectionState(EditorSelectBox.SelectBoundariesState.SelectTop);
                        break;
                    }
                    baseDir.traceErrorMessage(this.ToString(), this.getBetweeng2WallsResultErrorString(betweeng2WallsResult));
                    return result;
                case EditorSelectBox.SelectBoundariesState.SelectTop:
                    this.ptTopMin = new drarebex.geom.g3D.Point(this.min);
                    this.ptTopMax = new drarebex.geom.g3D.Point(this.max);
                    betweeng2WallsResult = drarebex.geom.g3D.BoxBoundary.betweeng2Walls(this.box_int, this.box1, this.box2, this.ptBottomMin, this.ptBottomMax, this.ptTopMin, this.ptTopMax);
                    // Only a valid top pick ends the sequence: the object is added and 2 is
                    // returned, instead of the 0 returned after earlier steps.
                    if (betweeng2WallsResult == drarebex.geom.g3D.Betweeng2WallsResult.Done)
                    {
                        base.AddObject(edt, objID);
                        result = (AddingResult)2;
                        return result;
                    }
                    baseDir.traceErrorMessage(this.ToString(), this.getBetweeng2WallsResultErrorString(betweeng2WallsResult));
                    return result;
            }
            // Reached after a successful first-wall, second-wall or bottom pick, each of which has
            // already advanced the step.
            base.AddObject(edt, objID);
            result = (AddingResult)(0);
            return result;
        }

        /// <summary>
        /// In the bottom step a right click skips that step and leaves the bottom corners null; in
        /// every other step the base handling applies.
        /// </summary>
        public override void onRButtonDw(int nFlags, double[] world)
        {
            switch (m_selState)
            {
                case EditorSelectBox.SelectBoundariesState.SelectBottom:
                    this.setSelectionState(EditorSelectBox.SelectBoundariesState.SelectTop);
                    return;
                case EditorSelectBox.SelectBoundariesState.SelectTop:
                    base.onRButtonDw(nFlags, world);
                    return;
                default:
                    base.onRButtonDw(nFlags, world);
                    return;
            }
        }

        public override void onInit()
        {
            // Base setup runs first. The sequence then restarts at the first wall with one object
            // per pick, the identity matrix, and drawing color 3, the same value as
            // PhantomColor3D.
            base.onInit();
            this.box_int = null;
            this.setSelectionState(EditorSelectBox.SelectBoundariesState.SelectFirstWall);
            base.SingeObjectSelect = true;
            bCAD.setTformIdentity();
            this.oldColor = bCAD.setColor(3);
        }

        public override void onExit(drarebex.util.editor.EditorResult res)
        {
            bCAD.setColor(this.oldColor);
            base.onExit(res);
        }

        /// <summary>
        /// Undefined, and any value not listed here, map to the undefined message; Done has its own
        /// message.
        /// </summary>
        public virtual string getBetweeng2WallsResultErrorString(drarebex.geom.g3D.Betweeng2WallsResult rt)
        {
            switch (rt)
            {
                case drarebex.geom.g3D.Betweeng2WallsResult.WallsOverlapVerticalNot:
                    return ArrangeObjectsStr.MSG_WallsOverlapVerticalNot;
                case drarebex.geom.g3D.Betweeng2WallsResult.WallsOverlap:
                    return ArrangeObjectsStr.MSG_Betweeng2WallsResultWallsOverlap;
                case drarebex.geom.g3D.Betweeng2WallsResult.InverseVerticalBoundaries:
                    return ArrangeObjectsStr.MSG_Betweeng2WallsResultInverseVerticalBoundaries;
                case drarebex.geom.g3D.Betweeng2WallsResult.Undefined:
                    break;
                case drarebex.geom.g3D.Betweeng2WallsResult.Done:
                    return ArrangeObjectsStr.MSG_Betweeng2WallsResultDone;
            }
            return ArrangeObjectsStr.MSG_Betweeng2WallsResultUndefined;
        }
    }
}

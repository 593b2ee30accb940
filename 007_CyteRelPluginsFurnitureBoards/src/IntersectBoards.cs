/*
 * A bCAD editor tool that checks furniture boards for intersections. On start it shows a settings
 * dialog, then CollectItems fills _testItems with the ids of the chosen board kinds, taken from
 * the whole model or from the current selection. OperateItems tests each pair of ids, first with a
 * slightly shrunk bounding-box overlap and then with bCAD.booleanIntercurv. Any curves returned
 * mark both boards as intersecting. Depending on _selectLines, the curves are selected or deleted,
 * and the boards may also be selected. StopTool runs at the end whether or not the dialog was
 * confirmed.
 */
using System;
using drarebex.sys;
using CyteRel.bCAD4;
using Controls;
using System.Collections.Generic;
using drarebex.util;
using drarebex.geom;

namespace CyteRel.Plugins.Furniture.Boards
{
    [Plugin("Furniture.TestIntersectBoards")]
	public class IntersectBoards : bCADEditor
	{
        /// <summary>
        /// Sets the bCAD language and the thread UI culture from langID before yielding the single
        /// toolbar entry, so the localized BoardStrings texts come out in that language.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			yield return new ToolUIEnrty( bcadVers.Furniture, "Test", BoardStrings.TestBoardIntersection, BoardStrings.TestBoardIntersection, Properties.Resources.CrossBoards_x16);
		}

        /// <summary>
        /// These defaults are replaced by the dialog values on OK. _mode equal to ModelUsed.All
        /// scans the whole model, and any other value uses the current selection.
        /// </summary>
        private int _mode = (int)ModelUsed.All;
        private bool _testSimple = true;
        private bool _testFigure = true;
        private bool _testBent = true;
        private bool _testProfile = false;

        private bool _selectItems = false;
        /// <summary>
        /// 0 leaves the found curves on the test layer, 1 also selects them and 2 deletes them. Any
        /// other value neither switches the layer nor selects or deletes.
        /// </summary>
        private int _selectLines = 1;
        private int _color = 6;

        protected override void OnEditorStarted()
        {
            var form = new IntersectBoardsForm();

            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _mode = form.Mode;
                _testSimple = form.UseSimple;
                _testFigure = form.UseFigure;
                _testBent = form.UseBent;
                _testProfile = form.UseProfile;

                _selectItems = form.SelectItems;
                _selectLines = form.SelectLines;
                _color = form.CrossColor;


                // Drops ids left from an earlier run so boards are not collected twice.
                _testItems.Clear();

                CollectItems();

                // No pair can be formed from fewer than two boards; zero boards and one board get
                // different warnings.
                if (_testItems.Count < 2)
                {
                    var message = (_testItems.Count == 0) ? BoardStrings.BoardsNotFind : BoardStrings.OnlyOneBoard;
                    System.Windows.Forms.MessageBox.Show(message,
                        BoardStrings.TestBoardIntersection, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else
                {

                    // OperateItems fills curItems with each board found in at least one
                    // intersection, without duplicates, and returns the ids of the curves it
                    // produced.
                    var curItems = new List<int>();
                    var crossItems = OperateItems(curItems);

                    if (crossItems.Count > 0)
                    {
                        // The number reported is the count of intersecting boards, not the count
                        // of curves.
                        var message = string.Format(BoardStrings.IntersectionFind, curItems.Count);
                        System.Windows.Forms.MessageBox.Show(message,
                            BoardStrings.TestBoardIntersection, System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Warning);

                        if (_selectLines == 1)
                        {
                            bCAD.objectSelect(crossItems);
                        }
                        else if (_selectLines == 2)
                        {
                            bCAD.deleteObjects(crossItems.ToArray());
                        }

                        if (_selectItems)
                        {
                            bCAD.objectSelect(curItems);
                        }

                        curItems.Clear();
                        crossItems.Clear();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(BoardStrings.IntersectionNotFind,
                            BoardStrings.TestBoardIntersection, System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Information);

                        // With nothing found, the layer OperateItems may have created for the
                        // curves is removed again.
                        bCAD.deleteLayer(layerName);
                    }

                    bCAD.fixState(0);
                }
            }

            StopTool();
        }

        /// <summary>
        /// Boxes overlap only when their intervals overlap on all three axes; it returns false at
        /// the first separated axis. Each array needs at least three elements.
        /// </summary>
        public static bool isRectIntersect(double[] low1, double[] high1, double[] low2, double[] high2)
        {
            if (!isIntersectingSections(low1[0], high1[0], low2[0], high2[0]))
            {
                return false;
            }

            if (!isIntersectingSections(low1[1], high1[1], low2[1], high2[1]))
            {
                return false;
            }

            if (!isIntersectingSections(low1[2], high1[2], low2[2], high2[2]))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Two intervals overlap when either one's start lies inside the other; touching ends
        /// count. Example: [0,5] and [5,8] give true because 5 lies in [0,5], while [0,5] and [6,8]
        /// give false. Each min is expected not to exceed its max.
        /// </summary>
        public static bool isIntersectingSections(double min1, double max1, double min2, double max2)
        {
            if ((min2 >= min1) && (min2 <= max1))
            {
                return true;
            }

            if ((min1 >= min2) && (min1 <= max2))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shrinks the box by 0.001 on every side and rounds it, so boards that only touch face to
        /// face fail the box test. Example: 0..18 becomes 0.001..17.999.
        /// </summary>
        private void reduceBound(double[] low, double[] high)
        {
            double delta = .001;
            low[0] += delta;
            low[1] += delta;
            low[2] += delta;

            high[0] -= delta;
            high[1] -= delta;
            high[2] -= delta;

            Round.roundVector(low, Tolerances.ToleranceDistanceDigit);
            Round.roundVector(high, Tolerances.ToleranceDistanceDigit);
        }

        /// <summary>
        /// Compares every unordered pair once, with j starting after i, so n boards give n*(n-1)/2
        /// pairs; 4 boards give 6. The cheap box test filters pairs before the costly boolean call.
        /// Layer and colour are saved first so they can be restored at the end.
        /// </summary>
        private List<int> OperateItems(List<int> items)
        {
            var prevLayer = bCAD.getCurrentLayer();
            int prevColor = bCAD.getColor();

            var makeSpot = (_selectLines == 0 || _selectLines == 1);

            if (makeSpot)
            {
                bCAD.setColor(_color);

                // The layer is deleted and then recreated so it holds no curves from a previous
                // run before setLayer makes it current.
                bCAD.deleteLayer(layerName);
                bCAD.createLayer(layerName);
                bCAD.setLayer(layerName, true, true);
            }

            var objIds = new List<int>();

            for (int i = 0; i < _testItems.Count; i++)
            {
                var id = _testItems[i];
                var low1 = new double[3];
                var high1 = new double[3];

                // The outer board's bounds are read once per i. The inner board's bounds are read
                // again for every pair.
                bCAD.getObjectBound(id, low1, high1);

                reduceBound(low1, high1);

                for (var j = i + 1; j < _testItems.Count; j++)
                {
                    var id2 = _testItems[j];
                    var low2 = new double[3];
                    var high2 = new double[3];

                    bCAD.getObjectBound(id2, low2, high2);

                    reduceBound(low2, high2);

                    if (isRectIntersect(low1, high1, low2, high2))
                    {
                        // A non-empty result means the boards cross. Contains keeps each board id
                        // in items only once, while every curve id is kept.
                        int[] ids = bCAD.booleanIntercurv(id, id2);
                        if (ids != null && ids.Length > 0)
                        {
                            if (!items.Contains(id))
                            {
                                items.Add(id);
                            }
                            if (!items.Contains(id2))
                            {
                                items.Add(id2);
                            }

                            objIds.AddRange(ids);
                        }
                    }
                }
            }

            // The layer is restored only if it was switched and the saved name is non-empty. The
            // colour is restored in every case.
            if (makeSpot && !string.IsNullOrEmpty(prevLayer))
            {
                bCAD.setLayer(prevLayer, true, true);
            }
            bCAD.setColor(prevColor);

            return objIds;
        }



        /// <summary>
        /// Appends the ids of each enabled board kind in turn; a null or empty result adds nothing.
        /// </summary>
        private void CollectItems()
		{
            if (_testSimple)
            {
                var ids = getObjID(_mode, StdGuids.SimpleBoardGuid);
                if (ids != null && ids.Length > 0)
                {
                    _testItems.AddRange(ids);
                }
            }

            if (_testFigure)
            {
                var ids = getObjID(_mode, StdGuids.FiguredBoardGuid);
                if (ids != null && ids.Length > 0)
                {
                    _testItems.AddRange(ids);
                }
            }

            if (_testBent)
            {
                var ids = getObjID(_mode, StdGuids.BentBoardGuid);
                if (ids != null && ids.Length > 0)
                {
                    _testItems.AddRange(ids);
                }
            }

            if (_testProfile)
            {
                var ids = getObjID(_mode, StdGuids.ProfilesGuid);
                if (ids != null && ids.Length > 0)
                {
                    _testItems.AddRange(ids);
                }
            }
		}

		/// <summary>
		/// ModelUsed.All reads every object with the given GUID, and other modes read only the
		/// selected ones. The result may be null, which callers check.
		/// </summary>
		private int[] getObjID(int objType, Guid objGUID)
		{
			int[] items = null;
			if (objType == (int)ModelUsed.All)
            {
                items = bCAD.getAllObjects(true, objGUID);
            }
            else
            {
                items = bCAD.getSelectedObjects(objGUID);
            }

			return items;
		}

        private List<int> _testItems = new List<int>();
        /// <summary>
        /// The layer is named after the localized tool title. OperateItems and OnEditorStarted find
        /// it by this name to delete it.
        /// </summary>
        private readonly string layerName = BoardStrings.TestBoardIntersection;

        /// <summary>
        /// Clears the temporary buffer before the base stop, then forces a garbage collection.
        /// </summary>
        public override void StopTool()
        {
            bCAD.clearTempBuf();
            base.StopTool();
            GC.Collect();//заставляем сборщик очистки освободить неиспользуемую память
        }

    }


}

/*
 * Runs an interactive picking editor that gathers CAD object IDs into _objects, either from a
 * single click or from a two-click rectangle. In the FirstPoint state a left click tries a point
 * pick. When that gives a negative result and frames are enabled, the click becomes the rectangle
 * anchor and the state moves to SecondPoint, whose next click selects the rectangle and returns to
 * FirstPoint. Each pick goes through operateObjects, which filters by isCompatibleObject, the skip
 * list and duplicates, adds through AddObject or removes when flag value 8 is set, and then marks
 * held objects. A Completed result, Enter, or a right click with objects held ends the editor
 * through onOk.
 */
using System;
using System.Collections.Generic;

using CyteRel.bCAD4;
using drarebex.sys;

namespace drarebex.util.editor
{
    public class SelObjs : CurEditor
    {
        protected List<int> _objects;
        public int[] Objects
        {
            get
            {
                // Returns null rather than an empty array when nothing is held, so callers must
                // test for null.
                if (_objects.Count > 0)
                {
                    return _objects.ToArray();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Exposes the live list, so changes made through it alter the selection directly.
        /// </summary>
        public List<int> ObjectsList
        { get { return _objects; } }

        public void SetSelectItem(int item)
        {
            // Replaces the whole selection with one ID, skipping the compatibility and skip-list
            // checks.
            _objects.Clear();
            _objects.Add(item);
        }

        /// <summary>
        /// When not -1, only objects whose parent is this ID pass isCompatibleObject.
        /// </summary>
        public int _editBoard = -1;

        private int _objectsType = bCAD.pickAll;
        public int ObjectsType
        {
            get { return _objectsType; }
            set { _objectsType = value; }
        }

        private bool _dontAsk = false;

        public bool DontAsk
        {
            get { return _dontAsk; }
            set { _dontAsk = value; }
        }
        private bool _useMarkObject = true;
        public bool UseMarkObject
        {
            get { return _useMarkObject; }
            set { _useMarkObject = value; }
        }

        private bool _useFrame = true;
        public bool UseFrame
        {
            get { return _useFrame; }
            set { _useFrame = value; }
        }

        private bool _addFrosen = false;
        public bool AddFrosen
        {
            get { return _addFrosen; }
            set { _addFrosen = value; }
        }

        private List<Guid> _guids = new List<Guid>();
        public Guid[] ObjectGuids
        {
            get 
            {
                if (_guids != null)
                {
                    return _guids.ToArray();
                }
                else
                {
                    return null;
                }
            }

            set 
            {
                // Assigning null or an empty array stores null, and the getter then returns null
                // instead of an empty array. The value is passed to bCAD.getObjectsInArea on every
                // pick.
                if (value != null && value.Length > 0)
                {
                    _guids = new List<Guid>(value);
                }
                else
                {
                    _guids = null;
                }
            }
        }

        /// <summary>
        /// Starts from the standard stop list. As with ObjectGuids, assigning null or an empty
        /// array makes it null.
        /// </summary>
        private List<Guid> stopGuids = new List<Guid>(StdGuids.StopGuidsStandard);
        public Guid[] StopGuids
        {
            get
            {
                if (stopGuids != null)
                {
                    return stopGuids.ToArray();
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value != null && value.Length > 0)
                {
                    stopGuids = new List<Guid>(value);
                }
                else
                {
                    stopGuids = null;
                }
            }
        }
 
        private string _msgObjectFirst = string.Empty;
        public string MsgObjectFirst
        {
            get { return _msgObjectFirst; }
            set 
            { 
                // string.Copy throws on null, and the new prompt is shown in the status line at
                // once.
                _msgObjectFirst = string.Copy(value); 
                setStatusString(_msgObjectFirst);
            }
        }

        private string _msgObjectSecond = string.Empty;
        public string MsgObjectSecond
        {
            get { return _msgObjectSecond; }
            set { _msgObjectSecond = string.Copy(value); }
        }

        private bool _single = true;
        public bool SingeObjectSelect
        {
            get { return _single; }
            set { _single = value; }
        }

        private bool m_selected = false;
        public bool Selected
        {
            get { return m_selected; }
            set { m_selected = value; }
        }

        private bool _ignorePreSelected = false;
        public bool IgnorePreSelected
        {
            get { return _ignorePreSelected; }
            set { _ignorePreSelected = value; }
        }

        private double[] m_targetSize = new double[2] { 5, 5 };
        public double[] TargetSize
        {
            get { return m_targetSize; }
        }

        private bool _stopOnComplited = false;
        public bool StopOnComplited
        {
            get { return _stopOnComplited; }
            set { _stopOnComplited = value; }
        }

        private bool _stopOnOK = false;
        public bool StopOnOK
        {
            get { return _stopOnOK; }
            set { _stopOnOK = value; }
        }

        /// <summary>
        /// False while clicks remove objects instead of adding them. It is set from nFlags on each
        /// left click and reset to true by onInit.
        /// </summary>
        private bool _select = true;

        /// <summary>
        /// operateObjects and AddObject never add IDs listed here.
        /// </summary>
        private List<int> _skipList;
        public List<int> SkipList
        {
            get { return _skipList; }
        }

        public SelObjs(bCADEditor api, bool singleObject)
            :base(api)
        {
            _objects = new List<int>();
            _skipList = new List<int>();
            _single = singleObject;
            if (_single)
            {
                _msgObjectFirst = drarebexStrings.MsgSelectObjectSingle;
            }
            else
            {
                _msgObjectFirst = drarebexStrings.MsgSelectObjects;
            }
            _msgObjectSecond = drarebexStrings.MsgSelectRectangleSecondPoint;
			
            _state = SelObjsStates.FirstPoint;

            firstPoint = new double[3];
            firstPointScreen = new double[3];
            // Replaces the {5, 5} initializer with zeros until the first left click sets the size.
            m_targetSize = new double[2];
		}

        internal SelObjsStates _state;
        public override void onInit()
        {            
            _objects.Clear();
            m_selected = false;
            _select = true;

            if (_single)
            {
                setStatusString(_msgObjectFirst);
                _state = SelObjsStates.FirstPoint;
                return;
            }

            if (!_ignorePreSelected)
            {
                // Set before reading the current selection, so a later onInit does not take the
                // preselection again. In single mode the preselection is never used.
                _ignorePreSelected = true;
                int[] iPre = bCAD.getSelectedObjects();
                if (_objectsType != bCAD.pickAll)
                {
                    iPre = bCAD.filterObjects(iPre,
                        ObjectsType, null);
                }
                AddingResult res = TryAddSelected(iPre);
                // A non-negative result counts as accepting the preselection.
                m_selected = res >= 0;
                bool completedMatch = false;
                // Without StopOnComplited, any accepted preselection finishes the editor; with it,
                // only a Completed result does.
                if (!_stopOnComplited)
                {
                    completedMatch = true;
                }
                else
                {
                    if (_stopOnComplited && (res == AddingResult.Completed))
                    {
                        completedMatch = true;
                    }
                }

                if (m_selected)
                {
                    if (completedMatch)
                    {
                        // Finishing here returns before the state and prompt are set.
                        onOk();
                        return;
                    }
                }
            }

            _state = SelObjsStates.FirstPoint;
            setStatusString(_msgObjectFirst);
        }

        public virtual bool isCompatibleObject(int objID)
        {
            if (_editBoard != -1)
            {
                int p = bCAD.getObjectParent(objID);
                if (p != _editBoard)
                {
                    return false;
                }
            }

            return true;
        }

        public virtual AddingResult TestComplite()
        {
            return AddingResult.OK;
        }

        public virtual AddingResult AddObject(SelObjs edt, int objID)
        {
            // The skip test and the list written belong to edt, while the single-object choice
            // comes from this editor.
            if ((edt.SkipList != null) && edt.SkipList.Contains(objID))
            {
                return AddingResult.ContinueFirstPoint;
            }
            else
            {
                edt._objects.Add(objID);
                // Completed in single mode makes operateObjects stop after the first accepted
                // object.
                return _single ? AddingResult.Completed : AddingResult.OK;
            }
        }

        protected virtual AddingResult TryAddSelected(int[] objIDs)
        {
            AddingResult res = operateObjects(objIDs);
            return res;
        }

        public virtual AddingResult RemoveObject(int objID)
        {
            _objects.Remove(objID);
            bCAD.objectUnMark(objID);
            return AddingResult.OK;
        }

        protected virtual AddingResult operateObjects(int[] obj)
        {
            // A null or empty array leaves the result Error, but the marking below still runs.
            AddingResult res = AddingResult.Error;
            if (obj != null && obj.Length > 0)
            {
                if (_select)
                {
                    for (int i = 0; (i < obj.Length) &&
                        (res != AddingResult.Completed); i++)
                    {
                        for(int j = 0; (j < obj.Length) &&												
                            (res != AddingResult.Completed); j++)
                        {
                            // Each compatible ID not already held and not in the skip list goes to
                            // AddObject, until some result is Completed.
                            int objID = obj[j];
                            if (isCompatibleObject(objID))
                            {
                                if (!_objects.Contains(objID) &&
                                    !_skipList.Contains(objID))
                                {
                                    res = AddObject(this, objID);
                                }
                            }
                        }
                        
                    }
                    // When no add completed, TestComplite decides the result. The base version
                    // returns OK, so any non-empty input in select mode reports OK even if nothing
                    // was added.
                    if(res != AddingResult.Completed)
                    {
                        res = TestComplite();
                    }
                }
                else
                {
                    int i;
                    // Removal walks the array backwards and only touches held IDs; if none are
                    // held, the result stays Error.
                    for (i = obj.Length - 1; i >= 0; i--)
                    {
                        if (_objects.Contains(obj[i]))
                        {
                            res = RemoveObject(obj[i]);
                        }
                    }
                }
            }
            if (UseMarkObject)
            {
                // All held objects are marked after each operation; removed ones were already
                // unmarked by RemoveObject.
                bCAD.objectMark(_objects);
            }
            return res;
        }

        private AddingResult selectObjects(int nFlags, double[] world)
        {
            // A point pick passes the click point as both corners.
            int[] obj = bCAD.getObjectsInArea(
                world, world, true,
                _objectsType, ObjectGuids,
                _single, _dontAsk, false, StopGuids, _addFrosen);
            AddingResult res = operateObjects(obj);
            if (UseApply)
            {
                applyObjectSnap(nFlags, world);
            }
            // The click point is kept as the anchor used by the SecondPoint click and by
            // drawCursor.
            if (res < 0)
            {
                firstPoint[0] = world[0];
                firstPoint[1] = world[1];
                firstPoint[2] = world[2];
            }
            return res;
        }

        private AddingResult selectObjects(
            double[] corner_one, double[] corner_two)
        {
            // The third argument is true when the second click lies left of the anchor in world x,
            // meaning a right-to-left rectangle.
            int[] obj = bCAD.getObjectsInArea(
                corner_one, corner_two, corner_one[0] > corner_two[0],
                _objectsType, ObjectGuids,
                _single, _dontAsk, false, StopGuids, _addFrosen);
            AddingResult res = operateObjects(obj);
            return res;
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            base.onLButtonDw(nFlags, world);
            // With value 8 set in nFlags, the click removes objects instead of adding them.
            _select = (nFlags & 8) <= 0;

            // Both target sizes become twice SearchArea multiplied by TfScreen.inv[0].
            m_targetSize[0] = m_targetSize[1] = SearchArea * 2 * TfScreen.inv[0];
           
			AddingResult res = AddingResult.Error;

            switch (_state)
            {
                case SelObjsStates.FirstPoint:
                    res = selectObjects(nFlags, world);
                    if ((res < 0) && _useFrame)
                    {
						_state = SelObjsStates.SecondPoint;
						setStatusString(_msgObjectSecond);
					}
                    break;
                case SelObjsStates.SecondPoint:
					if (UseApply)
					{
						applyObjectSnap(nFlags, world);
					} 
					res = selectObjects(firstPoint, world);
					_state = SelObjsStates.FirstPoint;
					setStatusString(_msgObjectFirst);
					break;
            }
            if (res == AddingResult.Completed)
            {
				onOk();
            }
            // A result equal to zero also finishes the editor when StopOnOK is set.
            if((res == 0) && StopOnOK)
            {
                onOk();
            }
        }

        public override void onRButtonDw(int nFlags, double[] world)
        {
            // In single mode, or after an accepted preselection, a right click cancels outright.
            if (_single || m_selected)
            {
                onCancel();
                return;
            }

            switch (_state)
            {
                case SelObjsStates.FirstPoint:
                    // Objects is null when nothing is held, hence the null test.
                    if ((Objects != null) && (Objects.Length > 0))
                    {
                        onOk();
                    }
                    else
                    {
						onCancel();
                    }
                    break;
                case SelObjsStates.SecondPoint:
					// Drops the pending rectangle and returns to point picking without changing
					// the selection.
					_state = SelObjsStates.FirstPoint;
					setStatusString(_msgObjectFirst);
                    break;
            }
        }

        public override void onChar(char nChar)
        {
            // Enter finishes only when something is held, and the key still reaches the base
            // editor. Esc stops the tool and skips the base handler.
            if (nChar == '\r' && _objects.Count > 0)  //ENTER
            {
                onOk();
            }
            else if (nChar == 27) // ESC
            {
                onStopTool();
                return;
            }
            base.onChar(nChar);
        }

        public override void onKeyboard(double[] world, int validNubers)
        {
            base.onKeyboard(world, validNubers);
        }


        public virtual void drawX(double[] point0, int x, int y)
        {
            // Draws both diagonals of the box between point0 and (x, y).
            base.drawLine((int)point0[0], (int)point0[1], x, y);
            base.drawLine((int)point0[0], y, x, (int)point0[1]);
        }

		private double[] firstPoint;
		private double[] firstPointScreen;
		
        public override void drawCursor(int x, int y)
        {
			switch (_state) 
			{ 
				case SelObjsStates.SecondPoint: 
                    // The anchor is stored in world coordinates and is converted through the view
                    // and screen transforms on every cursor draw.
                    TfView.tformVector(firstPointScreen, firstPoint, false);
                    TfScreen.tformVector(firstPointScreen, firstPointScreen, false);
					drawCross(x, y);
					drawRect(firstPoint, x, y, true, true);
                    // The crossed box is drawn when the cursor is at or left of the anchor on
                    // screen.
                    if ((x <= (int)firstPointScreen[0]))
                    {
                        drawX(firstPointScreen, x, y);
                    }
                    break; 
				default: 
					drawMarker(x, y); 
					break; 
			} 
        }

        public override void onExit(EditorResult res)
        {
            bCAD.objectUnMark(Objects);
            base.onExit(res);
        }
    }
}

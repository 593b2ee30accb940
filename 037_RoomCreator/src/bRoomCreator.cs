/*
 * Registers the RoomCreator tool with bCAD and shows RoomForm modally; if the user confirms, it
 * creates a room from the form's values and stored settings. RoomSet holds one room preset with
 * its defaults, and RoomSets keeps the list of presets, renaming a preset whose name is already
 * present.
 */
using CyteRel.bCAD4;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Strings = RoomCreator.Strings;
using Room = fo.Room;
using CyteRel.Plugins.Furniture;

namespace RoomCreator
{
    [Plugin("RoomCreator")]
    public class bRoomCreator
       : bCADEditor
    {
        RoomForm _roomForm;

        /// <summary>
        /// Sets bCAD's language and the thread's UI culture from langID before yielding, so the
        /// resource strings used in the entry are looked up for that language. A single tool entry
        /// is yielded.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID               = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Salon, 
                foStrings.SalonCategoty, foStrings.PanelManufacturing, 
                RoomCreator.Strings.RoomCreator, RoomCreator.Strings.RoomCreator, 
                null, Resource.Room);
        }

        /// <summary>
        /// Shows one dialog per tool start. StopTool is called whether or not the dialog returned
        /// OK, so the tool ends after at most one room.
        /// </summary>
        protected override void OnEditorStarted()
        {
            _roomForm = new RoomForm(this);
            DialogResult ok = base.ShowModalForm(_roomForm);
            if (ok == DialogResult.OK)
            {
                CreateRoom();
            }

            StopTool();
        }

        /// <summary>
        /// Geometry and type come from the form's Room object, the name and colors from the form,
        /// and the remaining options from RoomSettings.Default. bCAD.createRoom takes length,
        /// width, height and then BottomLevel before TopLevel, an order that differs from RoomSet's
        /// room_l, room_h, room_w fields.
        /// </summary>
        void CreateRoom()
        {
            fo.Room _room = _roomForm._room;

            string _roomname = _roomForm.RoomName;
            int _floorColor = _roomForm.FloorColor;
            int _wallColor = _roomForm.WallColor;

            int _units          = RoomSettings.Default.Units;
            string _matleft     = RoomSettings.Default.MaterialLeft;
            string _matright    = RoomSettings.Default.MaterialRight;
            string _matrear     = RoomSettings.Default.MaterialRear;
            string _matfloor    = RoomSettings.Default.MaterialFloor;
            bool  _top          = RoomSettings.Default.TopLevel;
            bool  _bot          = RoomSettings.Default.DownLevel;
            bool  _floor        = RoomSettings.Default.FloorGreed;

            bCAD.createRoom(_roomname, _room._type, _units, _room.RoomLength,
            _room.RoomWidth, _room.RoomHeight, _top, _bot, _floor, _room.BottomLevel,
            _room.TopLevel, _room._levLineL, _room._lineStep, _room._floorStep, _matleft, 
            _matright, _matrear, _matfloor, _floorColor, _wallColor);
        }

        /// <summary>
        /// Closes and drops the form before calling the base StopTool, then forces a garbage
        /// collection. It also works when no form was created, because _roomForm is checked for
        /// null.
        /// </summary>
        public override void StopTool()
        {
            if (_roomForm != null)
            {
                _roomForm.Close();
                _roomForm = null;
            }

            base.StopTool();

            GC.Collect();
        }
    }

    /// <summary>
    /// These defaults apply to any field not found in room.xml or room.ini; roomType 2 is the value
    /// that ini mode 0 maps to.
    /// </summary>
    public class RoomSet
    {
        public int          units;
        public int          roomType            = 2;
        public string       RoomName            = string.Empty;
        public double       room_l              = 5000;
        public double       room_h              = 2700;
        public double       room_w              = 3000;
        public bool         top                 = true;
        public bool         bot                 = true;
        public double       lTop                = 2400;
        public double       lBot                = 1500;
        public double       _wallStep           = 50;
        public bool         floor               = true;
        public double       floorStep           = 250;
        public string       _leftWallMaterial   = string.Empty;
        public string       _rightWallMaterial  = string.Empty;
        public string       _rearWallMaterial   = string.Empty;
        public string       _floorMaterial      = string.Empty;
        public int          _wallColor          = 1;
        public int          _floorColor         = 1;
    }

    public class RoomSets
    {
        public List<RoomSet> _roomList = new List<RoomSet>();

        public RoomSets()
        {
        }

        public void Clear()
        {
            _roomList.Clear();
        }

        /// <summary>
        /// Compares names with ordinal, case-sensitive ==. On the first match, "_1" is appended
        /// once without checking the new name again, so an incoming "Hall" next to an existing
        /// "Hall" is stored as "Hall_1". The set is added in every case.
        /// </summary>
        public void AddSet(RoomSet set)
        {
            for( int i = 0; i < _roomList.Count; i++ )
            {
                RoomSet s = _roomList[i];
                if( s.RoomName == set.RoomName )
                {
                    set.RoomName += "_1";
                    break;
                }
            }
            _roomList.Add(set);
        }
    }
}

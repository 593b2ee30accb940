using IDrawing = bCAD.Drawing.IDrawing;
using Entity = bCAD.EntityObjects.Entity;
using Point = bCAD.EntityObjects.Point;
using Text = bCAD.EntityObjects.Text;

using Ref = bCAD.Reactors.Ref;
using Context = bCAD.Context;
using Begin = bCAD.CmdParams.Begin;
using GetString = bCAD.CmdParams.GetString;
using Reactors = bCAD.Reactors;
using bCAD4 = CyteRel.bCAD4.bCAD4API;
using RDOUBLE = CyteRel.bCAD4.RDOUBLE;
using DRAGMODE = bCAD.Reactors.DRAGMODE;
using SPACEMODE = bCAD.Drawing.SpaceMode;
using ESKDDimStyle = CyteRel.Plugins.ESKD.Dimensions.ESKDDimStyle;
using CadDimensionStyle = global::CadUtility.CadDimensionStyle;
using TextStyle = CyteRel.Plugins.ESKD.Dimensions.TextStyle;
using Properties;
using bCAD.EntityObjects;
using ESKD.Utilities;
using bCAD.Points;

namespace CyteRel.Plugins.ESKD.Dimensions
{
    /// <summary>
    /// Editor for depth dimensions, built on the view-based dimension editor.
    /// </summary>
    internal class EditDimDeeps : EditDimByViewBase
    {
        public EditDimDeeps(CyteRel.bCAD4.bCADEditor apiEditor)
            : base(apiEditor)
        {
            initDeeps();
            // This is set after initDeeps, so it overrides any DirAuto value that initDeeps
            // assigns.
            DirAuto = false;
        }
    }
}

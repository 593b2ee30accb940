/*
 * Places one straight profile across a box. Each insert method builds a two-point path that spans
 * the box plus its wall offsets and gives it to the profile. It then picks the cross-section
 * position from the data's direction codes and creates the body with an optional rotation. Finally
 * it shifts the body by that offset, then by the caller's transform combined with a move to the
 * box corner. The horizontal method runs along X and rotates about X; the vertical one runs along
 * Y and rotates about Y.
 */
using System.Windows.Forms;
using drarebex.geom.g3D;

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
    public class InsertProfile : ArrangePart
    {
        private double thickness;//толщина профиля 

        /// <summary>
        /// Set only by the second constructor; with the default constructor it stays null, so both
        /// insert methods return undefinedDataObject.
        /// </summary>
        fo.Profile m_prf = null;
       
        public InsertProfile()
        {
            thickness = -1;
            m_prf = null;
        }

        /// <summary>
        /// The profile is copied before it goes to the base, so setPath later changes the copy and
        /// not the caller's profile; m_prf is that copy read back from m_part.
        /// </summary>
        public InsertProfile(fo.Profile prf)
            : base(new fo.Profile(prf))
        {
            m_prf = (fo.Profile)m_part;
            thickness = -1;
        }

        public virtual ErrorLevel insertHorizontalSingle(BoxBoundary bb, InsertProfileData data, bCAD4.Tform insertTform)
        {
            // Stays undefined when createProfile returns an id of zero or less; only a created
            // body gives done.
            ErrorLevel e = ErrorLevel.undefined;
        

            if (data  == null || bb == null)
            {
                return ErrorLevel.undefinedDataInsert;
            }

            if (m_prf == null)
            {
                return ErrorLevel.undefinedDataObject;
            }

            double[] vec = new double[3] { 0, 0, 0 };

            vec[0] = -data.OffsetWallLeft;


            // Subtracting the negative start adds both offsets: Width 800, left 10 and right 15
            // give vec[0] = -10 and wid = 825, so the profile reaches past both walls.
            double wid = bb.Width + data.OffsetWallRight - vec[0];

            
            double[] points = new double[] { 0, 0, 0, wid, 0, 0 };

            ContBase.Contour contour = ContBase.Contour.MakeBy(points);
            m_prf.setPath(null, contour);
            
            // BottomToTop measures up from the bottom and both middle codes centre the profile.
            // Any other code, an unknown one included, measures down from the top: Heigth 600 and
            // OffsetTop 50 give 550.
            int vert = data.DirectionOffsetVertical;
            switch (vert)
            {
                case Furniture.ArrangeObjects.Direction.BottomToTop:
                    vec[1] = data.OffsetBottom;
                    break;
                case Direction.OppositeVertical:
                case Direction.CounterVertical:
                    vec[1] = bb.Heigth / 2;
                    break;
                default:
                case Furniture.ArrangeObjects.Direction.TopToBottom:
                    vec[1] = bb.Heigth - data.OffsetTop;
                    break;
            }

          

            // Depth follows the same pattern: BackToFront counts from the back, the middle codes
            // centre it, and every other value counts OffsetFront in from the front.
            switch (data.DirectionOffsetDeeping)
            {
                case Direction.BackToFront:
                    vec[2] = data.OffsetBack;
                    break;
                case Direction.OppositeDeepping:
                case Direction.CounterDeepping:
                    vec[2] = bb.Deeps / 2;
                    break;
                default:
                case Direction.FrontToBack:
                    vec[2] = bb.Deeps - data.OffsetFront;
                    break;
            }

            bCAD4.Tform rotTform = new CyteRel.bCAD4.Tform();
            CyteRel.bCAD4.bCAD.setColor(fo.FurnitureObject.clr3D);
            // Rotation is about the X axis through the origin, around the profile's own length,
            // and happens before any shift; ang0 leaves rotTform untouched.
            int rot = data.Rotate;
            if (rot != Furniture.ArrangeObjects.RotateAngleType.ang0)
            {
                double ang = RotateAngleType.DoubleValue(rot);
                rotTform.rotate(new double[] { 0, 0, 0 }, new double[3] { 1, 0, 0 }, ang);
            }

            ObjID = m_prf.createProfile(rotTform);

            // The first move by vec is kept in tf. The second combines the user transform with a
            // shift to MinPoint, so vec is measured from the box corner.
            if (ObjID > 0)
            {
                bCAD4.Tform shTform = new CyteRel.bCAD4.Tform();
                shTform.shift(vec[0], vec[1], vec[2]);

                tf = shTform;
                CyteRel.bCAD4.bCAD.transform(new int[1] { m_prf.ObjID }, false, shTform);

                bCAD4.Tform assTform = new bCAD4.Tform();
                shTform = new CyteRel.bCAD4.Tform();
                bCAD4.Tform usrTform = TformExt.TformDouble(insertTform, true);
                shTform.shift(bb.MinPoint.X, bb.MinPoint.Y, bb.MinPoint.Z);
                assTform.tformTform(assTform, usrTform);
                assTform.tformTform(assTform, shTform);
                CyteRel.bCAD4.bCAD.transform(new int[1] { m_prf.ObjID }, false, assTform);
                e = ErrorLevel.done;
            }

            return e;
        }

        /// <summary>
        /// Vertical counterpart of insertHorizontalSingle: the path runs up Y, the width code picks
        /// the X position, and rotation is about the Y axis.
        /// </summary>
        public virtual ErrorLevel insertVerticalSingle(BoxBoundary bb, InsertProfileData data, bCAD4.Tform insertTform)
        {
            ErrorLevel e = ErrorLevel.undefined;

            if (data == null || bb == null)
            {
                return ErrorLevel.undefinedDataInsert;
            }

            if (m_prf == null)
            {
                return ErrorLevel.undefinedDataObject;
            }

            double[] vec = new double[3] { 0, 0, 0 };

            vec[1] = -data.OffsetBottom;


            // Heigth 700, bottom 20 and top 30 give vec[1] = -20 and hei = 750, so the profile
            // reaches 20 below and 30 above the box.
            double hei = bb.Heigth + data.OffsetTop - vec[1];

         

            double[] points = new double[] { 0, 0, 0, 0,hei, 0 };

            ContBase.Contour contour = ContBase.Contour.MakeBy(points);
            m_prf.setPath(null, contour);

            // LeftToRight counts OffsetWallLeft from the left and the middle codes centre the
            // profile; any other value counts OffsetWallRight in from the right, so Width 800 with
            // right 40 gives 760.
            int vert = data.DirectionOffsetWidth;
            switch (vert)
            {
                case Furniture.ArrangeObjects.Direction.LeftToRight:
                    vec[0] = data.OffsetWallLeft;
                    break;
                case Direction.OppositeHorizontal:
                case Direction.CounterHorizontal:
                    vec[0] = bb.Width / 2;
                    break;
                default:
                case Furniture.ArrangeObjects.Direction.RightToLeft:
                    vec[0] = bb.Width - data.OffsetWallRight;
                    break;
            }



            switch (data.DirectionOffsetDeeping)
            {
                case Direction.BackToFront:
                    vec[2] = data.OffsetBack;
                    break;
                case Direction.OppositeDeepping:
                case Direction.CounterDeepping:
                    vec[2] = bb.Deeps / 2;
                    break;
                default:
                case Direction.FrontToBack:
                    vec[2] = bb.Deeps - data.OffsetFront;
                    break;
            }

            bCAD4.Tform rotTform = new CyteRel.bCAD4.Tform();
            CyteRel.bCAD4.bCAD.setColor(fo.FurnitureObject.clr3D);
            int rot = data.Rotate;
            if (rot != Furniture.ArrangeObjects.RotateAngleType.ang0)
            {
                double ang = RotateAngleType.DoubleValue(rot);
                rotTform.rotate(new double[] { 0, 0, 0 }, new double[3] { 0, 1, 0 }, ang);
            }

            ObjID = m_prf.createProfile(rotTform);

            if (ObjID > 0)
            {
                bCAD4.Tform shTform = new CyteRel.bCAD4.Tform();
                shTform.shift(vec[0], vec[1], vec[2]);

                tf = shTform;
                CyteRel.bCAD4.bCAD.transform(new int[1] { m_prf.ObjID }, false, shTform);

                bCAD4.Tform assTform = new bCAD4.Tform();
                shTform = new CyteRel.bCAD4.Tform();
                bCAD4.Tform usrTform = TformExt.TformDouble(insertTform, true);
                shTform.shift(bb.MinPoint.X, bb.MinPoint.Y, bb.MinPoint.Z);
                assTform.tformTform(assTform, usrTform);
                assTform.tformTform(assTform, shTform);
                CyteRel.bCAD4.bCAD.transform(new int[1] { m_prf.ObjID }, false, assTform);
                e = ErrorLevel.done;
            }

            return e;
        }



       
    }
}

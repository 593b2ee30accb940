#region Using directives

using System;
using System.Windows.Forms;
using CyteRel.bCAD4;

#endregion

namespace drarebex.geom.g3D
{
    /// <summary>
    /// Class for handling the system of coordinates.
    /// </summary>
    public class CoordinateSystem : TformExt
    {

        #region Internal members

        internal Point m_Origin;   //Lower level properties are introduced 
        //beacause it is easier then setting/getting them from a class      
        private Point m_OX;
        private Point m_OY;
        private Point m_OZ;

        //PointsSet containing points that will be transformed when the coordinate system is
        internal PointsSet m_points;

        #endregion

        #region Public & Protected

        #region Properties

        /// <summary>
        /// Origin of the coordinate system.
        /// Refreshes the tranformation matrix when changed.
        /// </summary>
        public Point Origin
        {
            get
            {
                return m_Origin;
            }
            set
            {
                // The value is copied into the existing instance held by the field, so m_points
                // still holds the origin object and later transformations of the set reach it.
                value.CopyTo(m_Origin);
                RefreshTform();
            }
        }

        /// <summary>
        /// OX axis.
        /// </summary>
        public Point OX
        {
            get
            {
                return m_OX;
            }
        }

        /// <summary>
        /// OX axis with the beginning in the origin
        /// of the coordinate system.
        /// </summary>
        public Point DirOX
        {
            get
            {
                // A copy is made so that subtracting the origin does not change the stored axis
                // point, e.g. OX (3,1,0) with origin (2,1,0) gives the direction (1,0,0).
                Point dirOX = new Point(m_OX);
                dirOX.Sub(m_Origin);
                return dirOX;
            }
        }

        /// <summary>
        /// OY axis.
        /// </summary>
        public Point OY
        {
            get
            {
                return m_OY;
            }
        }

        /// <summary>
        /// OY axis with the beginning in the origin
        /// of the coordinate system.
        /// </summary>
        public Point DirOY
        {
            get
            {
                Point dirOY = new Point(m_OY);
                dirOY.Sub(m_Origin);
                return dirOY;
            }
        }

        /// <summary>
        /// OZ axis.
        /// </summary>
        public Point OZ
        {
            get
            {
                return m_OZ;
            }
        }

        /// <summary>
        /// OZ axis with the beginning in the origin
        /// of the coordinate system.
        /// </summary>
        public Point DirOZ
        {
            get
            {
                Point dirOZ = new Point(m_OZ);
                dirOZ.Sub(m_Origin);
                return dirOZ;
            }
        }

        #endregion

        #region Constructors

        public CoordinateSystem()
        {
            m_Origin = new Point(Const.PointZero);               
            m_OX = new Point(Const.PointXdir);
            m_OY = new Point(Const.PointYdir);
            m_OZ = new Point(Const.PointZdir);
            // The set holds these same four Point objects, not copies, so transforming m_points
            // moves m_Origin, m_OX, m_OY and m_OZ directly; replacing any of these fields with a
            // new instance would detach it from the set.
            m_points = new PointsSet();         //The set is intialized
            //The four points are added to it
            m_points.Add(m_Origin);
            m_points.Add(m_OX);
            m_points.Add(m_OY);
            m_points.Add(m_OZ);
        }

        /// <summary>
        /// Constructor that transforms the coordinate system with a transform matrix.
        /// </summary>
        /// <param name="tf">Matrix.</param>
        /// <param name="inverse">Indicates if the matrix is inverted.</param>
        public CoordinateSystem(CyteRel.bCAD4.Tform tf, bool inverse)
            : this() //+ Each constructor executes the parametreless constructor before it's own code
                     //Thus all available fields are instantiated
        {
            ApplyTform(tf, inverse);
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="source">Copy object.</param>
        public CoordinateSystem(CoordinateSystem source)
            : this()
        { 
            // The parameterless constructor runs first, so the destination already has its own
            // points and set for CopyTo to fill; a null source throws here.
            source.CopyTo(this);
        }

        #endregion

        /// <summary>
        /// Returns the transform matrix to it's initial value, i.e. identity.
        /// Returns the points of the coordinate system also.
        /// </summary>
        public override void Identity()
        {
            // Values are copied into the existing Point objects rather than assigning new ones, so
            // the instances held by m_points stay the same.
            Const.PointZero.CopyTo(m_Origin);
            Const.PointXdir.CopyTo(m_OX);
            Const.PointYdir.CopyTo(m_OY);
            Const.PointZdir.CopyTo(m_OZ);

            base.identity();
        }

        /// <summary>
        /// Copes itself to the destination coordinate system .
        /// </summary>
        /// <param name="dest">Destination cordinate system.</param>
        public void CopyTo(CoordinateSystem dest)
        {
            // The matrix is copied first, then the four points are copied by value into the
            // destination's own instances, which keeps the destination's point set linked to its
            // fields.
            base.CopyTo(dest);  //Tform copy
            m_Origin.CopyTo(dest.m_Origin);
            m_OX.CopyTo(dest.m_OX);
            m_OY.CopyTo(dest.m_OY);
            m_OZ.CopyTo(dest.m_OZ);
        }

        #region Transformation methods
        //The points are kept in a set.
        //Each transformation over itself applies to the point set also.
        //This ensures the points will allways be in the same position as the coordinate system itself.

        /// <summary>
        /// Caunt tranformation matrix and stores it in the transform matrix of this object.
        /// </summary>
        internal virtual void RefreshTform()
        {
            CountTform(this, m_Origin, m_OX, m_OY, m_OZ);
        }

        /// <summary>
        /// Applies the transformation matrix to itself, also transformes the points of the coordinate system.
        /// </summary>
        /// <param name="tf">Transform matrix.</param>
        /// <param name="invers">If the matrix is inverted.</param>
        public override void ApplyTform(CyteRel.bCAD4.Tform tf, bool invers)
        {
            // The matrix and the four points receive the same transform with the same inverse
            // flag, so they stay in step with each other.
            base.ApplyTform(tf, invers);
            m_points.ApplyTform(tf, invers);
        }

        /// <summary>
        /// Moves the coordinate system.
        /// </summary>
        /// <param name="NewOrigin">New origin for the coordinate system.</param>
        public override void MoveTo(Point NewOrigin)
        {
            // Offset from the old origin to the new one, e.g. old origin (1,0,0) and new origin
            // (4,2,0) give (3,2,0), which is then added to each axis point.
            Point difference = new Point(NewOrigin); //To determine the offset that points will be moved with
            difference.Sub(m_Origin);

            // The new origin is copied into m_Origin instead of being assigned, so later changes
            // to the caller's point do not move this system and the set keeps its reference.
            NewOrigin.CopyTo(m_Origin); //The new origin is set
            m_OX.Shift(difference); //Points are moved with the difference
            m_OY.Shift(difference);
            m_OZ.Shift(difference);

            // The axis points are only shifted here and not pushed through m_points, so the matrix
            // is rebuilt from the four points afterwards.
            RefreshTform(); //Transform is refreshed
        }

        /// <summary>
        /// Rotates a coordinate system around the given rotate axis.
        /// </summary>
        /// <param name="res">Rotated coordinate system.</param>
        /// <param name="start">Rotation point.</param>
        /// <param name="end">Rotation axis.</param>
        /// <param name="angle">Angle.</param>
        public static void RotateTform(CoordinateSystem res, Point start, Point end,double angle)
        {
            TformExt.RotateTform(res, start, end, angle);       //+ Transform matrix is refreshed.
            //Points will also be rotated
            res.m_points.ApplyTform(res, false);
        }

        /// <summary>
        /// Rotates the coordinate system around the OX axe.
        /// </summary>
        /// <param name="angle">Angle.</param>
        public override void RotateOX(double angle)
        {
            // The current origin and axis point define the rotation axis, so the system turns
            // about its own OX line.
            RotateTform(this, m_Origin, m_OX, angle);
        }

        /// <summary>
        /// Rotates the coordinate system around the OX axe with the default angle set by the method AngleStep.
        /// </summary>
        public override void RotateOX() { RotateOX(m_AngleStep); }
        
        /// <summary>
        /// Rotates the coordinate system around the OY axe.
        /// </summary>
        /// <param name="angle">Angle.</param>
        public override void RotateOY(double angle)
        {
            RotateTform(this, m_Origin, m_OY, angle);
        }

        /// <summary>
        /// Rotates the coordinate system around the OY axe with the default angle set by the method AngleStep.
        /// </summary>
        public override void RotateOY() { RotateOY(m_AngleStep); }
        
        /// <summary>
        /// Rotates the coordinate system around the OZ axe.
        /// </summary>
        /// <param name="angle">Angle.</param>
        public override void RotateOZ(double angle)
        {
            RotateTform(this, m_Origin, m_OZ, angle);
        }

        /// <summary>
        /// Rotates the coordinate system around the OZ axe with the default angle set by the method AngleStep.
        /// </summary>
        public override void RotateOZ() { RotateOZ(m_AngleStep); }

        #endregion

        #region Drawing

        /// <summary>
        /// Draws the coordinate system in the bCAD.
        /// </summary>
        /// <returns>Returns the id's of the points in the bCAD system.</returns>
        public int[] Draw()
        {
            // The ids are stored in the order origin, OX, OY, OZ.
            int[] drawnpoints = new int[4];
            // The current drawing colour is saved so it can be restored once the four points are
            // created.
            int defcolor = bCAD.getColor();    //The current color is stored

            bCAD.setColor(6);  //Origin points
            drawnpoints[0] = bCAD.createPoint(m_Origin.ToTriplet());
            bCAD.setColor(1);  //red
            drawnpoints[1] = bCAD.createPoint(m_OX.ToTriplet());
            bCAD.setColor(3);  //green
            drawnpoints[2] = bCAD.createPoint(m_OY.ToTriplet());
            bCAD.setColor(13);  //blue
            drawnpoints[3] = bCAD.createPoint(m_OZ.ToTriplet());

            bCAD.setColor(defcolor);    //+ Default color is set to its previous value

            return drawnpoints;    
        }

        #endregion

        #endregion
    }
}

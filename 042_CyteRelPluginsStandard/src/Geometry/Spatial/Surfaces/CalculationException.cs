/*
 * Signals a failed geometric calculation with an integer reason code and no message. The nested
 * enum gives the internal constants public names. Its constructor casts the enum to int and
 * delegates to the int constructor, so both paths store the same number.
 */
using System;



using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces
{
    public class CalculationException : ApplicationException
    {
        internal const int no_error = 0;
        internal const int spline_error = 1;
        internal const int spline_surface_error = 2;
        internal const int intersection_error = 3;
        internal const int notenough_arg_error = 4;
        internal const int initialization_error = 5;
        internal const int unsuitable_object = 6;

        /// <summary> The codes above by name. </summary>
        public enum ExceptionReason
        {
            NoError = no_error,
            SplineError = spline_error,
            SplineSurfaceError = spline_surface_error,
            IntersectionError = intersection_error,
            NotEnoughArgError = notenough_arg_error,
            InitializationError = initialization_error,
            UnsuitableObject = unsuitable_object
        }

        private int _code = 0;
        /// <summary>
        /// Any int is stored as given; it is not checked against the listed codes.
        /// </summary>
        public CalculationException(int code) : base()
        {
            _code = code;
        }

        public CalculationException(ExceptionReason reason) : this((int)reason)
        {
        }

        public int Code
        {
            get { return _code; }
        }
    }
}

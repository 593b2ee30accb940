/*
******************************************************************
   Файл 'PropertyRotate.cs'
   Класс 'PropertyRotate'
******************************************************************
*/

namespace drarebex.cid3 {

    /** Класс PropertyRotate. Property rotate*/
    public class PropertyRotate : Property3D {

        public static string tagX = "AngOff=";
        public static string tagY = "XC=";
        public static string tagZ = "YC=";

        /// <summary>
        /// Passes tag ROTATE and tagX, tagY, tagZ in that order to the Property3D base. The tags
        /// are mutable statics, so reassigning them affects only instances built afterwards.
        /// </summary>
        public PropertyRotate()
            : base("ROTATE", tagX, tagY, tagZ) {
        }
    }
}

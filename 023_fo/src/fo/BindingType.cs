namespace fo {
    public class BindingType {
        /// <summary>
        /// ordinary object
        /// </summary>
        public const int SIMPLE = 1;
        /// <summary>
        /// step cylinder or component through hole
        /// </summary>
        public const int DOWEL = 4;
        /// <summary>
        /// grub cylinder
        /// </summary>
        public const int WOODSCREW = 8;
        /// <summary>
        /// cork cylinder
        /// </summary>
        public const int CORK = 16;
        /// <summary>
        /// component countersunk cylinder
        /// </summary>
        public const int CSUNKSCREW = 32;
        /// <summary>
        /// component nonthrough cylinder
        /// </summary>
        public const int CYLSCREW = 64;
        /// <summary>
        /// step cylinder
        /// </summary>
        public const int SHOLDA = 128;
        /// <summary>
        /// component hole
        /// </summary>
        public const int HOLE = 256;
        /// <summary>
        /// User Binding
        /// </summary>
        public const int USERBND = 512;
        /// <summary>
        /// fastening angle
        /// </summary>
        public const int FASTENINGANGLE = 1024;
        /// <summary>
        /// buckle
        /// </summary>
        public const int BUCKLE = 2048;
        /// <summary>
        /// component entry
        /// </summary>
        public const int COMPONENTRY = 4096;

        /// <summary>
        /// returns true if type is user defined
        /// </summary>
        /// <param name="type">number of type</param>
        /// <returns>true if type is user defined</returns>
        public static bool isUserBinding(int type) {
            return type == USERBND || type==COMPONENTRY;
        }

        public static bool isStepCilinder(int type) {
            switch (type) {
                case SIMPLE:
                case DOWEL:
                case WOODSCREW:
                case CORK:
                case CSUNKSCREW:
                case CYLSCREW:
                case SHOLDA:
                case HOLE:
                    return true;
            }
            return false;
        }

        public static bool isFasteningAngle(int type) {
            if (type == FASTENINGANGLE || type == BUCKLE) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// hinges, rails and bolts: 017's XML export leaves them out; no binding of the bank has these kinds yet
        /// </summary>
        public const int HINGE = 8192;
        public const int RAIL = 16384;
        public const int BOLT = 32768;
    }
}

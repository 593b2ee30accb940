/*
 * Holds shared file extensions, lock-file names and retry settings as static members of a class
 * with no other behaviour.
 */
namespace drarebex.sys
{
	public class StdConst
	{
		public const string ext_temp = ".temp";
		public const string ext_back = ".back";
		public const string ext_data = ".dat";
        public const string ext_init = ".ini";
        public const string ext_blk = ".mcr";
        public const string ext_blkCrypt = ".mcrc";

        public const string lockMaterials = "LockMaterials.$$$";
        public const string lockStdBinding = "LockStdBinding.$$$";
        public const string lockUsrBinding = "LockUsrBinding.$$$";
        public const string lockBinding = "LockBinding.$$$";
        public const string lockContours = "LockSections.$$$";
        public const string lockEdges = "LockEdges.$$$";
        /// <summary>
        /// retry and wait_ms are static fields rather than constants, so any code can change them
        /// at run time.
        /// </summary>
        public static int retry = 10;
        public static int wait_ms = 600;

		public StdConst()
		{
		}
	}
}

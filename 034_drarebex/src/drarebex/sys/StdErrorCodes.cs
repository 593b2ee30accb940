namespace drarebex.sys
{
	public class StdErrorCodes
	{
		/// <summary>
		/// Callers compare against zero, so OK must stay 0.
		/// </summary>
		public const int OK = 0; // no error, must be 0
		public const int objNotFind = 1; /* EPERM */
		public const int no_entry = 2; /* ENOENT */
		public const int ill_access = 5; /* EIO */
		public const int bad_desc = 6; /* ENXIO */
		public const int no_memory = 8; /* ENOEXEC */
		public const int ill_vers = 11; /* EAGAIN */
		public const int bad_parm = 13; /* EACCES */
		public const int unsuitable = 19; /* ENODEV */
		public const int not_dir = 20; /* ENOTDIR */
		public const int is_dir = 21; /* EISDIR */
		/// <summary>
		/// Values are fixed numbers that callers compare against; changing one changes their
		/// meaning.
		/// </summary>
		public const int xcross = 32;
		public const int too_large = 34; /* ERANGE */
		public const int ill_desc = 201; /* invalid open mode */
		public const int undef = 202;
		public const int errCryptKey = 4242;
	}
}

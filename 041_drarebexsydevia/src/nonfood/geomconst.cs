namespace drarebex.sydevia.nonfood{
	public class GeomConst
	{
        //Powder
		//Distance between
		public const double DIST_BETWEEN_600_SUP = (double)598d;	
		public const double DIST_BETWEEN_900_SUP = (double)898d;
		public const double DIST_BETWEEN_1200_SUP = (double)1198d;

		//Distance from sew to top
		public const double GLASS_SEW_Z_DELTA = (double)25d;
		//Distance from sew to top
		public const double PERF_SEW_Z_DELTA = (double)25d;

		//Corner sup
		public const double CORNER_SUP_X_DELTA = (double)380.129d;


		//delta from 0 of section
		//in case last section will been moved to the end
		//detail insertion from START_INS... + n*DELTA_INS...
		public const double START_INS_OBJ_L_2400 = (double)239d;
		/// <summary>
		/// Details sit at START + n*DELTA along the section and rise DELTA_Z per step, e.g. n=2
		/// gives 239+100=339.
		/// </summary>
		public const double DELTA_INS_OBJ_L_2400 = (double)50d;
		public const double DELTA_Z_INS_OBJ_L_2400 = (double)25d;
		
		public const double START_INS_OBJ_ISLE = (double)312d;
		public const double DELTA_INS_OBJ_ISLE = (double)50d;
		public const double DELTA_Z_INS_OBJ_ISLE = (double)25d;

		public const double START_INS_OBJ_STRAIGHT = (double)225d;
		public const double DELTA_INS_OBJ_STRAIGHT = (double)50d;
		public const double DELTA_Z_INS_OBJ_STRAIGHT = (double)25d;
	}
}

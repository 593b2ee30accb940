/*
 * Holds a separate set of rule-type keys for the classic object types, as two-element UInt64
 * arrays and System.Guid values paired by name. Several names match members of the RuleTypeEnum in
 * the parent nonfood namespace, such as INS_SEC_600_OBJ and INS_HOLDER_OBJ, yet each value here
 * differs, so which constant a reference gets depends on the namespace it resolves in.
 */
using System;

namespace drarebex.sydevia.nonfood.objtypes.classic
{
	

	public class RuleTypeEnum
	{
		/// <summary>
		/// INS_SEC arrays in 600, 900 and 1200 are declared ahead of their Guids; pair them by
		/// name. Only the array reference is readonly, and the elements stay writable.
		/// </summary>
		public static readonly System.UInt64[] INS_SEC_600_OBJ = new System.UInt64[]{4025479980190482780L, 11557180114059498338L};
		public static readonly System.UInt64[] INS_SEC_900_OBJ = new System.UInt64[]{12032620456651541881L, 12460005048370239350L};
		public static readonly System.UInt64[] INS_SEC_1200_OBJ = new System.UInt64[]{12834046300957721386L, 12078578918231222401L};
		public static readonly System.Guid INS_SEC_600Guid = new System.Guid("37DD60B6-CDB3-415c-A063-5A14C7B99362");
		public static readonly System.Guid INS_SEC_900Guid = new System.Guid("A6FC748D-C3D0-4d79-ACEA-D49357AE9776");
		public static readonly System.Guid INS_SEC_1200Guid = new System.Guid("B21BB11C-EF80-432a-A79F-BB87F4B1A881");
		/// <summary>
		/// Two holder keys told apart by the numbers in their names, plus the plain INS_HOLDER_OBJ
		/// below; all three are separate keys with unrelated values.
		/// </summary>
		public static readonly System.UInt64[] INS_HOLDER_90_315_OBJ = new System.UInt64[]{14262226266817775330L, 10831194750462174644L};
		public static readonly System.UInt64[] INS_HOLDER_315_400_OBJ = new System.UInt64[]{10133109725587456120L, 11375895349456059952L};
		public static readonly System.Guid INS_HOLDER_90_315Guid = new System.Guid("C5ED9B39-A3EB-46e2-9650-223D4A5FA5B4");
		public static readonly System.Guid INS_HOLDER_315_400Guid = new System.Guid("8CA0099B-9FB2-4078-9DDF-4C8C5A58BE30");
		public static readonly System.UInt64[] INS_HOLDER_OBJ = new System.UInt64[]{6993019946431105792L, 10015540897990119395L};
		public static readonly System.Guid INS_HOLDERGuid = new System.Guid("610C3297-363F-4b00-8AFE-5961D2190FE3");
		/// <summary>
		/// CENTER_SHELF here has 600, 900 and 1200 variants, one more than the KP_ and KS_ sets in
		/// the parent namespace.
		/// </summary>
		public static readonly System.UInt64[] INS_CENTER_SHELF_600 = new System.UInt64[]{4569858976374212024L, 12975203119155886856L};
		public static readonly System.UInt64[] INS_CENTER_SHELF_900 = new System.UInt64[]{4719478937953259052L, 13673088025056145581L};
		public static readonly System.UInt64[] INS_CENTER_SHELF_1200 = new System.UInt64[]{6994934173487024159L, 9489422462041976495L};
		public static readonly System.Guid INS_CENTER_SHELF_600Guid = new System.Guid("3F6B6686-E06A-45b8-B411-2E7DC5D3BB08");
		public static readonly System.Guid INS_CENTER_SHELF_900Guid = new System.Guid("417EF516-D5A4-4e2c-BDC0-911D9C1E70AD");
		public static readonly System.Guid INS_CENTER_SHELF_1200Guid = new System.Guid("6112FF91-EDEF-481f-83B1-3373BD9FEEAF");
		/// <summary>
		/// SEC keys cross the numbers 1800 and 2300 with EXT and INT, giving four pairs; the EXT
		/// arrays and Guids come before the INT ones.
		/// </summary>
		public static readonly System.UInt64[] SEC_1800_EXT = new System.UInt64[]{10102001625315493542L, 10358690291164399795L};
		public static readonly System.UInt64[] SEC_2300_EXT = new System.UInt64[]{10199479176728297990L, 11346619300680312893L};
		public static readonly System.Guid SEC_1800_EXTGuid = new System.Guid("8C3184F4-9D59-46a6-8FC1-75EFE72448B3");
		public static readonly System.Guid SEC_2300_EXTGuid = new System.Guid("8D8BD445-A6E2-4206-9D77-4A2312A4283D");
		public static readonly System.UInt64[] SEC_1800_INT = new System.UInt64[]{11682918516612745869L, 11920822554059476373L};
		public static readonly System.UInt64[] SEC_2300_INT = new System.UInt64[]{11624956938731080936L, 13578431991629839000L};
		public static readonly System.Guid SEC_1800_INTGuid = new System.Guid("A222107D-FA89-4a8d-A56F-44F4252E0D95");
		public static readonly System.Guid SEC_2300_INTGuid = new System.Guid("A15424BE-7E47-4ce8-BC70-47F46BE57A98");
		
		public RuleTypeEnum()
		{
		}
	}
}

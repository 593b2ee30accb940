/*
 * Cash-desk material codes; valid accepts only 1 (STAINLESS) and 2 (FLAX).
 */
namespace drarebex.sydevia.cashdesk
{
    
   public class EnumMaterial
   {
      public const int STAINLESS = 1;
      public const int FLAX = 2;

      public static bool valid(int val)
      {
         return val >= STAINLESS && val <= FLAX;
      }
   }
}

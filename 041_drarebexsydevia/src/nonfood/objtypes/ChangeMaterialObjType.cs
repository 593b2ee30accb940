/*
 * Material-change scope codes; valid accepts only 1 (OBJECT) through 3 (SHELVING).
 */
namespace drarebex.sydevia.nonfood.objtypes
{

   public class ChangeMaterialObjType
   {
      public const int OBJECT = 1;
      public const int SECTION = 2;
      public const int SHELVING = 3;

      public static bool valid(int val)
      {
         return val >= OBJECT && val <= SHELVING;
      }
   }
}

/*
 * Section height codes 0 to 6; the code is not the height in millimetres, and H_1650 comes last as
 * 6.
 */
namespace drarebex.sydevia.shelving
{
   public class EnumSectionHeight
   {
      public const int H_1240 = 0;
      public const int H_1450 = 1;
      public const int H_1850 = 2;
      public const int H_2250 = 3;
      public const int H_2460 = 4;
      public const int H_2670 = 5;
      public const int H_1650 = 6;
   }
}

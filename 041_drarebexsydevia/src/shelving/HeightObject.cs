using System.Windows.Forms;
using drarebex.util;
using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving
{
   /// <summary> Вспомогательный класс для хранения и вывода на экран
   /// значений высоты с его названием 
   /// </summary>
   public class HeightObject
   {
      /// <summary> Значение высоты в мм</summary>
      public int H_VALUE;

      /// <summary> Имя высоты</summary>
      private string m_text = string.Empty;

      /// <param name = "val">Значение высоты</param>
      /// <param name = "text">Имя высоты</param>
      public HeightObject(int val, string text)
      {
         H_VALUE = val;
         m_text = text;
      }

      public override string ToString()
      {
         return m_text;
      }
   }
}

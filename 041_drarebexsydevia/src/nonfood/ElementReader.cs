/*
 * Helpers for a tagged binary format in which every value is preceded by an int code, and the
 * code's range tells the value's type. readWithSkip consumes and discards one value after its code
 * has been read, which lets readers such as InsPointLines.read and InsertRule.read step over codes
 * they don't handle. Array codes are followed by an int count and then that many items.
 * getElementName reads the header of a nested element: a 0 code and then its name string. Each
 * method has two overloads that differ only in the stream class they read.
 */
using System;

namespace drarebex.sydevia.nonfood
{

   public class ElementReader
   {
      /// <summary>
      /// Ranges are inclusive. readWithSkip has no branch for the object range or for codes between
      /// ranges (for example 501 to 599), so those codes throw.
      /// </summary>
      public const int intValStart = 10;
      public const int intValEnd = 99;
      public const int doubleValStart = 100;
      public const int doubleValEnd = 500;
      public const int booleanValStart = 600;
      public const int booleanValEnd = 700;
      public const int stringValStart = 800;
      public const int stringValEnd = 900;
      public const int longValStart = 1000;
      public const int longValEnd = 1100;
      public const int objectValStart = 1200;
      public const int objectValEnd = 1300;
      public const int intArrValStart = 1400;
      public const int intArrValEnd = 1500;
      public const int doubleArrValStart = 1600;
      public const int doubleArrValEnd = 1700;
      public const int longArrValStart = 1800;
      public const int longArrValEnd = 1900;
      /// <summary>
      /// An element opens with code 0 followed by its name and closes with -1; readers loop until
      /// they see -1.
      /// </summary>
      public const int startElem = 0;
      public const int endElem = -1;

      /// <summary>
      /// Example: code 150 consumes one double, while code 1420 reads a count, say 3, and then
      /// three ints. For code 0 only the name string is consumed.
      /// </summary>
      public static void readWithSkip(int code, SupportClass.MemoryStream stream)
      {
         if (code >= intValStart && code <= intValEnd)
         {
            stream.ReadInt();
            return;
         }
         else if (code >= doubleValStart && code <= doubleValEnd)
         {
            stream.ReadDouble();
            return;
         }
         else if (code >= booleanValStart && code <= booleanValEnd)
         {
            stream.ReadBoolean();
            return;
         }
         else if ((code >= stringValStart && code <= stringValEnd) || code == startElem)
         {
            stream.ReadString();
            return;
         }
         else if (code >= longValStart && code <= longValEnd)
         {
            stream.ReadLong();
            return;
         }
         else if (code >= intArrValStart && code <= intArrValEnd)
         {
            int count = stream.ReadInt();
            stream.ReadInts(count);
            return;
         }
         else if (code >= doubleArrValStart && code <= doubleArrValEnd)
         {
            int count = stream.ReadInt();
            stream.ReadDoubles(count);
            return;
         }
         else if (code >= longArrValStart && code <= longArrValEnd)
         {
            int count = stream.ReadInt();
            stream.ReadLongs(count);
            return;
         }
         else
         {
            // Callers wrap their reads in try/catch and turn this exception into a failed read.
            throw new SystemException();
         }
      }

      public static void readWithSkip(int code, SupportClass.DataStream stream)
      {
         if (code >= intValStart && code <= intValEnd)
         {
            stream.ReadInt();
            return;
         }
         else if (code >= doubleValStart && code <= doubleValEnd)
         {
            stream.ReadDouble();
            return;
         }
         else if (code >= booleanValStart && code <= booleanValEnd)
         {
            stream.ReadBoolean();
            return;
         }
         else if ((code >= stringValStart && code <= stringValEnd) || code == startElem)
         {
            stream.ReadString();
            return;
         }
         else if (code >= longValStart && code <= longValEnd)
         {
            stream.ReadLong();
            return;
         }
         else if (code >= intArrValStart && code <= intArrValEnd)
         {
            int count = stream.ReadInt();
            stream.ReadInts(count);
            return;
         }
         else if (code >= doubleArrValStart && code <= doubleArrValEnd)
         {
            int count = stream.ReadInt();
            stream.ReadDoubles(count);
            return;
         }
         else if (code >= longArrValStart && code <= longArrValEnd)
         {
            int count = stream.ReadInt();
            stream.ReadLongs(count);
            return;
         }
         else
         {
            throw new SystemException();
         }
      }

      /// <summary>
      /// The caller must be positioned at an element header; any code other than 0 throws before
      /// the name is read.
      /// </summary>
      public static string getElementName(SupportClass.MemoryStream stream)
      {
         if (stream.ReadInt() != 0)
         {
            throw new SystemException();
         }
         return stream.ReadString();
      }

      public static string getElementName(SupportClass.DataStream stream)
      {
         if (stream.ReadInt() != 0)
         {
            throw new SystemException();
         }
         return stream.ReadString();
      }
   }
}

/*
 * A display entry for a material: ToString shows its name, and equality and hashing use type and
 * name but not guid.
 */
namespace drarebex.sydevia.nonfood.objtypes
{

   public class MaterialGui
   {

      public int type;
      public string name;
      public string guid;

      /// <summary>
      /// A new entry has type -1 and a null name; guid also starts null.
      /// </summary>
      public MaterialGui()
      {
         type = -1;
         name = null;
      }

      public override string ToString()
      {
         return name;
      }

      public override bool Equals(object o)
      {
         if (o is MaterialGui)
         {
            MaterialGui other = (MaterialGui)o;
            return type == other.type && fo.FurUtil.compareObjects(name, other.name);
         }
         return false;
      }

      public override int GetHashCode()
      {
         // Hash uses type and name, matching Equals.
         return type * 31 + (name == null ? 0 : name.GetHashCode());
      }
   }
}

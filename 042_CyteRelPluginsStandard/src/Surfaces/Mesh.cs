/*
 * Abstract base for surface meshes, holding shared visibility values, surface-type constants and
 * per-instance attachment state, with a helper that checks whether an object handle attaches as a
 * MESH3.
 */
namespace CyteRel.Plugins.Standard.Surfaces
{
   public abstract class Mesh 
   {
      protected internal int attached_to = -1;
      /// <summary>
      /// These are static, so SetInvisible and SetVisible change the values for every Mesh.
      /// </summary>
      protected internal static int invisible = 0;
      protected internal static int visible = 1;

      public const int irregular_surface = 0;
      public const int simple_surface = 1;
      public const int nurbs_surface = 2;

      // Helper variables
      protected internal bool created;
      protected internal int current_ext;
      protected internal CyteRel.bCAD4.MESH3 external_mesh;

      protected Mesh() : base()
      {
      }

      public bool IsCreated()
      {
         return created;
      }
      
      public static bool IsMesh(CyteRel.bCAD4.bCAD api, int object_Renamed)
      {
         // The handle is attached only to test its runtime type; only a MESH3 counts as a mesh.
         object Otest = CyteRel.bCAD4.OBJECT.attach(api, object_Renamed);
         return (Otest is CyteRel.bCAD4.MESH3);
      }
      
      public static void SetInvisible(int iv)
      {
         invisible = iv;
      }
      
      public static void SetVisible(int v)
      {
         visible = v;
      }

      // Set the bCAD extended data
      public abstract void SetExt(int e);
   }
}

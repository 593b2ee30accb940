

/*
 * Contract for a placer control: it takes a material list, reports its current parameters, and
 * saves or loads its settings under an application name.
 */
namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer {
   public interface IByControl
   {
		bool leave(bool showDialog);
		void setDataList(fo.material.ListMat list);
        CommonPlacerParam getCurrentParam();
        void saveToRegistry(string appName);
        void loadFromRegistry(string appName);
   }
}

/*
 * Writes the collected physical materials to the server, linking each to an existing material of
 * the same name or building a new one. Every processed entry ends with _impl set, and the
 * sheet-material writer later reads that as a body material. Appearances come from objects
 * produced by the appearance step, so that step has to run first.
 */
namespace MaterialConvertor
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using CyteRel.Works.Server;
    using CyteRel.Works.Assets;
    using CyteRel.Works.Common;
    using CyteRel.Works.Core.Measures;
    using CyteRel.Remoting;
    using CyteRel.Works.Communication;
    using CyteRel.Render;

    class WritePhysicalMaterials
    {
        public static void Write(CollectItems collector)
        {
            // One try covers the whole loop, so the first exception shows a message and leaves the
            // remaining entries unwritten.
            try
            {
                List<IPhysicalMaterial> exists = Program.Context.PhysicalMaterials();

                List<PreparePhysicalMaterial> collected = collector.physicalMaterials._list;

                for (int i = 0; i < collected.Count; i++)
                {
                    PreparePhysicalMaterial test = collected[i];

                    bool contain = false;

                    for (int j = 0; j < exists.Count; j++)
                    {
                        IPhysicalMaterial item = exists[j];

                        if (item.Name == test._name)
                        {
                            contain = true;
                            test._impl = item;
                            break;
                        }
                    }

                    if (!contain)
                    {
                        PhysicalMaterialBuilder newItem = new PhysicalMaterialBuilder(System.Guid.NewGuid());

                        newItem.Name = test._name;
                        newItem.Isotropic = false;
                        // The collected density is scaled by 1000 before use; for example, 0.7
                        // becomes 700.
                        newItem.Density = MeasureSystem.Density.CreateDefault(test._density * 1000);
                        
                        IAppearance app = test._faceApp == null ? null : test._faceApp._appearance;

                        // Falls back to a name lookup when the face reference is missing or not
                        // yet linked. Either path may still give null, which is then assigned as
                        // is.
                        if (app == null)
                            app = FindAppearanceByName(test._appearanceName, collector);
                        
                        newItem.FaceAppearance = app;

                        IPhysicalMaterial coll = (IPhysicalMaterial)(newItem.NewEntity());
                        // _impl is stored before CreateEntity, so it stays set even if the server
                        // call then throws.
                        test._impl = coll;
                        Program.Context.CreateEntity(coll);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "PhysicalMaterials", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns the first collected appearance with this name, even if its _appearance is still
        /// null.
        /// </summary>
        private static IAppearance FindAppearanceByName(string name, CollectItems collector)
        {
            List<PrepareAppearance> collected = collector.appiarances._list;

            for (int i = 0; i < collected.Count; i++)
            {
                PrepareAppearance item = collected[i];

                if (item._name == name)
                {
                    return item._appearance;
                }
            }

            return null;
        }
    }
}

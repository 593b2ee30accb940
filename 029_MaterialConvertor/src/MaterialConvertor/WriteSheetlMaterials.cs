/*
 * Writes collected board materials and their sheet sizes to the server. A board matches an
 * existing sheet material only when both name and bcadPath agree; otherwise a new material is
 * built from the collected data. The new material's body material, manufacturer and appearances
 * are taken from objects linked by earlier steps. In both cases TryAddBillet then adds a billet
 * for the board's length and width unless one of that size already exists. The wane value passed
 * in is shared by every billet created in the call.
 */
namespace MaterialConvertor
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;

    using CyteRel.Works.Server;
    using CyteRel.Works.Assets;
    using CyteRel.Works.Common;
    using CyteRel.Works.Core.Measures;
    using CyteRel.Remoting;
    using CyteRel.Works.Communication;
    using CyteRel.Render;
    using CyteRel.Works.Manufacturing;

    class WriteSheetlMaterials
    {
        public static void Write(CollectItems collector, int wane)
        {
            // A single try surrounds the loop, so one failure reports a message and stops all
            // later boards.
            try
            {
                List<ISheetMaterial> exists = Program.Context.SheetMaterials();
                    
                List<PrepareMaterial> collected = collector.materials._boardList;

                for (int i = 0; i < collected.Count; i++)
                {
                    PrepareMaterial test = collected[i];

                    bool contain = false;

                    for (int j = 0; j < exists.Count; j++)
                    {
                        ISheetMaterial item = exists[j];

                        // Name alone is not enough: the same name under a different bcadPath
                        // counts as a new material.
                        if (item.Name == test._name && item.bcadPath == test._path)
                        {
                            contain = true;
                            // An existing material is not updated; only a missing billet size is
                            // added to it.
                            TryAddBillet(item, test, wane);
                         break;
                        }
                    }

                    if (!contain)
                    {
                        SheetMaterialBuilder newItem = new SheetMaterialBuilder();

                        newItem.Name = test.Name;
                        newItem.Density = MeasureSystem.Density.CreateDefault(test._density * 1000);
                        
                        IAppearance app = test._faceApp == null ? null : test._faceApp._appearance;

                        // The name lookup runs only when a face reference exists; the same holds
                        // for back and edge below.
                        if (app == null && test._faceApp != null)
                            app = FindAppearanceByName(test._faceApp.Name, collector);

                        newItem.SurfaceAppearance = app;

                        app = test._backApp == null ? null : test._backApp._appearance;

                        if (app == null && test._backApp != null)
                            app = FindAppearanceByName(test._backApp.Name, collector);


                        newItem.BackAppearance = app;

                        app = test._edgeApp == null ? null : test._edgeApp._appearance;

                        if (app == null && test._edgeApp != null)
                            app = FindAppearanceByName(test._edgeApp.Name, collector);

                        newItem.EdgeAppearance = app;

                        newItem.ScrapSize = new SquareDimension(0, 0, MeasureSystem.Millimeter);
                        newItem.Thickness = new CyteRel.Works.Core.Measures.MeasuredValue(test._thickness, MeasureSystem.Millimeter);
                        // _bodyMaterial and _producerImpl are dereferenced without checks, so both
                        // must be set and linked by earlier steps. A null here throws and ends the
                        // loop through the catch.
                        newItem.BodyMaterial = test._bodyMaterial._impl;
                        newItem.ColorCode = Color.Black;
                        newItem.Description = test._comment;
                        newItem.Manufacturer = (IManufacturer)test._producerImpl._impl;
                        newItem.MaterialSymbol = new CyteRel.Works.Server.MaterialSymbol();
                        newItem.IgnoreThickness = false;
                        newItem.Coverable = true;
                        newItem.bcadPath = test._path;

                        ISheetMaterial coll = (ISheetMaterial)newItem.NewEntity();

                        // Created on the server before TryAddBillet, which reads its HasBillets
                        // and attaches the new billet to it.
                        Program.Context.CreateEntity(coll);

                        TryAddBillet(coll, test, wane);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "WriteSheetlMaterials", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Adds one billet of length by width millimetres to the material, unless an existing
        /// billet compares equal through SquareDimension's == operator.
        /// </summary>
        private static void TryAddBillet(ISheetMaterial material, PrepareMaterial test, int wane)
        {
            SquareDimension newDim = new SquareDimension(test._length, test._width, MeasureSystem.Millimeter);

            if (material.HasBillets)
            {
                // Billets are reached through the concrete SheetMaterial type, so a material of
                // another ISheetMaterial type fails this cast.
                List<ISheetBillet> billets = ((SheetMaterial)material).Billets;
                for (int j = 0; j < billets.Count; j++)
                {
                    ISheetBillet billet = billets[j];

                    if (billet.Dimension == newDim)
                    {
                        return;
                    }
                }
            }
            SheetBilletBuilder builder = new SheetBilletBuilder();
            
            builder._material = material;
            builder._dimension = newDim;

            // Floating-point division: a wane of 3 becomes 0.003, where integer division would
            // give 0.
            double wn = (double)wane / 1000.0d;
            
             builder.Wane = new SheetWane(MeasureSystem.Length.CreateDefault(wn));    

            ISheetBillet coll = (ISheetBillet)builder.NewEntity();

            Program.Context.CreateEntity(coll);
        }

        /// <summary>
        /// Same first-match lookup as in the physical-material writer. The result may be null when
        /// the named appearance was never created.
        /// </summary>
        private static IAppearance FindAppearanceByName(string name, CollectItems collector)
        {
            List<PrepareAppearance> collected = collector.appiarances._list;

            for(int i=0; i<collected.Count; i++)
            {
                PrepareAppearance item = collected[i];

                if(item._name == name)
                {
                    return item._appearance;
                }
            }

            return null;
        }
    }
}

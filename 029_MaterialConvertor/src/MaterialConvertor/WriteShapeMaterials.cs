/*
 * Writes the collected edge materials into Program.Context as shape materials, each with a billet.
 * For every edge entry whose _type is not 6, it looks for an existing shape material with the same
 * name and bcadPath. On a match it only adds a billet. Otherwise it builds and stores a new shape
 * material and then adds the billet. An exception stops the loop and shows its message. Entities
 * created before the exception remain.
 */
using System;
using System.Collections.Generic;
using CyteRel.Works.Assets;
using CyteRel.Works.Core;
using System.Windows.Forms;
using CyteRel.Works.Server;
using CyteRel.Works.Core.Measures;
using System.Drawing;

namespace MaterialConvertor
{
	class WriteShapeMaterials
	{
		public static void Write(CollectItems collector)
		{
			try
			{
				// The list is read once, and materials created inside the loop are not appended to
				// it. Later entries can therefore match only materials that existed before the
				// call.
				List<IShapeMaterial> materials = MaterialConvertor.Program.Context.ShapeMaterials();
				List<PrepareMaterial> edgeList = collector.materials._edgeList;
				for (int i = 0; i < edgeList.Count; i++)
				{
					PrepareMaterial test = edgeList[i];
					if (test._type != 6)
					{
						bool exists = false;
						for (int j = 0; j < materials.Count; j++)
						{
							IShapeMaterial material = materials[j];
							// A match needs both the name and the stored bcadPath to equal the
							// prepared material's _name and _path.
							if (material.Name == test._name
								&& material.bcadPath == test._path)
							{
								exists = true;
								// TryAddEdge always creates a new billet. Running Write again on
								// the same data therefore adds another billet to each matched
								// material.
								TryAddEdge(material, test);
								break;
							}
						}
						if (!exists)
						{
							ShapeMaterialBuilder shapeBuilder = new ShapeMaterialBuilder();
							shapeBuilder.Name = test._name;
							// Density is multiplied by 1000 before the measure is created, so 0.7
							// becomes 700.
							shapeBuilder.Density = MeasureSystem.Density.CreateDefault(test._density * 1000);
							// _bodyMaterial and _producerImpl must already be set. If either is
							// null, the exception goes to the catch below and ends the whole run.
							shapeBuilder.BodyMaterial = test._bodyMaterial._impl;
							shapeBuilder.ColorCode = Color.Black;
							shapeBuilder.Coverable = false;
							shapeBuilder.Density = MeasureSystem.Density.CreateDefault(test._density * 1000);
							shapeBuilder.Description = test._comment;
							shapeBuilder.IgnoreThickness = false;
							shapeBuilder.Flexible = false;
							shapeBuilder.Manufacturer = (IManufacturer)test._producerImpl._impl;
							shapeBuilder.ScrapLength = new LinearDimension(0, MeasureSystem.Millimeter);
							// A missing face appearance is allowed and leaves SurfaceAppearance
							// null.
							shapeBuilder.SurfaceAppearance = test._faceApp == null ? null : test._faceApp._appearance;
							shapeBuilder.Thickness = new MeasuredValue(test._thickness, MeasureSystem.Millimeter);
							shapeBuilder.Width = new MeasuredValue(test._width, MeasureSystem.Millimeter);
							shapeBuilder._bcadPath = test._path;
							shapeBuilder.MaterialSymbol = new MaterialSymbol();
							IShapeMaterial newMaterial = (IShapeMaterial)shapeBuilder.NewEntity();
							MaterialConvertor.Program.Context.CreateEntity(newMaterial);
							TryAddEdge(newMaterial, test);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Only the message text is shown under the caption "ShapeMaterials". The method
				// then returns normally.
				System.Windows.Forms.MessageBox.Show(ex.Message,
				"ShapeMaterials",
				MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Creates one billet for the material with the prepared length in millimetres and zero
		/// start and end wanes, then stores it in the context.
		/// </summary>
		private static void TryAddEdge(IShapeMaterial material, PrepareMaterial test)
		{
			MeasuredValue length = new MeasuredValue(test._length, MeasureSystem.Millimeter);
			ShapeBilletBuilder billetBuilder = new ShapeBilletBuilder();
			billetBuilder._material = material;
			billetBuilder._length = length;
			billetBuilder._startWane = new MeasuredValue(0, MeasureSystem.Millimeter);
			billetBuilder._endWane = new MeasuredValue(0, MeasureSystem.Millimeter);
			CyteRel.Works.Manufacturing.IShapeBillet newBillet = (CyteRel.Works.Manufacturing.IShapeBillet)billetBuilder.NewEntity();
			MaterialConvertor.Program.Context.CreateEntity(newBillet);
		}

		private static CyteRel.Render.IAppearance FindAppearanceByName(string name, CollectItems collector)
		{
			List<PrepareAppearance> appearanceList = collector.appiarances._list;
			for (int i = 0; i < appearanceList.Count; i++)
			{
				PrepareAppearance test = appearanceList[i];
				if (test._name == name)
					return test._appearance;
			}
			return null;
		}

	}
}

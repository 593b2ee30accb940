/*
 * Binds each prepared producer to a manufacturer entity in the server context. A manufacturer
 * whose name matches is reused; otherwise a new one is built and registered with sheet and shape
 * product types.
 */
using System;

namespace MaterialConvertor
{
	internal class WriteManufacturers
	{
		public static void Write(Producers list)
		{
			try
			{
				var manufacturers = Program.Context.MaterialManufacturerList();
				var pm = list._list;
				for (int i = 0; i < pm.Count; i++)
				{
					bool manufacturer_exists = false;
					var p = pm[i];
					for (int m = 0; m < manufacturers.Count; m++)
					{
						var manufacturer = manufacturers[m];
						if (((CyteRel.Works.Core.INamed)manufacturer).Name == p._name)
						{
							manufacturer_exists = true;
							p._impl = manufacturer;
							break;
						}
					}

					// With no name match, a builder is filled by UpdateManufacturer, turned into
					// an entity, stored in _impl and then created in the context.
					if (manufacturer_exists == false)
					{
						CyteRel.Works.Server.ManufacturerModifier modifier = new CyteRel.Works.Server.ManufacturerBuilder();

						UpdateManufacturer(modifier, p);

						var newManufacturer = ((CyteRel.Works.Server.ManufacturerBuilder)modifier).NewEntity();

						p._impl = newManufacturer;

						Program.Context.CreateEntity(newManufacturer);
					}
				}
			}
			catch (System.Exception ex)
			{
				// Any failure ends the whole loop; producers handled earlier keep the _impl they
				// were given.
				System.Windows.Forms.MessageBox.Show(ex.Message, "Manufacturers",
					System.Windows.Forms.MessageBoxButtons.OK);
			}
		}

		static void UpdateManufacturer(CyteRel.Works.Server.ManufacturerModifier modifier, PrepareProducer test)
		{
			modifier.Name = test._name;
			modifier.Logo = null;
			modifier.Comment = null;
			modifier.ClearProductions();
			modifier.AddProductType(CyteRel.Works.Server.SheetMaterialType.Instanse);
			modifier.AddProductType(CyteRel.Works.Server.ShapeMaterialType.Instanse);
		}
		
	}

}

/*
 * Extends the material element with lists of accessory materials and accessory operations attached
 * to a material or a profile assortment. Each list is copied out of its source collection into an
 * array and wrapped in an AdditioningListXML with a fixed element name. A list is left null when
 * its source is missing or empty, so nothing is written for it.
 */
using static SupportClass;
using fo;
using fo.material;
using drarebex.util;
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class MaterialBaseXML : MaterialXML
	{
		/// <summary>
		/// This constant hides the base DefaultTag rather than overriding it, so code naming
		/// MaterialXML.DefaultTag still gets MATERIAL.
		/// </summary>
		public new const string DefaultTag = "MATERIALBASE";

		public AdditioningListXML AdditioningMaterials;

		public AdditioningListXML AdditioningOperations;

		public MaterialBaseXML(Material mat) : base(mat)
		{
			// The cast requires the material to be a FurObjectMat; the base constructor makes the
			// same cast.
			FurObjectMat furMat = (FurObjectMat)mat;
			var matProp = furMat.m_matProp;

			if (matProp != null && matProp.accessoryMat != null && matProp.accessoryMat.Count > 0)
			{
				AccMaterialProp[] accMaterials = new AccMaterialProp[matProp.accessoryMat.Count];
				matProp.accessoryMat.CopyTo(accMaterials);
				this.AdditioningMaterials = new AdditioningListXML(accMaterials);
				this.AdditioningMaterials.ElementName = "ADDITIONINGMATERIALS";
			}
			else
			{
				this.AdditioningMaterials = null;
			}

			if (matProp != null && matProp.operation != null && matProp.operation.Count > 0)
			{
				AccOperationProp[] accOperations = new AccOperationProp[matProp.operation.Count];
				matProp.operation.CopyTo(accOperations);
				this.AdditioningOperations = new AdditioningListXML(accOperations);
				this.AdditioningOperations.ElementName = "ADDITIONINGOPERATIONS";
			}
			else
			{
				this.AdditioningOperations = null;
			}
		}

		public MaterialBaseXML(ProfileAssortment pa) : base(pa)
		{
			this.AdditioningMaterials = null;
			this.AdditioningOperations = null;

			// Without bank data both lists stay null and only the base material fields are
			// written.
			if (((FurObjectMat)pa).HaveBankData)
			{
				var assortment = pa.Assortment;

				if (assortment.AccessoryMat != null && assortment.AccessoryMat.Count > 0)
				{
					AccMaterialProp[] accMaterials = new AccMaterialProp[assortment.AccessoryMat.Count];
					assortment.AccessoryMat.CopyTo(accMaterials);
					this.AdditioningMaterials = new AdditioningListXML(accMaterials);
					this.AdditioningMaterials.ElementName = "ADDITIONINGMATERIALS";
				}

				if (assortment.Operation != null && assortment.Operation.Count > 0)
				{
					AccOperationProp[] accOperations = new AccOperationProp[assortment.Operation.Count];
					assortment.Operation.CopyTo(accOperations);
					this.AdditioningOperations = new AdditioningListXML(accOperations);
					this.AdditioningOperations.ElementName = "ADDITIONINGOPERATIONS";
				}
			}
		}

		public override void writeBody(string indent, DataStream stream)
		{
			// The lists follow the base fields, at the same indent the base writes its children
			// with.
			base.writeBody(indent, stream);
			if (this.AdditioningMaterials != null)
			{
				this.AdditioningMaterials.writeElement(indent, stream);
			}
			if (this.AdditioningOperations != null)
			{
				this.AdditioningOperations.writeElement(indent, stream);
			}
		}
	}
}

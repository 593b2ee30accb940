/*
 * Fits texture mapping transforms to the bounding box of objects. setTexture takes the box of the
 * material's own object or of a list of objects. For the pigment and/or bump channel it builds a
 * transform in getPigmTform: a scale taken from the box extents by mapping mode and type, a
 * quarter turn for types 2 and 4, and a shift to the box centre, optionally combined with the
 * current view. The rotate, scale and shift helpers each append one step to an existing Tform and
 * update its dir and inv matrices together.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard
{
	public class TextureUtils
	{
		private TextureUtils()
		{
		}
		
		public static void rotateTform(Tform tf, double angleX, double angleY, double angleZ)
		{
			Tform rt = new Tform();
			double[] v = {0.0, 0.0, 0.0};
			rt.rotate(v, angleX, angleY, angleZ);
			// dir is post-multiplied by the step and inv is pre-multiplied by the step's inv,
			// because the inverse of a product reverses the order; this keeps the pair consistent.
			Tform.matrMatrix(tf.dir, tf.dir, rt.dir);
			Tform.matrMatrix(tf.inv, rt.inv, tf.inv);
		}
		
		public static void scaleTform(Tform tf, double scaleX, double scaleY, double scaleZ)
		{
			Tform rt = new Tform();
			double[] vDummy = {0.0, 0.0, 0.0};
			rt.scale(vDummy, scaleX, scaleY, scaleZ);		
			Tform.matrMatrix(tf.dir, tf.dir, rt.dir);
			Tform.matrMatrix(tf.inv, rt.inv, tf.inv);
		}

		public static void shiftTform(Tform tf, double shiftX, double shiftY, double shiftZ)
		{
			Tform rt = new Tform();
			rt.shift(shiftX, shiftY, shiftZ);
			Tform.matrMatrix(tf.dir, tf.dir, rt.dir);
			Tform.matrMatrix(tf.inv, rt.inv, tf.inv);
		}

		private static void getAngleVal(int type, int mode, double[] angleRes)
		{
			angleRes[0] = 0.0;
			angleRes[1] = 0.0; 
			angleRes[2] = 0.0;
			// Types 2 and 4 turn the mapping a quarter turn about an axis that depends on the
			// mode. Any other type leaves all angles at zero.
			if (mode == PIGM.TMM_PLANAR)
			{
				if (type == 2) angleRes[1] = -Math.PI / 2.0;
				else if (type == 4) angleRes[0] = Math.PI / 2.0;
			}
			else if (mode == PIGM.TMM_SPHERE)
			{
				if (type == 2) angleRes[2] = -Math.PI / 2.0;
				else if (type == 4) angleRes[0] = Math.PI / 2.0;
			}
			else if (mode == PIGM.TMM_CYLINDER)
			{
				if (type == 2) angleRes[2] = -Math.PI / 2.0;
				else if (type == 4) angleRes[0] = Math.PI / 2.0;
			}
		}
		
		private static void getScaleVal(int type, int mode, double[] l, double[] h, double[] scaleRes)
		{
			if (mode == PIGM.TMM_PLANAR)
			{
				// Planar mapping scales by the box extents along two axes: z and y for type 2, x
				// and z for type 4, and x and y otherwise. The third factor stays 1. Example: l
				// (0,0,0) and h (4,2,6) with type 2 give (6,2,1).
				if (type == 2)
				{
					scaleRes[0] = Math.Abs(h[2] - l[2]);
					scaleRes[1] = Math.Abs(h[1] - l[1]);
					scaleRes[2] = 1.0;
				}
				else if (type == 4)
				{
					scaleRes[0] = Math.Abs(h[0] - l[0]);
					scaleRes[1] = Math.Abs(h[2] - l[2]);
					scaleRes[2] = 1.0;
				}
				else
				{
					scaleRes[0] = Math.Abs(h[0] - l[0]);
					scaleRes[1] = Math.Abs(h[1] - l[1]);
					scaleRes[2] = 1.0;
				}
			}
			else if (mode == PIGM.TMM_SPHERE)
			{
				// Sphere mapping is not scaled by the box at all.
				scaleRes[0] = 1.0;
				scaleRes[1] = 1.0;
				scaleRes[2] = 1.0;
			}
			else if (mode == PIGM.TMM_CYLINDER)
			{
				// Cylinder mapping scales only its second axis, by the box extent along x for type
				// 2, along z for type 4, and along y otherwise.
				if (type == 2)
				{
					scaleRes[0] = 1.0;
					scaleRes[1] = Math.Abs(h[0] - l[0]);
					scaleRes[2] = 1.0;
				}
				else if (type == 4)
				{
					scaleRes[0] = 1.0;
					scaleRes[1] = Math.Abs(h[2] - l[2]);
					scaleRes[2] = 1.0;
				}
				else
				{
					scaleRes[0] = 1.0;
					scaleRes[1] = Math.Abs(h[1] - l[1]);
					scaleRes[2] = 1.0;
				}
			}
		}
		
		private static void getShiftVal(double[] l, double[] h, double[] shiftRes)
		{
			// The centre of the box: l (0,0,0) and h (4,2,6) give (2,1,3).
			shiftRes[0] = (l[0] + h[0]) / 2.0;
			shiftRes[1] = (l[1] + h[1]) / 2.0;
			shiftRes[2] = (l[2] + h[2]) / 2.0;
		}
		
		private static Tform getPigmTform(bool UCS, int type, int mode, double[] l, double[] h)
		{
			double [] angleRes = new double[3];
			double[] scaleRes = new double[3];
			double[] shiftRes = new double[3];

			getAngleVal(type, mode, angleRes);
			getScaleVal(type, mode, l, h, scaleRes);
			getShiftVal(l, h, shiftRes);

			// Order matters here: scale, then rotate, then shift, each appended to rt.
			Tform rt = new Tform();
			scaleTform(rt, scaleRes[0], scaleRes[1], scaleRes[2]);
			rotateTform(rt, angleRes[0], angleRes[1], angleRes[2]);
			shiftTform(rt, shiftRes[0], shiftRes[1], shiftRes[2]);
			
			if (UCS)
			{
				Tform curView = bCAD.getViewTform();
				// With UCS, dir is combined with the view's inv and inv with the view's dir.
				Tform.matrMatrix(rt.dir, rt.dir, curView.inv);
				Tform.matrMatrix(rt.inv, curView.dir, rt.inv);
			}
			
			return rt;
		}
		
		public static void setTexture(bCAD api, MATERIAL material, bool UCS, int type, bool pigm, bool bump, List<int> objects)
		{
			bCAD.setTformIdentity();
			double [] l = new double[3];
			double [] h = new double[3];
			// Without a list the box comes from the object of material.ser; otherwise it spans all
			// the listed objects.
			if (objects == null || objects.Count == 0)
				bCAD.getObjectBound(material.ser, l, h, UCS); 
			else
				bCAD.getObjectsBound(objects, l, h, UCS);
			
			if (pigm)
			{
				material.Pigm.tform = getPigmTform(UCS, type, material.Pigm.Mmode, l, h);
				// Tiling is set to 1 in both directions to go with the fitted transform.
				material.Pigm.Image.TileU = 1;
				material.Pigm.Image.TileV = 1;
			}
			
			if (bump)
			{
				material.Bump.tform = getPigmTform(UCS, type, material.Bump.Mmode, l, h);
				material.Bump.Image.TileU = 1;
				material.Bump.Image.TileV = 1;
			}
			
			material.apply(api);
			if (objects != null)
			{
				// The loop starts at index 1. Each further object gets its own attached material,
				// receives the same Pigm and/or Bump, and applies it; objects[0] is not visited
				// here.
				for (int i = 1; i < objects.Count; i++)
				{
					MATERIAL curMaterial = MATERIAL.attach(api, objects[i]);
					if (pigm)
						curMaterial.Pigm = material.Pigm;
					if (bump)
						curMaterial.Bump = material.Bump;
					curMaterial.apply(api);
				}
			}
		}
	}
	
	
}

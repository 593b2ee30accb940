/*
 * Places the objects a binding form creates. On OK it hides them, drags a preview to a picked
 * insertion point, and moves them there. It then keeps applying moves for further picks until a
 * pick returns non-zero. On Retry it asks for two points and returns an angle in degrees through
 * the ref parameter. Any other dialog result returns -1.
 */
using System;
using System.Windows.Forms;
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Properties;

namespace CyteRel.Plugins.ESKD
{
	/// <summary>
	/// Places created binding objects interactively.
	/// </summary>
	public class BindingInserter
	{
		//*******
		public static int insertAction(DialogResult res, ref double angle, IBinding form)
		{
			if(res==DialogResult.OK){
				int n=0;
				int[] obj=form.CreateObjects();

				// A negative first handle means creation failed, so 1 is returned and nothing is
				// placed.
				if(obj[n]<0){
					return 1;
				}
				bCAD.objectVisibility(obj, false);
				double[] sp=new double[3];
				double[] ip=new double[3];
				int ret=0;

				bCAD.setFantom(sp, obj);
				ret=bCAD.getCoord(Strings.INSPOINT, ip, 0);
				if (ret!=0){
					bCAD.clearFantom();
					// On cancel every created object is deleted.
					for(int i=0;i<obj.Length;i++){
						bCAD.deleteObject(obj[i]);
					}
					return ret;
				}
				bCAD.translate(obj, false, sp, ip);
				bCAD.objectUnMark(obj);
				bCAD.objectVisibility(obj, true);
				// The placed point becomes the base that later picks are measured from.
				sp[0]=ip[0];sp[1]=ip[1];sp[2]=ip[2];
				bCAD.fixState(0);
				bCAD.setFantom(sp, obj);
				int[] cord=new int[1];
				do {
					ret=bCAD.getCoord(Strings.INSPOINT, ip, 0);
					if (ret==0){
						bCAD.translate(obj, cord, true, sp, ip);
						bCAD.fixState(0);
						bCAD.setFantom(sp, obj);
					}
				} while (ret==0);
				bCAD.clearFantom();
				return ret;
			}else if(res==DialogResult.Retry){
				double[] p1=new double[3];

				int ret=bCAD.getCoord(Strings.ID_FIRST_POINT, p1, bCAD.rubberNone);
				if(ret!=0){
					return ret;
				}
				bCAD.setRubberStart(p1);
				ret=bCAD.getAngle(Strings.ID_SECOND_POINT, p1);
				if (ret!=0){
					return ret;
				}
				// Converts radians to degrees, e.g. 1.5708 gives 90.
				angle=p1[0]*180/Math.PI;
				p1[0]=p1[1]=p1[2]=0;
				bCAD.setRubberStart(p1);
				return 0;
			}else{
				return -1;
			}
		}
	}
}

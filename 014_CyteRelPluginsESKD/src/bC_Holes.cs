/*
 * A bCAD command that inserts centre-hole symbols. bcadmain runs a loop: it shows C_HolesForm on
 * the last used page, builds the symbol at the origin through CreateObject, scales and rotates it
 * there, and lets the user place it at picked points until a pick fails. CreateObject reads sizes
 * from C_HolesData tables according to the form's State and DIndex, passes them to a CentreHoles
 * drawing method, and groups the result under the hole name. The dialog opens again after each run
 * unless getCoord returned -1.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.smp;
using CyteRel.Plugins.ESKD.C_Holes;
using CyteRel.Plugins.ESKD.Properties;

namespace CyteRel.Plugins.ESKD
{
	[Plugin("ESKD.bC_Holes")]
	public class bC_Holes : bCAD
	{
        /// <summary>
        /// This is an iterator, so the language id and UI culture are set only when a caller
        /// enumerates it, just before the entry built from Strings resources is yielded.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, Strings.ESKD, Strings.Documents, Strings.CentreHoles, Resources.C_hole_x16);
        }

		/// <summary>
		/// prm holds the getCoord result: 0 means a point was picked, -1 ends the command, and any
		/// other value reopens the dialog.
		/// </summary>
		public override void bcadmain()
		{
			int PageForm = 0;			// номер страницы на форме
			int prm;
			do
			{
				C_HolesForm form = new C_HolesForm(PageForm);
				DialogResult DlgRes = ShowModalForm(form);
				if (DlgRes != DialogResult.OK)
				{
					return;		// нажата не клавиша ОК
				}
				double[] pnt = new double[3];
				int[] o_id = this.CreateObject(form);
				// A negative id means the object could not be created; the command ends without
				// reopening the dialog.
				if (0 > o_id[0])
				{
					return;		// нельзя отобразить объект 
				}
				PageForm = form.GetPage();		// запоминаем страницу
                double[] InPoint1 = new double[3];       // базовая точка для вставки
                double[] InPoint2 = new double[3];       // вторая точка оси поворота

				// InPoint1 is the origin, and InPoint2 lies above it at z = 30, so the rotation
				// axis is vertical and the symbol turns in the XY plane; for example, Angle 90
				// becomes π/2 radians.
				InPoint2[0] = InPoint1[0];
				InPoint2[1] = InPoint1[1];
				InPoint2[2] = 30;
				double k = form.inScale();		// масштаб

				// X and Y are scaled by k and Z by 1, about the origin, before rotating, so both
				// transforms act around the point where the object was built.
				scale(o_id, false, InPoint1, k, k, 1);
				rotate(o_id, false, InPoint1, InPoint2, form.Angle * System.Math.PI / 180);

				setFantom(InPoint1, o_id);		// фантом при начальной вставке 

				prm = getCoord(C_HolesResource.ID_BASE_POINT, pnt, 0);
				if (prm == 0)
				{
					// The object moves from the origin to the picked point, and InPoint1 then
					// takes that point, so the phantom and all later moves start from where the
					// object now sits.
					translate(o_id, false, InPoint1, pnt);		// перенос объекта на первоначальную точку вставки
					InPoint1[0] = pnt[0];
					InPoint1[1] = pnt[1];
					InPoint1[2] = pnt[2];

					objectUnMark(o_id);
					fixState(0);
					// перенос объекта для следующих вставок, устанвливая фантом не меняющий объект

					setFantom(InPoint1, o_id);

					int[] reventId = { 0 };		// реверсивные объекты

                    do
                    {
                        prm = getCoord(C_HolesResource.ID_BASE_POINT, pnt, 0);
                        if (prm == 0)
                        {
                            // InPoint1 is not updated in this loop, so every later pick is
                            // measured from the first placed point.
                            translate(o_id, reventId, true, InPoint1, pnt);
                            fixState(0);		// фиксация объекта

                            // перенос объекта для следующих вставок, устанвливая фантом не меняющий объект

                            setFantom(InPoint1, o_id);
                        }
                    }
                    while (prm == 0);
                }
				else
				{
					// The first pick did not return 0; the phantom is removed, and the outer loop
					// reopens the dialog unless prm is -1.
					clearFantom();
				}
			}
			while (prm != -1);
			clearFantom();
		}
		private int[] CreateObject(C_HolesForm form)  // отображение объекта
		{
			double D_value = form.D_value;   // диаметр
			double L_value = form.L_value;	// длина
			double Alfa = form.Alfa;		// угол
			string Hole = form.HoleName;		// имя
			int AType = form.DIndex;
			double inScale = form.inScale();

			// Line thickness is D/10 times the scale, capped at 1: D = 2 at scale 12 gives 2.4, so
			// 1; D = 0.5 at scale 1 gives 0.05.
			double thickness = D_value/10 * inScale;   
			thickness = thickness > 1 ? 1 : thickness;


			CentreHoles СentreHole = new CentreHoles(thickness, form.DrawingColor);   // в зависимости от цвета пера
			DrawObject dr = new DrawObject(thickness, 0, form.DrawingColor);
			dr.Scale = inScale;

			int View = form.View;

			double[] p = new double[3];
			C_HolesData data = new C_HolesData();
			p[0] = 0;
			p[1] = 0;
			p[2] = 0;

			// State selects forms 1 to 9. Forms 1, 2 and 9 use angle 60 and forms 3 and 4 use 75.
			// The table row is DIndex, shifted by +2 for form 2, +1 for form 6 and +6 for form 9.
			// Any other State draws nothing, but the group is still made.
			switch (form.State)
			{
				case 1:   // Ф1
					СentreHole.drawFormAC(p, D_value, data.tABT[AType].l, data.tABT[AType].l1, 60, View);
					break;
				case 2:				// Ф2
					СentreHole.drawFormBE(p, D_value, data.tABT[AType + 2].d2, data.tABT[AType + 2].l, data.tABT[AType + 2].l2, 60, View);
					break;
				case 3:				// Ф3
					СentreHole.drawFormAC(p, D_value, data.tCE[AType].l, data.tCE[AType].l1, 75, View);
					break;
				case 4:				// Ф4
					СentreHole.drawFormBE(p, D_value, data.tCE[AType].d2, data.tCE[AType].l, data.tCE[AType].l2, 75, View);
					break;
				case 5:				// Ф5
					СentreHole.drawFormF(p, data.tFH[AType].d, D_value, data.tFH[AType].l, data.tFH[AType].l1, L_value, data.tFH[AType].p, Alfa, data.tFH[AType].a, View);
					break;
				case 6:				// Ф6
					AType++;
					СentreHole.drawFormHP(p, data.tFH[AType].d, D_value, data.tFH[AType].d3, data.tFH[AType].l2, data.tFH[AType].l3, L_value, data.tFH[AType].p, Alfa, data.tFH[AType].a, View);
					break;
				case 7:				// Ф7
					СentreHole.drawFormHP(p, data.tP[AType].d, D_value, data.tP[AType].d3, data.tP[AType].l, data.tP[AType].l1, L_value, data.tP[AType].p, Alfa, data.tP[AType].a, View);
					break;
				case 8:				// Ф8
					СentreHole.drawFormR(p, D_value, data.tR[AType].d1, data.tR[AType].l, data.tR[AType].r, View);
					break;
				case 9:				// Ф9
					AType = AType + 6;
					СentreHole.drawFormT(p, D_value, data.tABT[AType].d3, data.tABT[AType].l, data.tABT[AType].l2, data.tABT[AType].l3, 60, View);
					break;
			}

			int[] oid = new int[1];
			// The array holds one id; bcadmain treats a negative value as failure.
			oid[0] = dr.makeNamedGroup(СentreHole.getID(), Hole);   // создание группы объектов
			return oid;
		}
	}
}

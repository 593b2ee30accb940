namespace SydeVia
{
    using drarebex.sydevia.nonfood;
    using drarebex.sydevia.nonfood.objtypes;
    using CyteRel.bCAD4;

    public class bNonFoodInit
    {
        /// <summary>
        /// Builds support part 57555 from the first picked object and saves it as a block file.
        /// </summary>
        private void createQuoterOf57555(bCADEditor ctxt)
        {
            double num = 1471.0;
            double num2 = 225.0;
            double num3 = 300.0;
            double num4 = 50.0;
            double num5 = 20.0;
            double y = num2;
            InsPointPointsDir ins = new InsPointPointsDir(new Tform());
            // Points with +z direction sit at z = +20, and those with -z at z = -20, so each
            // series faces outward from its own side.
            int series = ins.addNewSeries(new double[] { 0.0, 0.0, 1.0 });
            int idx = ins.addNewSeries(new double[] { 0.0, 0.0, -1.0 });
            // Rows of four points at x = ±300, z = ±20, stepping y by 50 from 225; the last row is
            // y = 1425, since 1475 fails the check, giving 25 rows and 50 points per series.
            do
            {
                ins.addPoint(series, new double[] { num3, y, num5 });
                ins.addPoint(series, new double[] { -num3, y, num5 });
                ins.addPoint(idx, new double[] { num3, y, -num5 });
                ins.addPoint(idx, new double[] { -num3, y, -num5 });
                y += num4;
            }
            while (y < num);

            InsertRulesList rules = new InsertRulesList();
            rules.addRule(new InsertRule(RuleTypeEnum.INS_SUPPORT_OBJ, ins));

            SingleObject obj = new SingleObject();
            obj.AddToReport = false;
            obj.setCode("57555_part");
            obj.setCoordSystem(CoordSystem.identity());
            obj.InsertAngularly = false;
            obj.setMaterialType(1);
            obj.setInsertRulesList(rules);

            int[] ids = bCAD.pickObject(true, bCAD.pickAll, new double[] { 0.0, 0.0, 0.0 });

            // Only the first picked id is used; an empty pick throws here before anything is
            // saved.
            obj.setObjectId(ids[0]);
            obj.toBCAD();
            // Relies on getAppletDir ending with a separator, as nothing is inserted between the
            // parts.
            string str3 = bCAD.getAppletDir() + @"Briririx\mcr\" + "57555_part.mcr";
            bCAD.saveBlock(str3, "57555_part", new double[] { 0.0, 0.0, 0.0 }, ids[0]);
        }
    }
}

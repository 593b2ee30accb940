/*
 * Builds a support-insert part in the bCAD editor. Two point series with opposite z directions are
 * filled with mirrored points and wrapped in an insert rule. The rule is attached to a
 * SingleObject bound to the first picked object, and that object is saved as a block file under
 * the applet directory.
 */
namespace SydeVia
{
    using drarebex.sydevia.nonfood;
    using drarebex.sydevia.nonfood.objtypes;
    using CyteRel.bCAD4;

    public class bNonFoodInit
    {
        private void createQuoterOf57555(bCADEditor ctxt)
        {
            double yEnd = 1471.0;
            double yStart = 225.0;
            double x = 300.0;
            double yStep = 50.0;
            double z = 20.0;
            double y = yStart;
            InsPointPointsDir ins = new InsPointPointsDir(new Tform());
            int series = ins.addNewSeries(new double[] { 0.0, 0.0, 1.0 });
            int idx = ins.addNewSeries(new double[] { 0.0, 0.0, -1.0 });
            // The do-while runs for y = 225, 275, … 1425, which is 25 passes because 1475 is not
            // below 1471. Each pass adds two points to each series, giving 50 points per series,
            // mirrored at x = ±300.
            do
            {
                ins.addPoint(series, new double[] { x, y, z });
                ins.addPoint(series, new double[] { -x, y, z });
                ins.addPoint(idx, new double[] { x, y, -z });
                ins.addPoint(idx, new double[] { -x, y, -z });
                y += yStep;
            }
            while (y < yEnd);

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

            obj.setObjectId(ids[0]);
            obj.toBCAD();
            string blockFile = bCAD.getAppletDir() + @"Briririx\mcr\" + "57555_part.mcr";
            bCAD.saveBlock(blockFile, "57555_part", new double[] { 0.0, 0.0, 0.0 }, ids[0]);
        }
    }
}

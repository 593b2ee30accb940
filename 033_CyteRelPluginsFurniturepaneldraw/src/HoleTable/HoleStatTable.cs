/*
 * Sends hole statistics rows built by the base TableStringCreator, with tab-separated fields and
 * an empty STR_END, to the bCAD statistics page via traceMessage; the begin and end hooks do
 * nothing, and empty strings are skipped.
 */
using System;
using System.Collections.Generic;

namespace CyteRel.Plugins.Furniture.paneldrawing.HoleTable {
	public class HoleStatTable : TableStringCreator {
		
		public HoleStatTable(String projectName, List<DrawingPanel> panels,
							 int corner, bool useStep, double stepVal)
		: base(projectName, panels, corner, useStep, stepVal, '\t') {
			STR_END = String.Empty;
		}

		protected internal override void beginCreateTable() {}
		
		protected internal override void endCreateTable() {}

		protected internal override void putString(String str) {
			if (String.IsNullOrEmpty(str)) {
				return;
			}
			bCAD4.bCAD.traceMessage(str, bCAD4.bCAD.pageStatistics);
		}
	}
}

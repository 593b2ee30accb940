/*
 * Enum of insert stages: None (zero), Move and Copy.
 */
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.Prof;
using fo;
using fo.material;

namespace CyteRel.Plugins.Furniture.Boards {
	enum InsertStage {
		None = 0,
		Move,
		Copy
	}
}

/*
 * Holds the full set of build parameters for one wardrobe: overall size, ceiling, floor, plinth
 * and top cover, back panel, sections, doors, shelves, ribs, mirror and drawer materials, plus
 * name and code. The class has no behaviour beyond its constructor, so any logic that reads these
 * fields lives elsewhere. The constructor gives every instance a complete default state: 16-thick
 * boards, a 20-thick floor 100 up, no cover strips, doors on and a back panel on. Materials come
 * in matching groups of five fields (material, face, back, an int type and an edge), and every
 * group starts null with type 0.
 */
namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    /// Plain mutable data holder: every field is public, so callers set values directly and nothing
    /// checks ranges or keeps fields consistent with each other.
    /// </summary>
    public class WardroabeCupe
    {
        // topStyle: the ceiling between the sides and over the partitions, over the sides, or one
        // piece a section. bottomStyle: the floor at floorLevel between the sides, one piece a
        // section, or under the sides. doorStyle: doors over the front, sliding, or inset.
        public const byte CEILING_BELOW = 1, CEILING_ABOVE = 2;
        /// <summary>
        /// The three floor codes are 1 to 3 in the order the comment above lists the floor options.
        /// </summary>
        public const byte FLOOR_BELOW = 1, FLOOR_IN_SECTION = 2, FLOOR_ABOVE = 3;
        /// <summary>
        /// Door style codes, stored in doorStyle as a byte.
        /// </summary>
        public const byte OVERLAP = 1, SLIDER = 2;

        /// <summary>
        /// These three sizes are set by field initializers, which run before the constructor body;
        /// the constructor leaves them alone, so a new instance is 2200 by 1000 by 500.
        /// </summary>
        public double cupeH = 2200.0;
        public double cupeW = 1000.0;
        public double cupeD = 500.0;
        /// <summary>
        /// r_delta_horiz, topCoverTexture, topCoverEdges, botCoverTexture, botCoverEdges,
        /// doorTexture, door_edges, door_deltawall, door_s, openDoor, topCoverOverhang, setLamp and
        /// lampDiameter are never assigned in the constructor, so they keep the language defaults
        /// of 0 or false.
        /// </summary>
        public double r_delta_horiz;
        public double topTexture;
        public double topCoverTexture;
        public int topCoverEdges;
        public byte bottomStyle;
        public double botFacet;
        public double floorLevel;
        public double botTexture;
        public double botThickness;
        public bool botCover;
        public double botLanding;
        public double botCoverH;
        public double botCoverT;
        public double botCoverTexture;
        public int botCoverEdges;
        public bool setDoor;
        public double doorLevel;
        public byte doorStyle;
        public double doorTexture;
        public double doorThickness;
        public int door_edges;
        public double door_deltawall;
        public double door_s;
        public bool openDoor;
        public double topCoverOverhang;
        public bool setLamp;
        public double lampDiameter;
        /// <summary>
        /// First of the five-field material groups; the pattern repeats below for vertical boards,
        /// top, back panel, top cover, floor, floor cover, doors, shelves, ribs, mirror and the
        /// three drawer parts.
        /// </summary>
        public fo.Material material;
        public fo.Material faceMaterial;
        public fo.Material backMaterial;
        public int m_eMatType;
        public fo.Material edgeMaterial;
        public fo.Material materialVert;
        public fo.Material faceMaterialVert;
        public fo.Material backMaterialVert;
        public int m_eMatVertType;
        public fo.Material edgeMaterialVert;
        public fo.Material materialTop;
        public fo.Material faceMaterialTop;
        public fo.Material backMaterialTop;
        public int m_eMatTopType;
        public fo.Material edgeMaterialTop;
        public double texture;
        public double thickness;
        public int korp_vert_edges;
        public int top_cover_edges;
        public int bottom_cover_edges;
        public int section_edges;
        public double secTexture;
        public fo.Material r_mat;
        public fo.Material faceR_mat;
        public fo.Material backR_mat;
        public int m_eR_MatType;
        public fo.Material edgeR_mat;
        public bool create_back_Panel;
        public double r_tex;
        public double r_t;
        public bool bySection;
        public bool byRib;
        public double r_landing;
        public double r_delta_side;
        public double secDelta;
        /// <summary>
        /// Section array; starts null, so an instance has no sections until one is assigned.
        /// </summary>
        public Section[] _sec;
        public bool create_ceiling;
        public byte topStyle;
        public bool topCover;
        public double topLanding;
        public double topCoverH;
        public double topCoverT;
        public fo.Material topCoverMaterial;
        public fo.Material faceTopCoverMaterial;
        public fo.Material backTopCoverMaterial;
        public int m_eMatTopCoverType;
        public fo.Material edgeTopCoverMaterial;
        public bool create_floor;
        public fo.Material botMaterial;
        public fo.Material faceBotMaterial;
        public fo.Material backBotMaterial;
        public int m_eMatBotType;
        public fo.Material edgeBotMaterial;
        public fo.Material botCoverMaterial;
        public fo.Material faceBotCoverMaterial;
        public fo.Material backBotCoverMaterial;
        public int m_eMatBotCoverType;
        public fo.Material edgeBotCoverMaterial;
        public fo.Material doorMaterial;
        public fo.Material faceDoorMaterial;
        public fo.Material backDoorMaterial;
        public int m_eMatDoorType;
        public fo.Material edgeDoorMaterial;
        /// <summary>
        /// Door array; also starts null, and setDoor being true does not create any doors by
        /// itself.
        /// </summary>
        public DoorFur[] door;
        /// <summary>
        /// Six separate binding objects, one per part kind: case, partition, shelf, drawer, cover
        /// and rib.
        /// </summary>
        public BindingFur caseBnd;
        public BindingFur partitionBnd;
        public BindingFur shelfBnd;
        public BindingFur drawerBnd;
        public BindingFur coverBnd;
        public BindingFur ribBnd;
        public fo.Material materialShelf;
        public fo.Material faceMaterialShelf;
        public fo.Material backMaterialShelf;
        public double shelf_gap;
        public int m_eMatShelfType;
        public fo.Material edgeMaterialShelf;
        public fo.Material materialRib;
        public fo.Material faceMaterialRib;
        public fo.Material backMaterialRib;
        public int m_eMatRibType;
        public fo.Material edgeMaterialRib;
        public fo.Material materialMirror;
        public fo.Material faceMaterialMirror;
        public fo.Material backMaterialMirror;
        public int m_eMatMirrorType;
        public fo.Material edgeMaterialMirror;
        public double ribTexture;
        public double shelfTexture;
        public double vertThickness;
        public double topThickness;
        public double rotateAngle;
        public string name;
        public string code;
        public fo.Material dr_f_material;
        public fo.Material dr_faceF_material;
        public fo.Material dr_backF_material;
        public int m_eMatDrFaceType;
        public fo.Material dr_edgeF_material;
        public fo.Material dr_b_wallmaterial;
        public fo.Material dr_faceB_wallmaterial;
        public fo.Material dr_backB_wallmaterial;
        public int m_eMatDrWallType;
        public fo.Material dr_edgeB_wallmaterial;
        public fo.Material dr_b_botmaterial;
        public fo.Material dr_faceB_botmaterial;
        public fo.Material dr_backB_botmaterial;
        public int m_eMatDrBotType;
        public fo.Material dr_edgeB_botmaterial;
        
        /// <summary>
        /// Sets every default except the three overall sizes; the assignments run in field order,
        /// so a later assignment to the same field wins.
        /// </summary>
        public WardroabeCupe()
        {
            // Literal 1 matches FLOOR_BELOW, but the literal is not tied to the constant, so
            // changing the constant's value would not change this default.
            bottomStyle = 1;
            botFacet = 50d;
            floorLevel = 100d;
            botTexture = 0d;
            // The floor defaults to 20 thick while the side, top and other boards default to 16,
            // and the back panel to 5.
            botThickness = 20d;
            botLanding = 0d;
            botCover = false;
            // Floor cover height and thickness default to 100 and 16, the same as the top cover at
            // topCoverH and topCoverT; both covers start switched off.
            botCoverH = 100d;
            botCoverT = 16d;
            secTexture = 0d;
            topTexture = 0d;
            setDoor = true;
            doorLevel = 0d;
            // Literal 1 matches OVERLAP, so new wardrobes start with doors over the front.
            doorStyle = 1;
            doorThickness = 16d;
            material = null;
            faceMaterial = null;
            backMaterial = null;
            m_eMatType = 0;
            edgeMaterial = null;
            materialVert = null;
            faceMaterialVert = null;
            backMaterialVert = null;
            m_eMatVertType = 0;
            edgeMaterialVert = null;
            materialTop = null;
            faceMaterialTop = null;
            backMaterialTop = null;
            m_eMatTopType = 0;
            edgeMaterialTop = null;
            texture = 0d;
            thickness = 16d;
            korp_vert_edges = 0;
            top_cover_edges = 0;
            bottom_cover_edges = 0;
            section_edges = 0;
            secTexture = 0d;
            r_mat = null;
            faceR_mat = null;
            backR_mat = null;
            m_eR_MatType = 0;
            edgeR_mat = null;
            create_back_Panel = true;
            // The back panel texture starts at fo.BoardObject.TEXTURENONE, while every other
            // texture field here starts at 0.
            r_tex = fo.BoardObject.TEXTURENONE;
            r_t = 5d;
            // bySection and byRib are independent flags; nothing here stops both from being true
            // or both false.
            bySection = true;
            byRib = false;
            r_landing = 0d;
            r_delta_side = 0d;
            secDelta = 0d;
            _sec = null;
            create_ceiling = true;
            // Literal 1 matches CEILING_BELOW.
            topStyle = 1;
            topCover = false;
            topLanding = 0d;
            topCoverH = 100d;
            topCoverT = 16d;
            topCoverMaterial = null;
            faceTopCoverMaterial = null;
            backTopCoverMaterial = null;
            m_eMatTopCoverType = 0;
            edgeTopCoverMaterial = null;
            create_floor = true;
            botMaterial = null;
            faceBotMaterial = null;
            backBotMaterial = null;
            m_eMatBotType = 0;
            edgeBotMaterial = null;
            botCoverMaterial = null;
            faceBotCoverMaterial = null;
            backBotCoverMaterial = null;
            m_eMatBotCoverType = 0;
            edgeBotCoverMaterial = null;
            doorMaterial = null;
            faceDoorMaterial = null;
            backDoorMaterial = null;
            m_eMatDoorType = 0;
            edgeDoorMaterial = null;
            door = null;
            // Each instance gets its own new BindingFur objects, so changing one wardrobe's
            // bindings does not change another's.
            caseBnd = new BindingFur();
            partitionBnd = new BindingFur();
            shelfBnd = new BindingFur();
            drawerBnd = new BindingFur();
            coverBnd = new BindingFur();
            ribBnd = new BindingFur();
            materialShelf = null;
            faceMaterialShelf = null;
            backMaterialShelf = null;
            // shelf_gap is the only gap given a nonzero default, 2.
            shelf_gap = 2d;
            m_eMatShelfType = 0;
            edgeMaterialShelf = null;
            materialRib = null;
            faceMaterialRib = null;
            backMaterialRib = null;
            m_eMatRibType = 0;
            edgeMaterialRib = null;
            materialMirror = null;
            faceMaterialMirror = null;
            backMaterialMirror = null;
            m_eMatMirrorType = 0;
            edgeMaterialMirror = null;
            ribTexture = 0d;
            shelfTexture = 0d;
            // Vertical and top board thickness both default to 16, matching the general thickness
            // field.
            vertThickness = 16d;
            topThickness = 16d;
            rotateAngle = 0d;
            // name and code start as empty strings rather than null, so they can be read without a
            // null check.
            name = string.Empty;
            code = string.Empty;
            dr_f_material = null;
            dr_faceF_material = null;
            dr_backF_material = null;
            m_eMatDrFaceType = 0;
            dr_edgeF_material = null;
            dr_b_wallmaterial = null;
            dr_faceB_wallmaterial = null;
            dr_backB_wallmaterial = null;
            m_eMatDrWallType = 0;
            dr_edgeB_wallmaterial = null;
            dr_b_botmaterial = null;
            dr_faceB_botmaterial = null;
            dr_backB_botmaterial = null;
            m_eMatDrBotType = 0;
            dr_edgeB_botmaterial = null;
        }
    }
}

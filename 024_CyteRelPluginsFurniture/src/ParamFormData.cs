/*
 * Holds one snapshot of report options in public fields. These are on/off flags grouped by kind of
 * item, integer Index values named after those flags, a few display options and font parameters.
 * Each field's initializer reads the matching property of FurReportSettings.Default when an
 * instance is constructed, so the parameterless constructor yields the currently saved settings.
 * The copy constructor lets those initializers run and then overwrites their results with another
 * instance's fields, which gives a separate copy that can be edited without touching the original.
 * The class itself neither writes back to the settings nor checks any value it holds.
 */
namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    /// Класс с данными из формы настроек
    /// </summary>
    public class ParamFormData
    {
        #region Properties
        #region Shapes
        /// <summary>
        /// Field initializers run for each new instance before any constructor body, so each value
        /// is read from FurReportSettings.Default once per object and never refreshed. For example,
        /// if SaveKorp is saved as true when an instance is made, saveKorp stays true on that
        /// instance even after the setting changes to false. A new object is needed to see the
        /// change. The korp group starts with this save flag, followed by its item flags.
        /// </summary>
        public bool saveKorp = FurReportSettings.Default.SaveKorp;
        public bool korpName = FurReportSettings.Default.KorpName;
        public bool korpCode = FurReportSettings.Default.KorpCode;
        public bool korpDimA = FurReportSettings.Default.KorpDimA;
        public bool korpDimB = FurReportSettings.Default.KorpDimB;
        public bool korpDimT = FurReportSettings.Default.KorpDimT;
        public bool korpDimCoreA = FurReportSettings.Default.KorpDimCoreA;
        public bool korpDimCoreB = FurReportSettings.Default.KorpDimCoreB;
        public bool korpSquare = FurReportSettings.Default.KorpSquare;
        public bool korpMaterialCore = FurReportSettings.Default.KorpMaterialCore;
        public bool korpMaterialFace = FurReportSettings.Default.KorpMaterialFace;
        public bool korpMaterialBack = FurReportSettings.Default.KorpMaterialBack;
        public bool korpEdge = FurReportSettings.Default.KorpEdge;
        public bool korpTexture = FurReportSettings.Default.KorpTexture;
        public bool korpCount = FurReportSettings.Default.KorpCount;
        public bool korpWeight = FurReportSettings.Default.KorpWeight;
        public bool korpComment = FurReportSettings.Default.KorpComment;
        /// <summary>
        /// The LET, RET, TET and BET flags are read from settings of the same names and kept as
        /// plain booleans; this class gives them no further meaning.
        /// </summary>
        public bool korpLET = FurReportSettings.Default.KorpLET;
        public bool korpRET = FurReportSettings.Default.KorpRET;
        public bool korpTET = FurReportSettings.Default.KorpTET;
        public bool korpBET = FurReportSettings.Default.KorpBET;
        /// <summary>
        /// Each Index field here takes its value from the setting whose name matches the flag it is
        /// named after. Nothing checks ranges or clashes, so negative numbers or two fields with
        /// the same value are stored as given. For example, KorpNameIndex 3 and KorpCodeIndex 3
        /// would both be kept as 3.
        /// </summary>
        public int korpNameIndex = FurReportSettings.Default.KorpNameIndex;
        public int korpCodeIndex = FurReportSettings.Default.KorpCodeIndex;
        public int korpDimIndexA = FurReportSettings.Default.KorpDimIndexA;
        public int korpDimIndexB = FurReportSettings.Default.KorpDimIndexB;
        public int korpDimTIndex = FurReportSettings.Default.KorpDimTIndex;
        public int korpDimCoreIndexA = FurReportSettings.Default.KorpDimCoreIndexA;
        public int korpDimCoreIndexB = FurReportSettings.Default.KorpDimCoreIndexB;
        public int korpSquareIndex = FurReportSettings.Default.KorpSquareIndex;
        public int korpMaterialCoreIndex = FurReportSettings.Default.KorpMaterialCoreIndex;
        public int korpMaterialFaceIndex = FurReportSettings.Default.KorpMaterialFaceIndex;
        public int korpMaterialBackIndex = FurReportSettings.Default.KorpMaterialBackIndex;
        public int korpEdgeIndex = FurReportSettings.Default.KorpEdgeIndex;
        public int korpTextureIndex = FurReportSettings.Default.KorpTextureIndex;
        public int korpCountIndex = FurReportSettings.Default.KorpCountIndex;
        public int korpWeightIndex = FurReportSettings.Default.KorpWeightIndex;
        public int korpCommentIndex = FurReportSettings.Default.KorpCommentIndex;
        /// <summary>
        /// Index values for the LET, RET, TET and BET flags, declared last in the group just as
        /// those flags are.
        /// </summary>
        public int korpLETIndex = FurReportSettings.Default.KorpLETIndex;
        public int korpRETIndex = FurReportSettings.Default.KorpRETIndex;
        public int korpTETIndex = FurReportSettings.Default.KorpTETIndex;
        public int korpBETIndex = FurReportSettings.Default.KorpBETIndex;
        /// <summary>
        /// The material group starts here with its save flag, then its item flags, then Index
        /// values in the same order as the flags.
        /// </summary>
        public bool saveMaterial = FurReportSettings.Default.SaveMaterial;
        public bool matName = FurReportSettings.Default.MatName;
        public bool matCode = FurReportSettings.Default.MatCode;
        public bool matThick = FurReportSettings.Default.MatThick;
        public bool matSquare = FurReportSettings.Default.MatSquare;
        public bool matComment = FurReportSettings.Default.MatComment;
        public bool matProduser = FurReportSettings.Default.MatProduser;
        public bool matWeight = FurReportSettings.Default.MatWeight;
        public bool matUnit = FurReportSettings.Default.MatUnit;
        /// <summary>
        /// The material Index fields pair with the flags above by name: name, code, thickness,
        /// square, comment, producer, weight and unit, eight in all.
        /// </summary>
        public int matNameIndex = FurReportSettings.Default.MatNameIndex;
        public int matCodeIndex = FurReportSettings.Default.MatCodeIndex;
        public int matThickIndex = FurReportSettings.Default.MatThickIndex;
        public int matSquareIndex = FurReportSettings.Default.MatSquareIndex;
        public int matCommentIndex = FurReportSettings.Default.MatCommentIndex;
        public int matProduserIndex = FurReportSettings.Default.MatProduserIndex;
        public int matWeightIndex = FurReportSettings.Default.MatWeightIndex;
        public int matUnitIndex = FurReportSettings.Default.MatUnitIndex;
        /// <summary>
        /// The plane group has the same layout as the material group, but it has a price flag where
        /// the material group has a unit flag.
        /// </summary>
        public bool savePlane = FurReportSettings.Default.SavePlane;
        public bool planeName = FurReportSettings.Default.PlaneName;
        public bool planeCode = FurReportSettings.Default.PlaneCode;
        public bool planeThick = FurReportSettings.Default.PlaneThick;
        public bool planeSquare = FurReportSettings.Default.PlaneSquare;
        public bool planeComment = FurReportSettings.Default.PlaneComment;
        public bool planeProduser = FurReportSettings.Default.PlaneProduser;
        public bool planePrice = FurReportSettings.Default.PlanePrice;
        public bool planeWeight = FurReportSettings.Default.PlaneWeight;
        /// <summary>
        /// Plane Index values follow the same order as the plane flags, so pairing by position and
        /// by name agree for this group.
        /// </summary>
        public int planeNameIndex = FurReportSettings.Default.PlaneNameIndex;
        public int planeCodeIndex = FurReportSettings.Default.PlaneCodeIndex;
        public int planeThickIndex = FurReportSettings.Default.PlaneThickIndex;
        public int planeSquareIndex = FurReportSettings.Default.PlaneSquareIndex;
        public int planeCommentIndex = FurReportSettings.Default.PlaneCommentIndex;
        public int planeProduserIndex = FurReportSettings.Default.PlaneProduserIndex;
        public int planePriceIndex = FurReportSettings.Default.PlanePriceIndex;
        public int planeWeightIndex = FurReportSettings.Default.PlaneWeightIndex;
        /// <summary>
        /// The binding group has only name, code, count, comment and producer items after its save
        /// flag.
        /// </summary>
        public bool saveBinding = FurReportSettings.Default.SaveBinding;
        public bool bindingName = FurReportSettings.Default.BindingName;
        public bool bindingCode = FurReportSettings.Default.BindingCode;
        public bool bindingCount = FurReportSettings.Default.BindingCount;
        public bool bindingComment = FurReportSettings.Default.BindingComment;
        public bool bindingProduser = FurReportSettings.Default.BindingProduser;
        /// <summary>
        /// In this group the producer Index is declared before the comment Index, unlike the flags.
        /// Code that pairs flags with Index values must go by name, not by position.
        /// </summary>
        public int bindingNameIndex = FurReportSettings.Default.BindingNameIndex;
        public int bindingCodeIndex = FurReportSettings.Default.BindingCodeIndex;
        public int bindingCountIndex = FurReportSettings.Default.BindingCountIndex;
        public int bindingProduserIndex = FurReportSettings.Default.BindingProduserIndex;
        public int bindingCommentIndex = FurReportSettings.Default.BindingCommentIndex;
        /// <summary>
        /// The furniture group has the same items as the binding group and reads them from settings
        /// with the Furniture prefix.
        /// </summary>
        public bool saveFurniture = FurReportSettings.Default.SaveFurniture;
        public bool furnitureName = FurReportSettings.Default.FurnitureName;
        public bool furnitureCode = FurReportSettings.Default.FurnitureCode;
        public bool furnitureCount = FurReportSettings.Default.FurnitureCount;
        public bool furnitureComment = FurReportSettings.Default.FurnitureComment;
        public bool furnitureProduser = FurReportSettings.Default.FurnitureProduser;
        /// <summary>
        /// As in the binding group, furnitureProduserIndex comes before furnitureCommentIndex here,
        /// so the two lists are not in the same order.
        /// </summary>
        public int furnitureNameIndex = FurReportSettings.Default.FurnitureNameIndex;
        public int furnitureCodeIndex = FurReportSettings.Default.FurnitureCodeIndex;
        public int furnitureCountIndex = FurReportSettings.Default.FurnitureCountIndex;
        public int furnitureProduserIndex = FurReportSettings.Default.FurnitureProduserIndex;
        public int furnitureCommentIndex = FurReportSettings.Default.FurnitureCommentIndex;
        /// <summary>
        /// The edge group adds width, length and thickness items to the usual name, code, comment
        /// and producer.
        /// </summary>
        public bool saveEdge = FurReportSettings.Default.SaveEdge;
        public bool edgeName = FurReportSettings.Default.EdgeName;
        public bool edgeCode = FurReportSettings.Default.EdgeCode;
        public bool edgeWidth = FurReportSettings.Default.EdgeWidth;
        public bool edgeLength = FurReportSettings.Default.EdgeLength;
        public bool edgeThickness = FurReportSettings.Default.EdgeThickness;
        public bool edgeComment = FurReportSettings.Default.EdgeComment;
        public bool edgeProduser = FurReportSettings.Default.EdgeProduser;
        /// <summary>
        /// Edge Index values again list the producer before the comment, so match them to flags by
        /// name.
        /// </summary>
        public int edgeNameIndex = FurReportSettings.Default.EdgeNameIndex;
        public int edgeCodeIndex = FurReportSettings.Default.EdgeCodeIndex;
        public int edgeWidthIndex = FurReportSettings.Default.EdgeWidthIndex;
        public int edgeLengthIndex = FurReportSettings.Default.EdgeLengthIndex;
        public int edgeThicknessIndex = FurReportSettings.Default.EdgeThicknessIndex;
        public int edgeProduserIndex = FurReportSettings.Default.EdgeProduserIndex;
        public int edgeCommentIndex = FurReportSettings.Default.EdgeCommentIndex;
        /// <summary>
        /// The profile group has the most items: section, path, two angle flags, length, type,
        /// template, assortment, material, cover material, count, weight and comment.
        /// </summary>
        public bool saveProfile = FurReportSettings.Default.SaveProfile;
        public bool profName = FurReportSettings.Default.ProfName;
        public bool profCode = FurReportSettings.Default.ProfCode;
        public bool profSection = FurReportSettings.Default.ProfSection;
        public bool profPath = FurReportSettings.Default.ProfPath;
        /// <summary>
        /// profAngA and profAngB take their values from settings named ProfAnglesA and ProfAnglesB.
        /// A text search for the field names alone will not lead to the settings they read.
        /// </summary>
        public bool profAngA = FurReportSettings.Default.ProfAnglesA;
        public bool profAngB = FurReportSettings.Default.ProfAnglesB;
        public bool profLen = FurReportSettings.Default.ProfLen;
        public bool profType = FurReportSettings.Default.ProfType;
        public bool profTemplate = FurReportSettings.Default.ProfTemplate;
        public bool profAssortment = FurReportSettings.Default.ProfAssortment;
        public bool profMaterial = FurReportSettings.Default.ProfMaterial;
        public bool profMatCover = FurReportSettings.Default.ProfMatCover;
        public bool profCount = FurReportSettings.Default.ProfCount;
        public bool profWeight = FurReportSettings.Default.ProfWeight;
        public bool profComment = FurReportSettings.Default.ProfComment;
        /// <summary>
        /// Profile Index fields are declared in a different order from the flags, with length,
        /// count, type and template before the angles. Pair them with flags by name.
        /// </summary>
        public int profNameIndex = FurReportSettings.Default.ProfNameIndex;
        public int profCodeIndex = FurReportSettings.Default.ProfCodeIndex;
        public int profSectionIndex = FurReportSettings.Default.ProfSectionIndex;
        public int profPathIndex = FurReportSettings.Default.ProfPathIndex;
        public int profLenIndex = FurReportSettings.Default.ProfLenIndex;
        public int profCountIndex = FurReportSettings.Default.ProfCountIndex;
        public int profTypeIndex = FurReportSettings.Default.ProfTypeIndex;
        /// <summary>
        /// The setting read here is ProfTempateIndex, exactly as written. Renaming the field does
        /// not change which setting is read.
        /// </summary>
        public int profTemplateIndex = FurReportSettings.Default.ProfTempateIndex;
        public int profAngIndexA = FurReportSettings.Default.ProfAnglesIndexA;
        public int profAngIndexB = FurReportSettings.Default.ProfAnglesIndexB;
        public int profAssortmentIndex = FurReportSettings.Default.ProfAssortmentIndex;
        public int profMaterialIndex = FurReportSettings.Default.ProfMaterialIndex;
        public int profMatCoverIndex = FurReportSettings.Default.ProfMatCoverIndex;
        public int profWeightIndex = FurReportSettings.Default.ProfWeightIndex;
        public int profCommentIndex = FurReportSettings.Default.ProfCommentIndex;
        /// <summary>
        /// The profile material group mirrors the material group and adds a contour item.
        /// </summary>
        public bool saveProfileMat = FurReportSettings.Default.SaveProfileMat;
        public bool profileMatName = FurReportSettings.Default.ProfileMatName;
        public bool profileMatCode = FurReportSettings.Default.ProfileMatCode;
        public bool profileMatLen = FurReportSettings.Default.ProfileMatLen;
        public bool profileMatComment = FurReportSettings.Default.ProfileMatComment;
        public bool profileMatProduser = FurReportSettings.Default.ProfileMatProduser;
        public bool profileMatWeight = FurReportSettings.Default.ProfileMatWeight;
        public bool profileMatContour = FurReportSettings.Default.ProfileMatContour;
        /// <summary>
        /// Index values for the profile material flags, with producer again before comment.
        /// </summary>
        public int profileMatNameIndex = FurReportSettings.Default.ProfileMatNameIndex;
        public int profileMatCodeIndex = FurReportSettings.Default.ProfileMatCodeIndex;
        public int profileMatLenIndex = FurReportSettings.Default.ProfileMatLenIndex;
        public int profileMatProduserIndex = FurReportSettings.Default.ProfileMatProduserIndex;
        public int profileMatCommentIndex = FurReportSettings.Default.ProfileMatCommentIndex;
        public int profileMatWeightIndex = FurReportSettings.Default.ProfileMatWeightIndex;
        public int profileMatContourIndex = FurReportSettings.Default.ProfileMatContourIndex;
        /// <summary>
        /// sizePos and radType are integers read from SizePos and RadiusType. This class stores
        /// whatever number is saved and does not limit it to a set of choices.
        /// </summary>
        public int sizePos = FurReportSettings.Default.SizePos;
        public int radType = FurReportSettings.Default.RadiusType;
        /// <summary>
        /// These show flags are separate from the per-group save flags. Nothing in this class ties
        /// showMatPath to saveMaterial, for instance.
        /// </summary>
        public bool showMatPath = FurReportSettings.Default.ShowMatPath;
        public bool showProfilePath = FurReportSettings.Default.ShowProfilePath;
        public bool showBindingPath = FurReportSettings.Default.ShowBindingPath;
        public bool showAnother = FurReportSettings.Default.ShowAnother;
        /// <summary>
        /// numberInTables is read from NumberInTables and belongs to no item group.
        /// </summary>
        public bool numberInTables = FurReportSettings.Default.NumberInTables;
        /// <summary>
        /// fontName holds a string reference. Copies share the same string object, which is
        /// harmless because strings cannot change in place; assigning a new name on one copy
        /// replaces only that copy's reference.
        /// </summary>
        public string fontName = FurReportSettings.Default.FontName;
        /// <summary>
        /// Font sizes are held as doubles. For example, if FontHeight is saved as 2.5, each
        /// instance created while that value stays saved gets fontH equal to 2.5.
        /// </summary>
        public double fontH = FurReportSettings.Default.FontHeight;
        public double fontW = FurReportSettings.Default.FontWidth;
        public double fontLW = FurReportSettings.Default.FontLineWidth;
        /// <summary>
        /// fontItalic is declared as a double, not as a bool like the other on/off fields, so code
        /// that reads it must treat it as a number.
        /// </summary>
        public double fontItalic = FurReportSettings.Default.FontItalic;
        #endregion
        #endregion
        #region Constructors
        /// <summary>
        /// The body is empty: all state comes from the field initializers, so a new object reflects
        /// what FurReportSettings.Default holds at that moment.
        /// </summary>
        public ParamFormData() { }
        /// <summary>
        /// The field initializers still run first and read the settings, then the body replaces
        /// their values with those of other. For example, a saved FontHeight of 2.5 and other.fontH
        /// of 3.5 give a copy with fontH 3.5. Passing null throws NullReferenceException at the
        /// first read of other. All fields are value types or immutable strings, so later edits to
        /// either object do not show in the other.
        /// </summary>
        public ParamFormData(ParamFormData other)
        {
            // The korp flags are copied first. None of these assignments reads a field of this
            // object, so their order in the body has no effect on the result.
            saveKorp = other.saveKorp;
            korpName = other.korpName;
            korpCode = other.korpCode;
            korpDimA = other.korpDimA;
            korpDimB = other.korpDimB;
            korpDimT = other.korpDimT;
            korpDimCoreA = other.korpDimCoreA;
            korpDimCoreB = other.korpDimCoreB;
            korpSquare = other.korpSquare;
            korpMaterialCore = other.korpMaterialCore;
            korpMaterialFace = other.korpMaterialFace;
            korpMaterialBack = other.korpMaterialBack;
            korpMaterialBack = other.korpMaterialBack;
            korpEdge = other.korpEdge;
            korpTexture = other.korpTexture;
            korpCount = other.korpCount;
            korpWeight = other.korpWeight;
            korpComment = other.korpComment;
            // The LET, RET, TET and BET Index values are copied before the other korp Index
            // values, and their flags are copied after them. The result is the same because each
            // line copies one field on its own.
            korpLETIndex = other.korpLETIndex;
            korpRETIndex = other.korpRETIndex;
            korpTETIndex = other.korpTETIndex;
            korpBETIndex = other.korpBETIndex;
            korpNameIndex = other.korpNameIndex;
            korpCodeIndex = other.korpCodeIndex;
            korpDimIndexA = other.korpDimIndexA;
            korpDimIndexB = other.korpDimIndexB;
            korpDimTIndex = other.korpDimTIndex;
            korpDimCoreIndexA = other.korpDimCoreIndexA;
            korpDimCoreIndexB = other.korpDimCoreIndexB;
            korpSquareIndex = other.korpSquareIndex;
            korpMaterialCoreIndex = other.korpMaterialCoreIndex;
            korpMaterialFaceIndex = other.korpMaterialFaceIndex;
            korpMaterialBackIndex = other.korpMaterialBackIndex;
            korpEdgeIndex = other.korpEdgeIndex;
            korpTextureIndex = other.korpTextureIndex;
            korpCountIndex = other.korpCountIndex;
            korpWeightIndex = other.korpWeightIndex;
            korpCommentIndex = other.korpCommentIndex;
            // Once these four flags are copied, the korp group of the copy matches other.
            korpLET = other.korpLET;
            korpRET = other.korpRET;
            korpTET = other.korpTET;
            korpBET = other.korpBET;
            // Material fields are copied here. A field added to the declarations also needs a line
            // in this body; without one, the copy keeps the value read from settings instead of
            // the value in other.
            saveMaterial = other.saveMaterial;
            matName = other.matName;
            matCode = other.matCode;
            matThick = other.matThick;
            matSquare = other.matSquare;
            matComment = other.matComment;
            matProduser = other.matProduser;
            matWeight = other.matWeight;
            matUnit = other.matUnit;
            matNameIndex = other.matNameIndex;
            matCodeIndex = other.matCodeIndex;
            matThickIndex = other.matThickIndex;
            matSquareIndex = other.matSquareIndex;
            matCommentIndex = other.matCommentIndex;
            matProduserIndex = other.matProduserIndex;
            matWeightIndex = other.matWeightIndex;
            matUnitIndex = other.matUnitIndex;
            // Plane fields are copied, including planePrice and its Index.
            savePlane = other.savePlane;
            planeName = other.planeName;
            planeCode = other.planeCode;
            planeThick = other.planeThick;
            planeSquare = other.planeSquare;
            planeComment = other.planeComment;
            planeProduser = other.planeProduser;
            planePrice = other.planePrice;
            planeWeight = other.planeWeight;
            planeNameIndex = other.planeNameIndex;
            planeCodeIndex = other.planeCodeIndex;
            planeThickIndex = other.planeThickIndex;
            planeSquareIndex = other.planeSquareIndex;
            planeCommentIndex = other.planeCommentIndex;
            planeProduserIndex = other.planeProduserIndex;
            planePriceIndex = other.planePriceIndex;
            planeWeightIndex = other.planeWeightIndex;
            // Binding fields are copied in the same order in which they are declared.
            saveBinding = other.saveBinding;
            bindingName = other.bindingName;
            bindingCode = other.bindingCode;
            bindingCount = other.bindingCount;
            bindingComment = other.bindingComment;
            bindingProduser = other.bindingProduser;
            bindingNameIndex = other.bindingNameIndex;
            bindingCodeIndex = other.bindingCodeIndex;
            bindingCountIndex = other.bindingCountIndex;
            bindingProduserIndex = other.bindingProduserIndex;
            bindingCommentIndex = other.bindingCommentIndex;
            // Furniture fields are copied the same way, with the producer Index before the comment
            // Index.
            saveFurniture = other.saveFurniture;
            furnitureName = other.furnitureName;
            furnitureCode = other.furnitureCode;
            furnitureCount = other.furnitureCount;
            furnitureComment = other.furnitureComment;
            furnitureProduser = other.furnitureProduser;
            furnitureNameIndex = other.furnitureNameIndex;
            furnitureCodeIndex = other.furnitureCodeIndex;
            furnitureCountIndex = other.furnitureCountIndex;
            furnitureProduserIndex = other.furnitureProduserIndex;
            furnitureCommentIndex = other.furnitureCommentIndex;
            // Edge fields are copied, including the width, length and thickness items specific to
            // this group.
            saveEdge = other.saveEdge;
            edgeName = other.edgeName;
            edgeCode = other.edgeCode;
            edgeWidth = other.edgeWidth;
            edgeLength = other.edgeLength;
            edgeThickness = other.edgeThickness;
            edgeComment = other.edgeComment;
            edgeProduser = other.edgeProduser;
            edgeNameIndex = other.edgeNameIndex;
            edgeCodeIndex = other.edgeCodeIndex;
            edgeWidthIndex = other.edgeWidthIndex;
            edgeLengthIndex = other.edgeLengthIndex;
            edgeThicknessIndex = other.edgeThicknessIndex;
            edgeProduserIndex = other.edgeProduserIndex;
            edgeCommentIndex = other.edgeCommentIndex;
            // Profile fields are copied under their short field names, such as profAngA, whatever
            // setting names they were first read from.
            saveProfile = other.saveProfile;
            profName = other.profName;
            profCode = other.profCode;
            profSection = other.profSection;
            profPath = other.profPath;
            profAngA = other.profAngA;
            profAngB = other.profAngB;
            profLen = other.profLen;
            profType = other.profType;
            profTemplate = other.profTemplate;
            profAssortment = other.profAssortment;
            profMaterial = other.profMaterial;
            profMatCover = other.profMatCover;
            profCount = other.profCount;
            profWeight = other.profWeight;
            profComment = other.profComment;
            profNameIndex = other.profNameIndex;
            profCodeIndex = other.profCodeIndex;
            profSectionIndex = other.profSectionIndex;
            profPathIndex = other.profPathIndex;
            profLenIndex = other.profLenIndex;
            profCountIndex = other.profCountIndex;
            profTypeIndex = other.profTypeIndex;
            profTemplateIndex = other.profTemplateIndex;
            profAngIndexA = other.profAngIndexA;
            profAngIndexB = other.profAngIndexB;
            profAssortmentIndex = other.profAssortmentIndex;
            profMaterialIndex = other.profMaterialIndex;
            profMatCoverIndex = other.profMatCoverIndex;
            profWeightIndex = other.profWeightIndex;
            profCommentIndex = other.profCommentIndex;
            // Profile material fields are copied, including the contour flag and its Index.
            saveProfileMat = other.saveProfileMat;
            profileMatName = other.profileMatName;
            profileMatCode = other.profileMatCode;
            profileMatLen = other.profileMatLen;
            profileMatComment = other.profileMatComment;
            profileMatProduser = other.profileMatProduser;
            profileMatWeight = other.profileMatWeight;
            profileMatContour = other.profileMatContour;
            profileMatNameIndex = other.profileMatNameIndex;
            profileMatCodeIndex = other.profileMatCodeIndex;
            profileMatLenIndex = other.profileMatLenIndex;
            profileMatProduserIndex = other.profileMatProduserIndex;
            profileMatCommentIndex = other.profileMatCommentIndex;
            profileMatWeightIndex = other.profileMatWeightIndex;
            profileMatContourIndex = other.profileMatContourIndex;
            // The remaining single options are copied as plain numbers and flags, with no check of
            // their values.
            sizePos = other.sizePos;
            radType = other.radType;
            showMatPath = other.showMatPath;
            showProfilePath = other.showProfilePath;
            showBindingPath = other.showBindingPath;
            showAnother = other.showAnother;
            numberInTables = other.numberInTables;
            // The font values are copied last. The name string is shared with other and the
            // doubles are copied by value.
            fontName = other.fontName;
            fontH = other.fontH;
            fontW = other.fontW;
            fontLW = other.fontLW;
            fontItalic = other.fontItalic;
        }
        #endregion
    }
}

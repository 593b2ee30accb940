/*
 * Carries the export options of one run as public fields and moves them to and from a registry key
 * chosen by an application name. fromRegistry builds a fresh instance and overwrites most fields
 * from that key. toRegistry writes the same fields back under the same value names, so a save
 * followed by a load with the same appName returns the same settings. ProjectName and
 * CheckDrilling take part in neither method, so a loaded instance always holds their initializer
 * values.
 */
using drarebex.sys;
using Microsoft.Win32;

namespace CyteRel.Plugins.Furniture.ExportFurData
{
    /// <summary>
    /// The options of the XML export of the project (ExportFurDataForm, ExportAndExecuteForm, ExportData),
    /// kept in the registry under the dialog's key, as ExecuteParam keeps the program to start.
    /// </summary>
    public class ExportParam
    {
        /// <summary>
        /// Not read or written by fromRegistry or toRegistry, so whatever a caller sets here lasts
        /// only for this instance.
        /// </summary>
        public string ProjectName = string.Empty;
        public string ProjectCode = string.Empty;
        public bool ExportMaterials = true;
        public bool ExportPanels = true;
        public bool ExportPanelDrills = true;
        public bool ExportProfiles = true;
        public bool ExportBinding = true;
        public bool ExportStandartBinding = true;
        public bool ExportArbitraryBinding = true;
        public bool ExportComponentryBinding = true;
        public bool ExportCommentedObject = true;
        /// <summary>
        /// When true, AssembleWriteState is false whatever AssembleWrite holds.
        /// </summary>
        public bool Disassembly = false;
        /// <summary>1 all, 2 visible, 4 selected objects.</summary>
        public int ObjectType = 1;
        /// <summary>0 without schema, 1 local, 3 by the application's location.</summary>
        public int SchemaLocation = 0;
        public bool PartsCSVWrite = false;
        public bool AssembleWrite = false;
        public bool AssembleWriteModifiedOnly = false;
        /// <summary>File name rule of the component files, 1..3.</summary>
        public int AssembleFileNameRuleIdx = 1;
        /// <summary>
        /// Like ProjectName, kept out of the registry, so every instance starts with this set to
        /// true.
        /// </summary>
        public bool CheckDrilling = true;

        /// <summary>
        /// Component files are written when asked and possible: no disassembly, componentry bindings exported.
        /// </summary>
        public bool AssembleWriteState
        {
            // All four conditions must hold. For example, AssembleWrite true with ExportBinding
            // false gives false, and so does AssembleWrite true with Disassembly true.
            get { return AssembleWrite && !Disassembly && ExportBinding && ExportComponentryBinding; }
        }

        /// <summary>
        /// Builds a new instance and replaces each persisted field with the value read from the sub
        /// key for appName. Each read gets the field's initializer value as its third argument. The
        /// value names match those in toRegistry, so renaming one on only one side breaks the round
        /// trip.
        /// </summary>
        public static ExportParam fromRegistry(string appName)
        {
            ExportParam p = new ExportParam();
            RegistryKey key = reg.getSubMebKey(appName);
            p.ProjectCode = reg.getString(key, "ProjectCode", p.ProjectCode);
            p.ExportMaterials = reg.getBoolean(key, "ExportMaterials", p.ExportMaterials);
            p.ExportPanels = reg.getBoolean(key, "ExportPanels", p.ExportPanels);
            p.ExportPanelDrills = reg.getBoolean(key, "ExportPanelDrills", p.ExportPanelDrills);
            p.ExportProfiles = reg.getBoolean(key, "ExportProfiles", p.ExportProfiles);
            p.ExportBinding = reg.getBoolean(key, "ExportBinding", p.ExportBinding);
            p.ExportStandartBinding = reg.getBoolean(key, "ExportStandartBinding", p.ExportStandartBinding);
            p.ExportArbitraryBinding = reg.getBoolean(key, "ExportArbitraryBinding", p.ExportArbitraryBinding);
            p.ExportComponentryBinding = reg.getBoolean(key, "ExportComponentryBinding", p.ExportComponentryBinding);
            p.ExportCommentedObject = reg.getBoolean(key, "ExportCommentedObject", p.ExportCommentedObject);
            p.Disassembly = reg.getBoolean(key, "Disassembly", p.Disassembly);
            // ObjectType and SchemaLocation come back as plain ints, with no check here against
            // the codes listed at their fields.
            p.ObjectType = reg.getInt(key, "ObjectType", p.ObjectType);
            p.SchemaLocation = reg.getInt(key, "SchemaLocation", p.SchemaLocation);
            p.PartsCSVWrite = reg.getBoolean(key, "PartsCSVWrite", p.PartsCSVWrite);
            p.AssembleWrite = reg.getBoolean(key, "AssembleWrite", p.AssembleWrite);
            p.AssembleWriteModifiedOnly = reg.getBoolean(key, "AssembleWriteModifiedOnly", p.AssembleWriteModifiedOnly);
            p.AssembleFileNameRuleIdx = reg.getInt(key, "AssembleFileNameRuleIdx", p.AssembleFileNameRuleIdx);
            return p;
        }

        /// <summary>
        /// Writes every persisted field back under the sub key for appName. This includes
        /// AssembleWriteModifiedOnly and AssembleFileNameRuleIdx even when AssembleWriteState is
        /// false, so those choices survive turning component files off and on again.
        /// </summary>
        public void toRegistry(string appName)
        {
            RegistryKey key = reg.getSubMebKey(appName);
            reg.setString(key, "ProjectCode", ProjectCode);
            reg.setBoolean(key, "ExportMaterials", ExportMaterials);
            reg.setBoolean(key, "ExportPanels", ExportPanels);
            reg.setBoolean(key, "ExportPanelDrills", ExportPanelDrills);
            reg.setBoolean(key, "ExportProfiles", ExportProfiles);
            reg.setBoolean(key, "ExportBinding", ExportBinding);
            reg.setBoolean(key, "ExportStandartBinding", ExportStandartBinding);
            reg.setBoolean(key, "ExportArbitraryBinding", ExportArbitraryBinding);
            reg.setBoolean(key, "ExportComponentryBinding", ExportComponentryBinding);
            reg.setBoolean(key, "ExportCommentedObject", ExportCommentedObject);
            reg.setBoolean(key, "Disassembly", Disassembly);
            reg.setInt(key, "ObjectType", ObjectType);
            reg.setInt(key, "SchemaLocation", SchemaLocation);
            reg.setBoolean(key, "PartsCSVWrite", PartsCSVWrite);
            reg.setBoolean(key, "AssembleWrite", AssembleWrite);
            reg.setBoolean(key, "AssembleWriteModifiedOnly", AssembleWriteModifiedOnly);
            reg.setInt(key, "AssembleFileNameRuleIdx", AssembleFileNameRuleIdx);
        }
    }
}

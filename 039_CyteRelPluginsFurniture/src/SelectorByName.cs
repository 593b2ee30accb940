/*
 * Keeps per-user display settings with defaults and provides the plugin tool that opens the
 * select-by-name dialog. SelectorSettings is an ApplicationSettingsBase subclass: each property
 * reads and writes one named entry, and its default comes from the attribute string.
 * SelectorByName adds a furniture menu entry, plus an engineering entry for the furniture and pro
 * tool sets. When started, it shows its dialog modally and then stops itself.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Collections;

using CyteRel.bCAD4;
using drarebex.sys;

namespace CyteRel.Plugins.Furniture
{
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    public sealed class SelectorSettings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// A single synchronized wrapper, created when the type is first used, is shared through
        /// Default, so access from several threads is serialized.
        /// </summary>
        private static SelectorSettings defaultInstance = ((SelectorSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SelectorSettings())));
        
        public static SelectorSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User-scoped values are stored per user; assignments stay in memory until Save is called
        /// on the instance.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisassembleAssemblies
        {
            get
            {
                // The indexer returns object, so the cast unboxes the value the settings system
                // converted from the default string or from stored data.
                return ((bool)(this["DisassembleAssemblies"]));
            }
            set
            {
                this["DisassembleAssemblies"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DEFAULT")]
        public string FontName
        {
            get
            {
                return ((string)(this["FontName"]));
            }
            set
            {
                this["FontName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double FontHeight
        {
            get
            {
                return ((double)(this["FontHeight"]));
            }
            set
            {
                this["FontHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double FontWidth
        {
            get
            {
                return ((double)(this["FontWidth"]));
            }
            set
            {
                this["FontWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public double FontLineWidth
        {
            get
            {
                return ((double)(this["FontLineWidth"]));
            }
            set
            {
                this["FontLineWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double FontRotate
        {
            get
            {
                return ((double)(this["FontRotate"]));
            }
            set
            {
                this["FontRotate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double FontItalic
        {
            get
            {
                return ((double)(this["FontItalic"]));
            }
            set
            {
                this["FontItalic"] = value;
            }
        }
    }
}

namespace CyteRel.Plugins.Furniture
{
    using System;

    [CyteRel.bCAD4.Plugin("Furniture.SelectorByName")]
    public class SelectorByName : bCADEditor
    {
        /// <summary>
        /// Set from the localized resource when the tool object is constructed, so the text follows
        /// the UI culture in effect at that moment.
        /// </summary>
        private string GroupName = foStrings.ID_GROUP;

        #region Overrides
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.FurnitureCategoty, foStrings.PanelEdit, foStrings.IDS_SELECTOR_BY_NAME, foIMG.SelectorByName_x16);
            // The engineering entry is added only when the active tool set is exactly furniture or
            // pro.
            if (usedTools == bcadVers.FurnitureTools || usedTools == bcadVers.ProTools)
            {
                yield return new ToolUIEnrty(bcadVers.Salon, foStrings.EngineeringCategory, foStrings.PanelEdit, foStrings.IDS_SELECTOR_BY_NAME, foIMG.SelectorByName_x16);
            }
        }

        protected override void OnEditorStarted()
        {
            // The using block disposes the dialog once it closes, whatever the user chose.
            using (SelectorByNameDlg form = new SelectorByNameDlg(this))
            {
                form.ShowDialog();
            }

            // The tool stops whether the dialog was accepted or cancelled.
            StopTool();
        }

        public override void StopTool()
        {
            base.StopTool();

            // A collection is forced after stopping.
            GC.Collect();
        }
        #endregion
    }
}

/*
 * Plugin entry point that starts a BScaleEditor when launched. GetUIInfo sets the host language
 * and the thread UI culture before it yields its one Surfaces entry, so the Strings and Resources
 * lookups resolve in that language.
 */
using System.Collections.Generic;
using System.Threading;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Properties;
using CyteRel.Plugins.Standard.Surfaces.Editors;
using CyteRel.Plugins.Standard.Surfaces.ObjEditor;

namespace CyteRel.Plugins.Standard.Surfaces
{
    [PluginAttribute("Standard.BlockScale")]
    public class BlockScale : bCADEditor
    {

        protected override void OnEditorStarted()
        {
            BScaleEditor ed = new BScaleEditor(this);
            ed.runEditor(this);
        }

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, Strings.Surfaces, Strings.Surfaces, Strings.VertexBlockScaleStr, Resources.VertexBlockScale);            
        }

    }
}

/*
 * Host editor command for surface visibility. With the pcv argument it applies one pair of
 * visibility factors to every selected or picked mesh in one pass; otherwise it picks one mesh and
 * opens an interactive dialog on it. Groups among the objects are expanded into their members, and
 * each object is wrapped as a RegularMesh through Attach before its factors change. GetUIInfo
 * registers the command's entry and switches the thread UI culture to the requested language.
 */
using System.Windows.Forms;
using CyteRel.Plugins.Standard.Surfaces.Geometry;
using System.Reflection;
using CyteRel.bCAD4;
using System.Collections.Generic;
using CyteRel.Plugins.Standard.Properties;
using CyteRel.Plugins.Standard.Surfaces.Editors;
using System.Threading;
using System.Globalization;
using CyteRel.Plugins.Standard;

namespace CyteRel.Plugins.Standard.Surfaces
{
    [Obfuscation(Exclude = true, ApplyToMembers=true)]
    public class HideTools : bCADEditor
    {
        internal InterfaceFrame iF;
        internal int[] surface;
        /// <summary>
        /// Three-component buffer handed to pickObject when picking a mesh.
        /// </summary>
        internal double[] v = new double[3];
        
        /// <summary>
        /// Expands each group one level into the objects analyseGroup returns and keeps other
        /// objects as they are; a group whose member list is null contributes nothing.
        /// </summary>
        private static int[] GetObjects(int[] source)
        {
            List<int> tlist = new List<int>();
            for (int i = 0; i < source.Length; i++)
            {
                if (bCAD.getObjectType(source[i]) == bCAD.typeGroup)
                {
                    int[] subList = bCAD.analyseGroup(source[i]);
                    if (subList != null)
                        tlist.AddRange(subList);
                }
                else
                    tlist.Add(source[i]);
            }
            return tlist.ToArray();
        }
        /// <summary>
        /// When the object holds no mesh yet, it reads obj_dim and sld_dim from the object's
        /// KinematicSurface data and builds the mesh with those sizes.
        /// </summary>
        public static RegularMesh Attach(bCAD api,int object_Renamed)
        {
            RegularMesh m = new RegularMesh(api,object_Renamed);
            if (!m.IsCreated())
            {
                KinematicSurface sf = new KinematicSurface(object_Renamed);
	            m = new RegularMesh(api, object_Renamed, sf.SurfaceData.obj_dim, sf.SurfaceData.sld_dim);
            }
            return m;
        }
        /// <summary>
        /// Returns -1 for a null array. Otherwise it returns the count of objects whose mesh could
        /// not be created or whose ChangeVFactor returned nonzero, so 0 means every object
        /// succeeded.
        /// </summary>
        public int PacketHide(int[] p, int lvcnt, int cvcnt)
        {
            int errors = 0;
            if (p == null)
                return -1;
            int[] new_objs = GetObjects(p);
            for (int i = 0; i < new_objs.Length; i++)
            {
                RegularMesh mzhes = Attach(this,new_objs[i]);
                if (mzhes == null)
                {
                    errors++;
                    continue;
                }
                if (!mzhes.IsCreated())
                    errors++;
                else
                    if (mzhes.ChangeVFactor(lvcnt, cvcnt, true) != 0)
                    {
                        errors++;
                    }
            }
            return errors;
        }
        protected override void OnEditorStarted()
        {
            // Arguments are compared case-insensitively.
            if (bCAD.getArguments().ToUpper().Equals("pcv".ToUpper()))
            {
                surface = bCAD.getSelectedObjects();
                // Picking runs only when getSelectedObjects returns null; an empty selection skips
                // the command.
                if(surface == null)
                    surface=bCAD.pickObject(Messages.IDS_CAP_TOOL_SELECTSURFACE, false, bCAD.pickMesh);
                if (surface != null && surface.Length != 0)
                {
                    bCAD.objectMark(surface);
                    iF = new PVisibilityFrame();
                    iF.ShowDialog();
                    if (! iF.isOK())
                        return;
                    PacketHide(surface, iF.sets.GetIntState(0), iF.sets.GetIntState(1));
                }
                return;
            }

            surface = bCAD.pickObject(Messages.IDS_SELECT_OBJECT, true, bCAD.pickMesh, v);
            
            if (surface == null || surface.Length == 0)
                return;
            bCAD.objectMark(surface);
            // Any argument other than cvi opens VisibilityFrame; cvi opens ISVisibilityFrame.
            if (!bCAD.getArguments().ToUpper().Equals("cvi".ToUpper()) && (Attach(this, surface[0]) != null))
                iF = new VisibilityFrame(this, surface[0]);
            else
                iF = new ISVisibilityFrame(this, surface[0]);
            iF.ShowDialog();
            bCAD.fetchEditor();
        }

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, Strings.Surfaces, Strings.Surfaces, "HideTools");
        }
    }
}

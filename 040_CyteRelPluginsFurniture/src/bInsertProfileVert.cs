/*
 * Plugin command that inserts a vertical profile, reusing the horizontal command's base and
 * overriding only its labels, form and insertion step. The constructor sets strings, images and
 * the settings file name. InitSpecific builds the vertical form and tool. ArrangeObjectsProc asks
 * that form for a profile and inserts it once into Box.
 */
using CyteRel.bCAD4;
using drarebex;
using fo;
using CyteRel.Plugins.Furniture.ArrangeObjects;

namespace CyteRel.Plugins.Furniture
{
    [Plugin("Furniture.bInsertProfileVert")]
    public class bInsertProfileVert : bInsertProfileHoriz
    {
        // ======================================================
        public bInsertProfileVert()
        {
            Header = ArrangeObjectsStr.ID_HDR_ROD_VERT;
            Tooltip = ArrangeObjectsStr.ID_TT_ROD_VERT;
            INIFileName = "InsertProfileVert.ini";
            SmallDistanceMSG = ArrangeObjectsStr.ID_ERR_SECTION_HEIGTH_SMALL;
            Img16 = ArrangeObjectsImg.bInsertProfileVertx16;
            Img32 = ArrangeObjectsImg.bInsertProfileVertx32;
        }

        // ======================================================
        protected override void InitSpecific()
        {
            // ArrangeData is cast to InsertProfileData here and again in ArrangeObjectsProc, so it
            // must hold that type or the cast throws.
            _mainForm = new InsertProfileVertForm((InsertProfileData)ArrangeData, this);
            _tool = EditorSelectBox.INS_VPROFILE;
        }

        // ======================================================
        protected override ErrorLevel  ArrangeObjectsProc(ref BlockBoard[] ArrangedObjects)
        {
            ErrorLevel error = ErrorLevel.undefined;
            // A form without IGetArrangedProfile inserts nothing and leaves the result at
            // ErrorLevel.undefined.
            IGetArrangedProfile forma = _mainForm as IGetArrangedProfile;
            if (forma != null)
            {
                fo.Profile profile = forma.getProfile();
                if (profile != null)
                {
                    InsertProfile insertProfile = new InsertProfile(profile);
                    // ArrangedObjects is not assigned; only the returned error level reports the
                    // outcome.
                    error = insertProfile.insertVerticalSingle(Box, (InsertProfileData)ArrangeData, BoxTform);
                }
                else
                {
                    error = ErrorLevel.undefinedDataInsert;
                }
            }
            return error;
        }
    }
}

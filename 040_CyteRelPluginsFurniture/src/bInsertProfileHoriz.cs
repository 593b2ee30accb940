/*
 * Plugin command that inserts one horizontal profile into a chosen box. It gives the template base
 * its texts, icons and settings file, creates profile data and the horizontal profile form. When
 * arranging, it takes the profile picked on that form and places it with
 * InsertProfile.insertHorizontalSingle.
 */
using bCAD = CyteRel.bCAD4.bCAD;
using Tform = CyteRel.bCAD4.Tform;

namespace CyteRel.Plugins.Furniture
{
	[CyteRel.bCAD4.PluginAttribute("Furniture.bInsertProfileHoriz")]
	public class bInsertProfileHoriz : bArrangeObjectsTemplate
	{
		

		public bInsertProfileHoriz():base()
		{			
			Header = ArrangeObjects.ArrangeObjectsStr.ID_HDR_ROD_HORIZ; 
			Tooltip	= ArrangeObjects.ArrangeObjectsStr.ID_TT_ROD_HORIZ ;
			SmallDistanceMSG = ArrangeObjects.ArrangeObjectsStr.ID_ERR_SECTION_WIDTH_SMALL ;
            INIFileName = "InsertProfileHor.ini";
			Img16	= ArrangeObjectsImg.bInsertProfileHorizx16;
			Img32	= ArrangeObjectsImg.bInsertProfileHorizx32;
            ArrangeLineOrientation = 1;
		}


        protected override ArrangeObjects.InsertShelfData InitInsertData()
        {
            // An InsertProfileData returned as InsertShelfData; InitSpecific and
            // ArrangeObjectsProc cast ArrangeData back to InsertProfileData.
            ArrangeObjects.InsertShelfData data = new ArrangeObjects.InsertProfileData();
           
            return data;
        }


        protected override void InitSpecific()
        {
            _mainForm = new Furniture.ArrangeObjects.InsertProfileHorizForm((Furniture.ArrangeObjects.InsertProfileData)this.ArrangeData,this);
            _tool = 3;			
        }

        protected override ArrangeObjects.ErrorLevel ArrangeObjectsProc(ref ArrangeObjects.BlockBoard[] ArrangedObjects)
		{
            ArrangeObjects.ErrorLevel ret = ArrangeObjects.ErrorLevel.undefined;
            {
                // A form without IGetArrangedProfile leaves the result undefined; a form with no
                // profile gives undefinedDataInsert.
                ArrangeObjects.IGetArrangedProfile arrangedForm = _mainForm as ArrangeObjects.IGetArrangedProfile;

                if (arrangedForm != null)
                {
                    fo.Profile prf =  arrangedForm.getProfile();
                    if (prf != null)
                    {
                        // InsertProfile works on its own copy, so the form's profile keeps its
                        // path; ArrangedObjects is left as it was passed in.
                        ArrangeObjects.InsertProfile insert = new ArrangeObjects.InsertProfile(prf);
                        ret = insert.insertHorizontalSingle(Box, (ArrangeObjects.InsertProfileData)this.ArrangeData, this.BoxTform);
                    }
                    else
                    {
                        ret = ArrangeObjects.ErrorLevel.undefinedDataInsert;
                    }

                }
            }
            return ret;
		}
       
	}
}

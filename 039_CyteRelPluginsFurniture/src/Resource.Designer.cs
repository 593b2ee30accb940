namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    ///   A strongly-typed resource class for the dialogs' images (Resource.resx).
    /// </summary>
    internal class Resource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.Resource", typeof(Resource).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Check_32x32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Check_32x32"))); }
        }

        internal static global::System.Drawing.Bitmap Deselect
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Deselect"))); }
        }

        internal static global::System.Drawing.Bitmap Font_HW
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Font_HW"))); }
        }

        internal static global::System.Drawing.Bitmap Font_Ital
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Font_Ital"))); }
        }

        internal static global::System.Drawing.Bitmap Font_LW
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Font_LW"))); }
        }

        internal static global::System.Drawing.Bitmap Group_x32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Group_x32"))); }
        }

        internal static global::System.Drawing.Bitmap Log_Out_32x32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Log_Out_32x32"))); }
        }

        internal static global::System.Drawing.Bitmap Open_32x32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Open_32x32"))); }
        }

        internal static global::System.Drawing.Bitmap Refresh_x32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Refresh_x32"))); }
        }

        internal static global::System.Drawing.Bitmap Select
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Select"))); }
        }

        internal static global::System.Drawing.Bitmap Ungroup_x32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Ungroup_x32"))); }
        }
    }
}

namespace SalonDimentions {
    /// <summary>
    ///   A strongly-typed resource class for the dialogs' images (Resource.resx).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SalonDimentions.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap ANSI {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ANSI"))); }
        }

        internal static global::System.Drawing.Bitmap Back {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Back"))); }
        }

        internal static global::System.Drawing.Bitmap Check_32x32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Check_32x32"))); }
        }

        internal static global::System.Drawing.Bitmap DIM_A1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DIM_A1"))); }
        }

        internal static global::System.Drawing.Bitmap DIM_A2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DIM_A2"))); }
        }

        internal static global::System.Drawing.Bitmap DIM_A3 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DIM_A3"))); }
        }

        internal static global::System.Drawing.Bitmap DIM_A4 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DIM_A4"))); }
        }

        internal static global::System.Drawing.Bitmap DIM_A5 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DIM_A5"))); }
        }

        internal static global::System.Drawing.Bitmap DIM_ArrowW {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DIM_ArrowW"))); }
        }

        internal static global::System.Drawing.Bitmap DIM_BoxFrame {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DIM_BoxFrame"))); }
        }

        internal static global::System.Drawing.Bitmap DIM_L {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DIM_L"))); }
        }

        internal static global::System.Drawing.Bitmap DIM_NoFrame {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DIM_NoFrame"))); }
        }

        internal static global::System.Drawing.Bitmap DIM_RoundBoxFrame {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DIM_RoundBoxFrame"))); }
        }

        internal static global::System.Drawing.Bitmap DIM_RoundFrame {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DIM_RoundFrame"))); }
        }

        internal static global::System.Drawing.Bitmap DimBottom {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DimBottom"))); }
        }

        internal static global::System.Drawing.Bitmap DimCommon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DimCommon"))); }
        }

        internal static global::System.Drawing.Bitmap DimLeft {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DimLeft"))); }
        }

        internal static global::System.Drawing.Bitmap DimRight {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DimRight"))); }
        }

        internal static global::System.Drawing.Bitmap DimSeparate {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DimSeparate"))); }
        }

        internal static global::System.Drawing.Bitmap DimTop {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DimTop"))); }
        }

        internal static global::System.Drawing.Bitmap Front {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Front"))); }
        }

        internal static global::System.Drawing.Bitmap GOST {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("GOST"))); }
        }

        internal static global::System.Drawing.Bitmap Group_x32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Group_x32"))); }
        }

        internal static global::System.Drawing.Bitmap Log_Out_32x32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Log_Out_32x32"))); }
        }

        internal static global::System.Drawing.Bitmap MultiObject {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MultiObject"))); }
        }

        internal static global::System.Drawing.Bitmap NotSelect {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("NotSelect"))); }
        }

        internal static global::System.Drawing.Bitmap Redo_x32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Redo_x32"))); }
        }

        internal static global::System.Drawing.Bitmap Select {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Select"))); }
        }

        internal static global::System.Drawing.Bitmap Setup {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Setup"))); }
        }

        internal static global::System.Drawing.Bitmap SingleObject {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("SingleObject"))); }
        }

        internal static global::System.Drawing.Bitmap Texts_x32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Texts_x32"))); }
        }

        internal static global::System.Drawing.Bitmap Undo_x32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Undo_x32"))); }
        }

        internal static global::System.Drawing.Bitmap Ungroup_x32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Ungroup_x32"))); }
        }

        internal static global::System.Drawing.Bitmap ViewLeft {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ViewLeft"))); }
        }

        internal static global::System.Drawing.Bitmap ViewRight {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ViewRight"))); }
        }

        internal static global::System.Drawing.Bitmap XY {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("XY"))); }
        }

        internal static global::System.Drawing.Bitmap XZ {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("XZ"))); }
        }

        internal static global::System.Drawing.Bitmap YZ {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("YZ"))); }
        }
    }
}

namespace drarebex.sys
{
    /// <summary>
    /// Outside programs the tools ask the user to find (017's bCUT dialog: bcut.exe), each a file kind for
    /// fo.FileSelector/bCAD.selectFile, numbered after its kinds of data files (1..16).
    /// </summary>
    public static class AppInfo
    {
        public static class AppId
        {
            public const int bCUTExe = 17;
        }
    }
}

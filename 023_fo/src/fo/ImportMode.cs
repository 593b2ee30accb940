namespace fo
{
    /// <summary>
    /// Which objects an export takes, as chosen in the scope dialog (ImportModeForm): none (cancelled), all,
    /// the selected or the visible ones. The values are the export forms' ALL_OBJECTS, SEL_OBJECTS and
    /// VIS_OBJECTS.
    /// </summary>
    public enum ImportMode : int
    {
        None = 0,
        All = 1,
        Selected = 2,
        Visible = 3,
    }
}

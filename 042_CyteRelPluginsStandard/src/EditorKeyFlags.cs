namespace CyteRel.Plugins.Standard
{
    /// <summary>
    /// Key flags in the nFlags of the editors' mouse callbacks: Ctrl held (MK_CONTROL, the bit that
    /// 034's SelObjs and InsertObject test as 8).
    /// </summary>
    internal enum option
    {
        CNTRL_KEY = 8
    }
}

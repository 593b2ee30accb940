namespace CyteRel.Plugins.Standard
{
    /// <summary>
    /// Exit codes the editors of this part hand to exit and read back in onRestore.
    /// </summary>
    internal enum result
    {
        RES_OK = 0,
        RES_CANCEL = 1
    }
}

namespace Controls
{
    /// <summary>
    /// Which objects of the model a tool works on. The numbers are the ones the tools keep in their
    /// settings (all objects 2, the selected ones 4).
    /// </summary>
    public enum ModelUsed
    {
        All = 2,
    }
}

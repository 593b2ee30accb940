namespace ccn
{
    /// <summary>
    /// The sort keys of the change list; the values stand in ChangeCodeNameConst_Fields.
    /// </summary>
    public interface ChangeCodeNameConst
    {
    }
}

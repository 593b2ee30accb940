namespace CyteRel.Plugins.Furniture.Prof
{
    /// <summary>
    /// What the profile bank dialog asks its tool to do next (EditProfile.InsertState): pick a section
    /// contour and a base point, pick a milling path (no base point), or insert the drawn contour.
    /// </summary>
    internal enum FormResultProfBank
    {
        SelectContour = 6,
        NewContour = 9,
        SelectContour2 = 14,
    }
}

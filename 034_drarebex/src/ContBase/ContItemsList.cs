using System.Collections.Generic;

namespace ContBase
{
    /// <summary>
    /// The contour items that meet at a marker.
    /// </summary>
    public class ContItemsList : List<ContItem>
    {
    }
}

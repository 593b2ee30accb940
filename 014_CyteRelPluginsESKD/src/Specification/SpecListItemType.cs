/*
 * Kinds of specification list row, with Undefined at -1 below the rest.
 */
namespace CyteRel.Plugins.ESKD.Specification
{
    public enum SpecListItemType
    {
        Undefined = -1,
        Item = 0,
        PartitionHeader = 1,
        EmptyHeader = 2,
        EmptyEnd = 3
    }
}

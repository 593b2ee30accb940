/*
 * Two-value enum numbered from 1, so its default of 0 names no member.
 */
namespace ccn
{
    public enum CodePrefixTypeEnum
    {
        Identical = 1,
        SeparateByDetail = 2
    }
}

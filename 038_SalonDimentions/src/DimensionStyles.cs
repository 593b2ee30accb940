/*
 * Gives the dimension style codes names. Every member is set to a DimensionDraw constant, so
 * casting a member to int yields the code DimensionDraw reads, and casting a stored code of one of
 * these values turns it back into the member.
 */
namespace SalonDimentions
{
    // The style codes DimensionSettingsForm writes into dim.DimensionParam, with the values
    // DimensionDraw reads (dim_farr .. dim_none, dim_noFrame .. dim_circleFrame, dim_ANSI, dim_GOST).

    public enum ESPkAlrwsType
    {
        ArrowFilled = DimensionDraw.dim_farr,
        ArrowReflection = DimensionDraw.dim_larr,
        ArrowDot = DimensionDraw.dim_dot,
        ArrowOverlap = DimensionDraw.dim_tick,
        ArrowNone = DimensionDraw.dim_none
    }

    /// <summary>
    /// Holds the same five values as ESPkAlrwsType, so a cast between the two keeps the arrow kind.
    /// </summary>
    public enum ETLeaderArrow
    {
        ArrowFill = DimensionDraw.dim_farr,
        ArrowReflection = DimensionDraw.dim_larr,
        ArrowDot = DimensionDraw.dim_dot,
        ArrowOverlap = DimensionDraw.dim_tick,
        ArrowNone = DimensionDraw.dim_none
    }

    public enum EFrameStyle
    {
        FRMSTY_None = DimensionDraw.dim_noFrame,
        FRMSTY_Box = DimensionDraw.dim_boxFrame,
        FRMSTY_RoundBox = DimensionDraw.dim_roundedBox,
        FRMSTY_Round = DimensionDraw.dim_circleFrame
    }

    public enum ETextStyle
    {
        ANSI = DimensionDraw.dim_ANSI,
        GOST = DimensionDraw.dim_GOST
    }
}

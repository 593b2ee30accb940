/*
 * Two layout values for a chain: a single line as 0 and several lines as 1.
 */
namespace dim {
    public enum ChainLayout {
        SingleLine  = 0,
        Multiline  = 1,
    }
}

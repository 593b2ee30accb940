namespace CyteRel.Plugins.Furniture.Boards
{
    /// <summary>
    /// How a board lies in an arranged box (040's front and inset board dialogs): horizontal 0,
    /// vertical 1, any other (the depth) 2; and the simple panel dialog's modes it opens in for
    /// them (SimpleBoardForm(ctxt, mode): 2 horizontal, 3 vertical, 4 frontal).
    /// </summary>
    public enum COBoardOrientation
    {
        typeHorizontal = 0,
        typeVertical = 1,
        typeArbitrarily = 2,
        typeHorizontalEdging = 2,
        typeVerticalEdging = 3,
        typeArbitrarilyEdging = 4,
    }
}

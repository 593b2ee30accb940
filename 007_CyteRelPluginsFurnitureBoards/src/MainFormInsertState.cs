namespace CyteRel.Plugins.Furniture.Boards
{
    /// <summary>
    /// What the figured panel dialog (FigBoardForm.InsertState) asks the tool to do after it closes:
    /// NONE nothing (-1, as the dialog and EditGrooveForm start), INSERT place the panel with its
    /// insert editor (1), EDIT_CONTOUR pick a new contour (6, the dialog's "new contour" and the
    /// groove editor's "Add"), SEL_EDGE show the groove editor, SET_ENDG_EDIT_PARAM show the edge
    /// parameter editor, EDIT_GROOVE pick again.
    /// </summary>
    public static class MainFormInsertState
    {
        public const int NONE = -1;
        public const int INSERT = 1;
        public const int EDIT_GROOVE = 2;
        public const int SEL_EDGE = 3;
        public const int SET_ENDG_EDIT_PARAM = 4;
        public const int EDIT_CONTOUR = 6;
    }
}

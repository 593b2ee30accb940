/*
 * NotDefine is -1, and the implicit values that follow give NotUse 0, ByBCAD 1, Quoter 2 and Ortho
 * 3.
 */
namespace drarebex.util.editor
{
    public enum OrthoTypes
    {
        NotDefine = -1,
        NotUse,
        ByBCAD,
        Quoter,
        Ortho,
    }
}

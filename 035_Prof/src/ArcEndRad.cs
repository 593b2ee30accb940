/*
 * ArcEditor subclass that adds no behavior; its constructor only passes the editor context to the
 * base.
 */
using CyteRel.bCAD4;

public class ArcEndRad : ArcEditor
{
    public ArcEndRad(bCADEditor ctxt) : base(ctxt)
    {
    }
}

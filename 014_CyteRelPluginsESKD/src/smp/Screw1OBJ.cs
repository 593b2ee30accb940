using drarebex.sys;
using drarebex;
using drarebex.util;
using drarebex.util.editor;

using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.smp;


namespace CyteRel.Plugins.ESKD.smp
    {
    }

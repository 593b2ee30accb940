using drarebex.sys;
using drarebex.conv;
using drarebex;
using drarebex.Currency;
using drarebex.data;
using drarebex.dev;
using drarebex.math;
using drarebex.obj;
using drarebex.serializer;
using drarebex.util;
using drarebex.util.editor;
using drarebex.util.OpenGL;
using drarebex.util.unitConv2;

using CyteRel.bCAD4;
using discommon.model;
using CyteRel.Plugins.ESKD.smp;


namespace CyteRel.Plugins.ESKD.smp
    {
    }

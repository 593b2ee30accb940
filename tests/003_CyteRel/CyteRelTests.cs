/*
 * Tests the bCAD4 wrappers. Tform transforms are checked by mapping points forward and back.
 * CadModuleBase is checked by packing a Guid into two ulongs, by edition tool sets, and by moving,
 * copying and frame picking the lines it creates. bCADEditor is checked for the order in which
 * stop listeners and the tool's OnRestore run when an editor ends.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using Xunit;

namespace CyteRel.bCAD4.Tests
{
    public class TformTests
    {
        static double[] Apply(Tform t, double x, double y, double z, bool inverse)
        {
            double[] r = new double[3];
            t.tformVector(r, new[] { x, y, z }, inverse);
            return r;
        }

        static void Near(double[] expected, double[] actual)
        {
            // Each coordinate is compared to 9 decimal places, so rounding in sines and cosines
            // still passes.
            for (int i = 0; i < 3; i++) Assert.Equal(expected[i], actual[i], 9);
        }

        [Fact]
        public void ComposedRotationAndShift_MapPointsAndBack()
        {
            Tform rot = new Tform();
            // This is a quarter turn about the line through (1,0,0) and (1,0,5). The point (1,0,3)
            // lies on the axis and stays put, while (2,0,0), one unit off in x, turns to (1,1,0).
            rot.rotate(new double[] { 1, 0, 0 }, new double[] { 1, 0, 5 }, Math.PI / 2);
            Near(new double[] { 1, 0, 3 }, Apply(rot, 1, 0, 3, false));
            Near(new double[] { 1, 1, 0 }, Apply(rot, 2, 0, 0, false));

            Tform shift = new Tform();
            shift.shift(2, 0, 0);
            // The inverse holds its translation at entries 12 and 13, here -2 and 0.
            Assert.Equal(-2.0, shift.inv[12]);
            Assert.Equal(0.0, shift.inv[13]);
            // Assert.Equal takes -0.0 as equal to 0.0, so 1/x tells them apart. The untouched y
            // entry must be positive zero.
            Assert.True(double.IsPositiveInfinity(1 / shift.inv[13]));

            Tform both = new Tform();
            // Only a round trip is checked, so the order in which tformTform composes the two does
            // not matter here.
            rot.tformTform(both, shift);
            double[] q = Apply(both, 2, 0, 0, false);
            Near(new double[] { 2, 0, 0 }, Apply(both, q[0], q[1], q[2], true));
        }

        [Fact]
        public void MirrorScaleAndXYZRotation_AreUndoneByTheirInverse()
        {
            Tform m = new Tform();
            // The plane through the origin, (0,1,0) and (0,0,1) is the yz plane, so x changes
            // sign.
            m.mirror(new double[] { 0, 0, 0 }, new double[] { 0, 1, 0 }, new double[] { 0, 0, 1 });
            Near(new double[] { -3, 2, 1 }, Apply(m, 3, 2, 1, false));
            Near(new double[] { 3, 2, 1 }, Apply(m, -3, 2, 1, true));

            Tform s = new Tform();
            s.scale(new double[] { 1, 1, 1 }, 2, 3, 4);
            // Scaling by 2, 3 and 4 about (1,1,1) moves (2,2,2), one unit off on each axis, to
            // (3,4,5).
            Near(new double[] { 3, 4, 5 }, Apply(s, 2, 2, 2, false));
            Near(new double[] { 2, 2, 2 }, Apply(s, 3, 4, 5, true));

            Tform r = new Tform();
            r.rotate(new double[] { 0, 0, 0 }, 0.3, -0.7, 1.1);
            double[] p = Apply(r, 1, 2, 3, false);
            Near(new double[] { 1, 2, 3 }, Apply(r, p[0], p[1], p[2], true));
        }
    }

    public class ApiRulesTests
    {
        [Fact]
        public unsafe void GuidToUlongs_PacksHighDigitsFirst_AndRefusesNullOutputs()
        {
            ulong a = 7, b = 7;
            // The Guid's first three groups fill a and its last two fill b, read as hex digits
            // from left to right.
            Assert.Equal(0, CadModuleBase.GuidToUlongs(new Guid("00000001-0002-0003-0004-000000000005"), &a, &b));
            Assert.Equal(0x0000000100020003ul, a);
            Assert.Equal(0x0004000000000005ul, b);
            Assert.Equal(0, CadModuleBase.GuidToUlongs(new Guid("ffffffff-abcd-ef01-2345-6789abcdef01"), &a, &b));
            Assert.Equal(0xFFFFFFFFABCDEF01ul, a);
            Assert.Equal(0x23456789ABCDEF01ul, b);
            // A null output gives -1 and leaves the other output as it was.
            Assert.Equal(-1, CadModuleBase.GuidToUlongs(Guid.NewGuid(), null, &b));
            Assert.Equal(0x23456789ABCDEF01ul, b);
        }

        [Theory]
        [InlineData(1, 7)]
        [InlineData(2, 15)]
        [InlineData(258, 15)]
        [InlineData(6, 3)]
        [InlineData(7, 3)]
        [InlineData(3, 1)]
        [InlineData(5, 1)]
        public void EditionsUnlockTheirToolSets(int edition, int tools)
        {
            // Edition 258 unlocks the same set as 2; editions 6 and 7 share a set, and so do 3 and
            // 5.
            Assert.Equal(tools, bcadVers.Tools(edition));
        }

        [Fact]
        public void TranslateMovesByDestinationMinusSource_AndDuplicateCopiesInPlace()
        {
            int id = CadModuleBase.createLine(new double[] { 0, 0, 0 }, new double[] { 1, 0, 0 });
            // The move is destination minus source: (4,5,0) - (1,1,0) = (3,4,0). The line from 0
            // to 1 on x therefore ends up from (3,4,0) to (4,4,0).
            Assert.Equal(0, CadModuleBase.translate(new[] { id }, false, new double[] { 1, 1, 0 }, new double[] { 4, 5, 0 }));
            double[] lo = new double[3], hi = new double[3];
            CadModuleBase.getObjectBound(id, lo, hi);
            Assert.Equal(new double[] { 3, 4, 0 }, lo);
            Assert.Equal(new double[] { 4, 4, 0 }, hi);

            int copy = CadModuleBase.duplicate(id);
            Assert.NotEqual(id, copy);
            CadModuleBase.getObjectBound(copy, lo, hi);
            Assert.Equal(new double[] { 3, 4, 0 }, lo);
            Assert.Equal(-1, CadModuleBase.setObjectData(copy, Guid.NewGuid(), null));
        }

        [Fact]
        public void AFrameFindsEveryObjectInIt_UnlessASingleOneIsAskedFor()
        {
            int a = CadModuleBase.createLine(new double[] { 100, 100, 0 }, new double[] { 110, 100, 0 });
            int b = CadModuleBase.createLine(new double[] { 100, 105, 0 }, new double[] { 110, 105, 0 });
            double[] c1 = { 95, 95, 0 }, c2 = { 115, 110, 0 };
            // Both lines lie inside the frame from (95,95) to (115,110) and come back in creation
            // order. With the extra arguments, only one is returned.
            Assert.Equal(new[] { a, b }, CadModuleBase.getObjectsInArea(c1, c2, false, CadModuleBase.pickAll));
            Assert.Single(CadModuleBase.getObjectsInArea(c1, c2, false, CadModuleBase.pickAll, true, true, (ulong[])null));
        }
    }

    public class EditorOrderTests
    {
        class Tool : bCADEditor
        {
            public readonly List<string> Log = new List<string>();
            public Editor First;
            public override IEnumerable<ToolUIEnrty> GetUIInfo(int langIDint, int usedTools) { yield break; }
            protected override void OnEditorStarted()
            {
                First = new Editor(this);
                First.OnEditorStopped += (e, r) => Log.Add("listener " + r);
                First.runEditor(this);
            }
            public override void OnRestore(Editor prev, int res) { Log.Add("restore " + res); }
        }

        [Fact]
        public void ExitTellsListenersFirst_ThenTheToolRestores_UnlessTheTopIsNotToBeStopped()
        {
            Tool t = new Tool();
            t.StartTool();
            // Cancel first tells the editor's listeners, with 1, and then calls the tool's
            // OnRestore with the same 1.
            t.First.OnCancel();
            Assert.Equal(new[] { "listener 1", "restore 1" }, t.Log);

            Tool u = new Tool();
            u.StartTool();
            // When the top editor is not to be stopped, OK still tells the listeners, with 0, but
            // the tool's OnRestore is not called.
            u.First.setOnStopTopEditor(false);
            u.First.OnOK();
            Assert.Equal(new[] { "listener 0" }, u.Log);
        }
    }
}

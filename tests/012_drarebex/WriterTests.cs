/*
 * Checks the DXF writer DocDXF and the CID3 writer by writing to temporary files and reading the
 * text back. Write turns a DXF file into (group code, value) pairs from lines split on CRLF.
 * Record cuts out one record, from its "0 kind" pair up to the next 0 pair, and Get takes the
 * first value of a code from it. The tests cover section order, layers, handles, header values,
 * refused call orders, contour paths written as polylines or lines, and the CID3 program's layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using drarebex.dxf;
using drarebex.dxf.blocks;
using drarebex.dxf.entities;
using Xunit;

namespace drarebex.Tests
{
    public class WriterTests
    {
        /// <summary>Writes the document to a file and reads it back as (group code, value) pairs.</summary>
        static List<KeyValuePair<int, string>> Write(DocDXF doc)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dxf");
            using (var stream = new SupportClass.DataStream(path, FileMode.Create))
                doc.write(stream);
            // The file is read with the writer's ANSI encoding and split on CRLF only; the empty
            // piece after the final newline is skipped by the i + 1 bound.
            string[] lines = File.ReadAllText(path, SupportClass.AnsiEncoding).Split(new[] { "\r\n" }, StringSplitOptions.None);
            File.Delete(path);
            var pairs = new List<KeyValuePair<int, string>>();
            // Codes are trimmed because they may be padded, while values are kept exactly as
            // written.
            for (int i = 0; i + 1 < lines.Length; i += 2)
                pairs.Add(new KeyValuePair<int, string>(int.Parse(lines[i].Trim()), lines[i + 1]));
            return pairs;
        }

        /// <summary>The pairs of the first record "0 kind" after the pair at index from.</summary>
        static List<KeyValuePair<int, string>> Record(List<KeyValuePair<int, string>> p, string kind, int from = 0)
        {
            // If kind is absent, s is -1 and GetRange throws; a record with no following 0 pair
            // also throws, because e is -1.
            int s = p.FindIndex(from, x => x.Key == 0 && x.Value == kind);
            int e = p.FindIndex(s + 1, x => x.Key == 0);
            return p.GetRange(s, e - s);
        }

        static string Get(List<KeyValuePair<int, string>> rec, int code)
        {
            // First throws when the code is missing from the record.
            return rec.First(x => x.Key == code).Value;
        }

        [Fact]
        public void SmallDrawing_IsWrittenAsSections_WithItsEntitiesOnTheCurrentLayer()
        {
            var doc = new DocDXF();
            doc.createLayer("CUT", 1);
            // The second createLayer with colour 5 must leave the first layer as it is, which the
            // layer check below confirms.
            doc.createLayer("CUT", 5);
            doc.setCurrentLayer("CUT");
            doc.tieObject(new LINE(0, 0, 0, 600, 400, 0));
            doc.tieObject(new CIRCLE(100, 50, 0, 8));
            // These bounds feed $EXTMAX, which is checked as 600.0 below.
            doc.setModelBounds(0, 0, 0, 600, 400, 18);
            var p = Write(doc);

            // A section's name is the value right after a "0 SECTION" pair.
            var sections = p.Where((x, i) => i > 0 && p[i - 1].Key == 0 && p[i - 1].Value == "SECTION").Select(x => x.Value);
            Assert.Equal(new[] { "HEADER", "CLASSES", "TABLES", "BLOCKS", "ENTITIES", "OBJECTS", "THUMBNAILIMAGE" }, sections);
            Assert.Equal(new KeyValuePair<int, string>(0, "EOF"), p.Last());

            int entities = p.FindIndex(x => x.Value == "ENTITIES");
            var line = Record(p, "LINE", entities);
            Assert.Equal("CUT", Get(line, 8));
            Assert.Equal(new[] { "600.0", "400.0" }, new[] { Get(line, 11), Get(line, 21) });
            var circle = Record(p, "CIRCLE", entities);
            Assert.Equal("CUT", Get(circle, 8));
            Assert.Equal("8.0", Get(circle, 40));

            Assert.Equal("CUT", p[p.FindIndex(x => x.Value == "$CLAYER") + 1].Value);
            Assert.Equal("600.0", p[p.FindIndex(x => x.Value == "$EXTMAX") + 1].Value);
            // A layer made twice stays one record with its first colour.
            var layers = p.Where((x, i) => x.Key == 2 && x.Value == "CUT" && p[i - 1].Key == 100).ToList();
            Assert.Single(layers);
            // The colour is the first code 62 at or after that name.
            Assert.Equal("1", Get(p.Skip(p.IndexOf(layers[0])).ToList(), 62));
        }

        [Fact]
        public void FreshDrawing_HasNewGuids_ATimeInDrawingOfDays_PlotSettingsEachUnderItsOwnCode_AndExponentsAsTheyAre()
        {
            var doc = new DocDXF();
            // The coordinate 1E+20 checks that large numbers keep their exponent form rather than
            // being expanded.
            doc.tieObject(new LINE(0, 0, 0, 1E+20, 0, 0));
            var p = Write(doc);

            Func<string, string> header = name => p[p.FindIndex(x => x.Value == name) + 1].Value;
            Assert.NotEqual(Guid.Empty, Guid.Parse(header("$FINGERPRINTGUID")));
            Assert.NotEqual(Guid.Empty, Guid.Parse(header("$VERSIONGUID")));
            // $TDINDWG counts editing time in days, so a fresh drawing must be below one day.
            Assert.True(double.Parse(header("$TDINDWG"), System.Globalization.CultureInfo.InvariantCulture) < 1);

            var layout = Record(p, "LAYOUT");
            int from = layout.FindIndex(x => x.Key == 100 && x.Value == "AcDbPlotSettings");
            int to = layout.FindIndex(x => x.Key == 100 && x.Value == "AcDbLayout");
            var codes = layout.GetRange(from + 1, to - from - 1).Select(x => x.Key).ToList();
            Assert.Equal(codes.Count, codes.Distinct().Count());
            // Plot-settings codes 40 to 49 and 140 to 143 must each appear once, in ascending
            // order.
            Assert.Equal(Enumerable.Range(40, 10).Concat(Enumerable.Range(140, 4)), codes.Where(c => c >= 40 && c < 50 || c >= 140 && c < 144));

            Assert.Equal("1E+20", Get(Record(p, "LINE", p.FindIndex(x => x.Value == "ENTITIES")), 11));
        }

        [Fact]
        public void Handles_AreUnique_AndTheDimensionStyleNamesTheTextStyleByHandle()
        {
            var p = Write(new DocDXF());
            // Codes 5 and 105 both carry handles, and no value may repeat across them.
            var handles = p.Where(x => x.Key == 5 || x.Key == 105).Select(x => x.Value).ToList();
            Assert.Equal(handles.Count, handles.Distinct().Count());

            var style = Record(p, "STYLE");
            Assert.Equal("Standart", Get(style, 2));
            // The DIMSTYLE names its text style by the STYLE record's handle in code 340.
            Assert.Equal(Get(style, 5), Get(Record(p, "DIMSTYLE"), 340));
            Assert.Equal("Standart", p[p.FindIndex(x => x.Value == "$TEXTSTYLE") + 1].Value);
        }

        [Fact]
        public void WrongOrderOfCalls_IsRefused()
        {
            var doc = new DocDXF();
            // Setting the current layer throws before that layer exists, a VERTEX cannot be tied
            // on its own, and an INSERT needs its block tied first.
            Assert.Throws<SystemException>(() => doc.setCurrentLayer("HOLES"));
            Assert.Throws<SystemException>(() => doc.tieObject(new VERTEX(0, 0, 0)));
            Assert.Throws<SystemException>(() => doc.tieObject(new INSERT("HOLE8")));

            doc.tieBlock(new Block("HOLE8"));
            doc.tieObject(new INSERT("HOLE8"));
            var p = Write(doc);
            Assert.Equal("HOLE8", Get(Record(p, "INSERT"), 2));
        }
    
        [Fact]
        public void ContourPath_BecomesOnePolylineJoinedHeadToTail_OrOneLinePerSegment()
        {
            var path = new ContBase.ContPath();
            path.Add(new ContBase.PolyLine(new double[] { 0, 0, 5, 600, 0, 5 }));
            // Stored the other way round: the polyline still runs on from (600, 0).
            path.Add(new ContBase.PolyLine(new double[] { 600, 400, 5, 600, 0, 5 }));
            var creator = new drarebex.dxf.util.EntityItemCreator();

            // With false, the path gives separate entities: here one LINE per segment.
            Assert.Equal(2, creator.createEntityItems(path, false).OfType<LINE>().Count());
            var doc = new DocDXF();
            doc.tieObject(creator.createPolyLine(path, true));
            var p = Write(doc);
            int pl = p.FindIndex(x => x.Key == 0 && x.Value == "POLYLINE");
            int end = p.FindIndex(pl, x => x.Value == "SEQEND");
            // Only VERTEX records between the POLYLINE and its SEQEND are taken.
            var vertices = Enumerable.Range(pl, end - pl).Where(i => p[i].Key == 0 && p[i].Value == "VERTEX")
                .Select(i => Record(p, "VERTEX", i)).Select(r => Get(r, 10) + " " + Get(r, 20) + " " + Get(r, 30));
            // The vertices are written with z 0.0 even though the path lies at z 5.
            Assert.Equal(new[] { "0.0 0.0 0.0", "600.0 0.0 0.0", "600.0 400.0 0.0" }, vertices);
        }

        [Fact]
        public void Cid3Program_HoldsTheAxes_ThePanelSizes_AndTheDrillInTheWorkBlock()
        {
            var doc = new drarebex.cid3.DocCID3();
            // With DirectionY false, the program gets the axes line x+,y-,z+ checked below.
            doc.DirectionY = false;
            doc.setMainSizes(720, 560, 18);
            // The drill sits at (32 50 0) with diameter 8; the remaining arguments are not checked
            // here.
            doc.addItem(new drarebex.cid3.CustomDrillSingle(new double[] { 32, 50, 0 }, 8, 12, 1));
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cid");
            using (var stream = new SupportClass.DataStream(path, FileMode.Create))
                doc.write(stream);
            string[] lines = File.ReadAllLines(path).Select(x => x.Trim()).ToArray();
            File.Delete(path);

            Assert.Equal("BEGIN ID CID3", lines[0]);
            Assert.Contains("AXIS= x+,y-,z+", lines);
            // The three lines after BEGIN MAINDATA are the sizes given to setMainSizes.
            Assert.Equal(new[] { "LX=720", "LY=560", "LZ=18" }, lines.SkipWhile(x => x != "BEGIN MAINDATA").Skip(1).Take(3));
            var block = lines.SkipWhile(x => x != "BEGIN BLOCK").ToList();
            Assert.Equal("NAME=WRK", block[1]);
            Assert.Contains("DIAM=8", block);
            Assert.Contains("POINT,X=32,Y=50,Z=0", block);
            // The last non-empty line of the block must close it, so trailing blank lines are
            // allowed.
            Assert.Equal("END BLOCK", block.Last(x => x.Length > 0));
        }
    }
}

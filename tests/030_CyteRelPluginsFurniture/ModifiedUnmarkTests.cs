/*
 * Tests the tool that clears the "modified" flag: objects that carry the Binding data lose the
 * flag when selected beforehand or picked, and all other objects keep it. After gives the line of
 * one object in the drawing printed once the tool ends.
 */
using System.Linq;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class ModifiedUnmarkTests
    {
        /// <summary>
        /// The key attached to objects with the "data" script command.
        /// </summary>
        const string Binding = "7061D5D7-81DD-4414-8443-DBBB6BFA7EFC";

        /// <summary>The line of object #id in the drawing printed when the tool ends.</summary>
        static string After(string output, int id)
        {
            // LastIndexOf takes the drawing printed after the tool, not an earlier listing; First
            // throws if no line for #id exists.
            string tail = output.Substring(output.LastIndexOf("< Furniture.bModifiedUnmark"));
            return tail.Split('\n').First(l => l.Trim().StartsWith("#" + id + " "));
        }

        [Fact]
        public void SelectedAndPickedParts_LoseTheirModifiedFlag()
        {
            // Three rectangles 1000 apart: #1 is selected by mark, the point (1000, 200) falls
            // inside #2, and #3 is left alone, so only #3 should stay modified.
            string o = CadHost.Script.Run(
                "add rect 0 0 600 400\nadd rect 1000 0 600 400\nadd rect 2000 0 600 400\n" +
                "data 1 " + Binding + "\ndata 2 " + Binding + "\ndata 3 " + Binding + "\nmark 1\n" +
                "tool Furniture.bModifiedUnmark\npoint 1000 200\nesc\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("modified", After(o, 1));
            Assert.DoesNotContain("modified", After(o, 2));
            Assert.Contains("modified", After(o, 3));
        }

        [Fact]
        public void PartsWithoutTheBindingData_StayModified()
        {
            // #1 is selected but carries other data; the click on #2 finds no part with the binding data.
            string o = CadHost.Script.Run(
                "add rect 0 0 600 400\nadd rect 1000 0 600 400\n" +
                "data 1 00000000-0000-0000-0000-000000000001\ndata 2 00000000-0000-0000-0000-000000000001\nmark 1\n" +
                "tool Furniture.bModifiedUnmark\npoint 1000 200\nesc\nend");
            Assert.Contains("modified", After(o, 1));
            Assert.Contains("modified", After(o, 2));
        }
    }
}

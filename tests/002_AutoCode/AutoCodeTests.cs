/*
 * Tests the AutoCode number parameters and their WinForms controls. A parameter set is written to
 * a byte block and read back. The code dialog and its control are driven by setting values and by
 * raising clicks and leave events through reflection. The parts control is checked for how its
 * boxes and buttons write into the AutoNumParam it was given.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoCode;
using Xunit;

namespace AutoCode.Tests
{
    public class AutoCodeTests
    {
        /// <summary>
        /// Reads an instance field, public or not, by name. A wrong name makes GetField return
        /// null, and the call then throws.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>Raises a control's event as a user does (OnClick, OnLeave).</summary>
        static void Raise(Control c, string on)
        {
            // OnClick and OnLeave are protected virtual methods of Control. Invoking Control's
            // MethodInfo still runs a subclass override and then the event handlers.
            typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        static void Click(Button b) { Raise(b, "OnClick"); }

        [Fact]
        public void Params_KeptInTheDrawingBlock_ReadBackAndNumberCodes()
        {
            AutoCodeParam p = new AutoCodeParam { numeralQty = 3, firstIndex = 42, codePrefixType = CodePrefixTypeEnum.SeparateByDetail, prefixIdentical = "A-", prefixSmpBoard = "Щ", prefixProfile = "P" };
            byte[] block = ((SupportClass.MemoryStream)p.setParamToStream()).ToArray();

            AutoCodeParam q = new AutoCodeParam();
            Assert.True(q.getParamFromStream(block));
            Assert.Equal(3, q.numeralQty);
            Assert.Equal(42, q.firstIndex);
            Assert.Equal(CodePrefixTypeEnum.SeparateByDetail, q.codePrefixType);
            Assert.Equal("Щ", q.prefixSmpBoard);
            Assert.Equal("P", q.prefixProfile);
            // Three digits allow codes up to 999 and pad 42 to 042. A number wider than that, such
            // as 1234, is shown in full.
            Assert.Equal(999, q.MaxCodeIndex);
            Assert.Equal("042", q.getStringCodeRepresentation(q.firstIndex));
            Assert.Equal("1234", q.getStringCodeRepresentation(1234));

            // A block of another kind is refused and leaves the values alone.
            Assert.False(q.getParamFromStream(new byte[] { 0, 0, 0, 1, 0, 65 }));
            Assert.Equal(42, q.firstIndex);
        }

        [Fact]
        public void CodeDialog_ChangesTheCallersParamsOnlyOnOK()
        {
            AutoCodeParam p = new AutoCodeParam { firstIndex = 7 };
            using (ConstCodePartForm f = new ConstCodePartForm())
            {
                f.setAutoCodeParam(p);
                ConstCodePartCtrl c = Field<ConstCodePartCtrl>(f, "constCodePart");
                // Before any change the width is 2 digits, which the Cancel checks below also
                // expect, so 7 shows as 07. Raising the width to 4 repads it to 0007.
                Assert.Equal("07", c.edtFirstIdx.Text);
                c.udNumQty.Value = 4;
                Assert.Equal("0007", c.edtFirstIdx.Text);
                c.rButByType.Checked = true;
                Assert.False(c.cboPrefixIdentical.Enabled);
                Assert.True(c.cboPrefixSmpBoard.Enabled);

                // Cancel leaves the caller's params untouched and also puts the control back to
                // their values.
                Click(Field<Button>(f, "butCancel"));
                Assert.Equal(2, p.numeralQty);
                Assert.Equal(CodePrefixTypeEnum.Identical, p.codePrefixType);
                Assert.Equal(2, (int)c.udNumQty.Value);

                c.udNumQty.Value = 3;
                // With 3 digits, 12345 is too large. Leaving the box turns it into 999, which OK
                // then copies into p.
                c.edtFirstIdx.Text = "12345";
                Raise(c.edtFirstIdx, "OnLeave");
                Click(Field<Button>(f, "butOK"));
            }
            Assert.Equal(3, p.numeralQty);
            Assert.Equal(999, p.firstIndex);
        }

        [Fact]
        public void FirstNumber_NotANumberKeepsThePreviousOne()
        {
            using (ConstCodePartCtrl c = new ConstCodePartCtrl())
            {
                // The text x1 is not a number, so leaving the box brings back 1, shown with two
                // digits.
                c.edtFirstIdx.Text = "x1";
                Raise(c.edtFirstIdx, "OnLeave");
                Assert.Equal(1, c.getAutoCodeParam.firstIndex);
                Assert.Equal("01", c.edtFirstIdx.Text);
                Assert.Throws<ApplicationException>(() => c.setParam(new AutoCodeParam { codePrefixType = 0 }));
            }
        }

        [Fact]
        public void PartsChange_WritesTypesAndApplyModeIntoTheParams()
        {
            AutoNumParam p = new AutoNumParam();
            using (AutoCodePartsChange c = new AutoCodePartsChange())
            {
                int changed = 0;
                c.ObjChangedEvent += (s, e) => changed++;
                c.setParam(p);
                Assert.True(c.isAutoCodePossible());
                c.chBoxSmpBoard.Checked = c.chBoxFigBoard.Checked = c.chBoxBendBoard.Checked = false;
                Assert.True(c.isAutoCodePossible());
                c.chBoxProfiles.Checked = false;
                Assert.False(c.isAutoCodePossible());
                // Four matches one event for each of the four boxes unchecked. Numbering stays
                // possible while profiles are left, and stops once all four are off.
                Assert.Equal(4, changed);

                // The radio buttons write applyType straight into p, the object given to setParam.
                // Only StartWithPrefix enables the prefix box.
                c.rButBeginWith.Checked = true;
                Assert.Equal(ApplyTypeEnum.StartWithPrefix, p.applyType);
                Assert.True(c.cboBeginWith.Enabled);
                c.rButAnyCode.Checked = true;
                Assert.Equal(ApplyTypeEnum.AllCodes, p.applyType);
                Assert.False(c.cboBeginWith.Enabled);
            }
        }
    }
}

/*
 * Static helpers that set WinForms control state. The first pairs two radio buttons so that just
 * one is checked, chosen by which button fired. Two overloads walk a group box's direct children,
 * skip the given controls, and enable or disable the rest. Text boxes go through
 * Utils.setEditControlState with the Window and Control system colors instead of having Enabled
 * set.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Cryptography;

using fo;
using fo.util;

namespace CyteRel.Plugins.Furniture.DxfUI
{
    public class DxfUiUtil
    {
        internal static void setDirectionButtonsState(RadioButton cw, RadioButton ccw, RadioButton fireBut)
        {
            // Any fireBut other than cw, including null or an unrelated button, checks ccw.
            if (fireBut == cw)
            {
                cw.Checked = true;
                ccw.Checked = false;
            }
            else
            {
                cw.Checked = false;
                ccw.Checked = true;
            }
        }

        internal static void setControlsEnabled(GroupBox grBox, Control[] ignoreCtrl, bool val)
        {
            Control ctrl;
            bool hasIgnore = false;
            // Only direct children of grBox are visited; nested containers get Enabled set but are
            // not descended into.
            for (int i = 0; i < grBox.Controls.Count; i++)
            {
                // Reset for each control so a match on an earlier control doesn't carry over.
                hasIgnore = false;
                ctrl = grBox.Controls[i];
                // An empty ignoreCtrl array means every child is changed.
                for (int j = 0; j < ignoreCtrl.Length; j++)
                {
                    if (ctrl == ignoreCtrl[j])
                    {
                        hasIgnore = true;
                        break;
                    }
                }

                if (!hasIgnore)
                {
                    if (ctrl is TextBox)
                    {
                        Color enableBkColor = SystemColors.Window;
                        Color diableBkColor = SystemColors.Control;
                        Utils.setEditControlState((TextBox)ctrl, ref enableBkColor, ref diableBkColor, val);
                    }
                    else
                    {
                        ctrl.Enabled = val;
                    }
                }
            }
        }


        /// <summary>
        /// Single-control overload; a null ignoreCtrl matches no child, so every child is changed.
        /// </summary>
        internal static void setControlsEnabled(GroupBox grBox, Control ignoreCtrl, bool val)
        {
            Control ctrl;
            for (int i = 0; i < grBox.Controls.Count; i++)
            {
                ctrl = grBox.Controls[i];
                if (ctrl != ignoreCtrl)
                {
                    if (ctrl is TextBox)
                    {
                        Color enableBkColor = SystemColors.Window;
                        Color diableBkColor = SystemColors.Control;
                        Utils.setEditControlState((TextBox)ctrl, ref enableBkColor, ref diableBkColor, val);
                    }
                    else
                    {
                        ctrl.Enabled = val;
                    }
                }
            }
        }
    }
}

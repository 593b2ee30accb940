/*
 * Button handlers: one shows the about dialog modally, and the other opens Help\bCutter.chm from
 * the application's base directory.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace bCutter
{
    partial class bCutterForm : Form
    {

        void OnAbout(object sender, EventArgs e)
        {
            AboutBox about = new AboutBox();
            about.ShowDialog();
        }
        void OnHelp(object sender, EventArgs e)
        {
            String path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help\\bCutter.chm");
            Help.ShowHelp(this, path);
        }
    }
}

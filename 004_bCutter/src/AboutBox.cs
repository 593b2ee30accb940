/*
 * An about dialog that, after the designer setup, shows the running assembly's version in the
 * version label and blanks the demo notice unless the licence reports demo mode. Clicking the link
 * label starts a process with the label's own text.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using System.Diagnostics;
using bCutter.Properties;
using bCutter.DongleSupport;


namespace bCutter
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();

            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            txtVersion.Text = string.Format(Strings.Version, version);

            Licence licence = new Licence();
            // The demo label keeps its designer text only while the licence is in demo mode.
            if (!licence.IsDemo())
                this.labelDemo.Text = string.Empty;
        }

        void OnClose(object sender, EventArgs e)
        {
            Close();
        }

        private void linkCyteRel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string link = linkCyteRel.Text;
            if (link != null)
            {
                Process.Start(link);
            }
        }
    }
}

/*
 * Shows a print preview for a file by loading `_fileName` into an off-screen WebBrowser control.
 * Callers set `_fileName`, then call OnPrint.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture
{
   
    [ComVisible(true)]
    public class WebBrowserPrinter
    {
        private WebBrowser webBrowser;
        public string _fileName = string.Empty;

        public WebBrowserPrinter()
        {
            webBrowser = new WebBrowser();
            webBrowser.AllowWebBrowserDrop = false;
            webBrowser.IsWebBrowserContextMenuEnabled = false;
            webBrowser.WebBrowserShortcutsEnabled = false;
            webBrowser.ScriptErrorsSuppressed = true;
            // The preview opens only after the document finishes loading.
            webBrowser.DocumentCompleted += (sender, e) => webBrowser.ShowPrintPreviewDialog();
        }

        public void OnPrint()
        {
            // Navigation returns at once; the preview appears later from the DocumentCompleted
            // handler.
            webBrowser.Navigate(_fileName);
        }       
    }
}

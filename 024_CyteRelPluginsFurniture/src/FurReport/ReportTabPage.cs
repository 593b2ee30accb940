/*
 * A tab page holding one details-view ListView anchored to all its edges, with Win32 header
 * messages used to show sort marks as header images. setHeaders gives an image list to the list
 * view's header control and keeps that header's handle in HDC_listView. setColumnImage sends its
 * messages to that handle, so setHeaders must run before setColumnImage.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Win32Api;

namespace CyteRel.Plugins.Furniture.FurReport
{
    [ToolboxItem(true)]
    public class ReportTabPage : TabPage
    {
        /// <summary>
        /// Win32 list-view and header message codes, plus HDITEM mask and format flags.
        /// </summary>
        private const int LVM_GETHEADER=0x101F;
        private const int HDM_SETIMAGELIST=0x1208;
        private const int HDM_GETITEM=0x1203;
        private const int HDM_SETITEM=0x1204;
        private const int HDI_FORMAT=0x0004;
        private const int HDI_IMAGE=0x0020;
        private const int HDF_STRING=0x4000;
        private const int HDF_IMAGE=0x0800;

        private int sortDir_listView=0;
        
        private int HDC_listView;
        private ListView listView;

        private ReportItem _columnHeaderItem;

        public ReportTabPage():base() { init(); }

        public ReportTabPage(string cap):base(cap) { init(); }

        /// <summary>
        /// Called by both constructors, so listView exists once the page is constructed.
        /// </summary>
        private void init() {
            this.Location=new System.Drawing.Point(4,25);
            this.Size=new System.Drawing.Size(new Point(717,104));

            listView=new ListView();
            listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView.Location=new Point(4,4);
            listView.Size=new System.Drawing.Size(new Point(712,96));
            listView.TabIndex=0;
            listView.Text="listView1";            
            listView.FullRowSelect=true;            
            listView.GridLines=true;            
            listView.HideSelection=false;
            listView.MultiSelect=false;            
            listView.View=System.Windows.Forms.View.Details;
            
            Controls.Clear();
            Controls.AddRange(new Control[] { listView});
        }

        private int setImageListToListHeader(ImageList imageList) {            
            // LVM_GETHEADER returns the handle of the header control inside the list view; the
            // handle is cast to int for this SendMessage overload.
            int i=User32.SendMessage((int)listView.Handle,LVM_GETHEADER,0,0);
            User32.SendMessage(i,HDM_SETIMAGELIST,0,imageList.Handle.ToInt32());            
            
            return i;
        }

        private void setColumnImage(int sortType,int column) {
            HDITEM hditem=new HDITEM();
            hditem.mask=HDI_IMAGE | HDI_FORMAT;
            User32.SendMessage(HDC_listView,HDM_GETITEM,column,(object)hditem);
            
            // sortType 0 leaves text only with no image; 1 shows image 0 and any other value shows
            // image 1, so the image list needs at least two images.
            if(sortType==0) {                
                hditem.mask=HDI_FORMAT;
                hditem.fmt=HDF_STRING;
            }
            else{
                int imageIdx=sortType==1?0:1;
                hditem.mask=HDI_IMAGE | HDI_FORMAT;
                hditem.iImage=imageIdx;
                hditem.fmt=HDF_STRING | HDF_IMAGE;
            }
            
            User32.SendMessage(HDC_listView,HDM_SETITEM,column,(object)hditem);
        }

        public virtual void setHeaders(ReportItem item,ImageList imageList) {
            // Stores the header handle for later setColumnImage calls and resets the direction to
            // 1.
            HDC_listView = setImageListToListHeader(imageList);            
            _columnHeaderItem = item;
            sortDir_listView = 1;
        }

        public virtual void setReportItems(ReportItem[] items) { }

    }
}

/*
 * An editing panel for an assortment item: the constructor builds the designer controls, then
 * fills captions from foStrings. Every text box selects its whole contents on entry through
 * edit_enter. Hosts or subclasses get a section-name event, raised only through
 * ActivateSectionNameEvent, and isSectionSelected reports false unless overridden.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using fo.ui;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
    [ToolboxItem(true)]
    public partial class AssortmentCtrl : UserControl
    {
        #region Object

        public AssortmentCtrl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since setLanguage writes Text on controls that
            // exist only after it has run.
            init();
        }
        #endregion

        /////////////////////////////////////////////////////////////////////////
        // Methods
        void setLanguage()
        {
            butAddVisual.Text   = foStrings.IDS_ADD;
            grBoxName.Text      = foStrings.IDS_DESIGNATION;
            lblCode.Text        = foStrings.IDS_CODE;
            lblProducer.Text    = foStrings.ID_PRODUCER;
            lblMeasureType.Text = foStrings.ID_MEASURE_UNIT;
            lblPrice.Text       = foStrings.ID_PRICE;
            lblComment.Text     = foStrings.IDS_COMMENTS;
            lblLen.Text         = foStrings.ID_MAX_LEN;
            lblDensity.Text     = foStrings.ID_WEIGHT;
            chBoxBend.Text      = foStrings.IDS_BEND_BY_PLACE;
            grBoxView.Text      = foStrings.ID_SIDE_PART;
            lblFace.Text        = foStrings.IDS_FACE;
            lblLenM.Text        = foStrings.ID_MM;
            lblOverD.Text       = foStrings.ID_OVERDRAFT;
            lblSec.Text         = foStrings.ID_SECTION_LBL;
        }

        void init()
        {

            this.setLanguage();            
        }

        /// <summary>
        /// The base control has no notion of a selected section, so it always answers false.
        /// </summary>
        public virtual bool isSectionSelected()
        {
            return false;
        }

        /// <summary>
        /// The cast holds because only text boxes are wired to this handler.
        /// </summary>
        void edit_enter(Object source, EventArgs e)
        {
            ((TextBox)source).SelectAll();
        }
        protected override void OnLeave(EventArgs e)
        {
            // Для корректной работы обработчика - краля события при закрытии
            Control ctrl = ActiveControl;
            // Moving focus to butProfMat and back makes the focused text box lose and regain
            // focus, so its leave-time events fire before this control's own Leave.
            if (ctrl is TextBox)
            {
                ActiveControl = butProfMat;
                ActiveControl = ctrl;
            }
            base.OnLeave(e);
        }
        #region Events
        private EventHandler sectionNameEvent;
        [Browsable(true)]
        public virtual event EventHandler SectionNameEvent
        {
            add
            {
                sectionNameEvent += value;
            }
            remove
            {
                sectionNameEvent -= value;
            }
        }
        /// <summary>
        /// Handlers get this control as sender; with none attached the call does nothing.
        /// </summary>
        protected internal virtual void ActivateSectionNameEvent(EventArgs e)
        {
            if (sectionNameEvent != null)
                sectionNameEvent(this, e);
        }
        #endregion
    }
}

/*
 * A dialog that lets the user pick a scope with three radio buttons (all, visible or selected) and
 * set two three-state image buttons, and that keeps these choices in Boards.BoardsSettings. The
 * constructor loads the saved scope into the radio buttons and the two states into fields, then
 * calls UpdateState to show matching images and tooltips. Each click on an image button moves its
 * state on and refreshes the display. On closing, the scope is worked out again from the radio
 * buttons and all three values are saved, so callers read Mode, SelectedBoard, VisibleBoard,
 * StateSimple and StateFigure once the dialog has closed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CyteRel.Plugins.Furniture
{
    public partial class MarkCentresModeForm : Form 
    {
        public MarkCentresModeForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it sets Checked on radio buttons created
            // there.
            readINI();
            SimpleState = Boards.BoardsSettings.Default.SimpleState;
            FigureState = Boards.BoardsSettings.Default.FigureState;
            UpdateState();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);	
        }
        private void readINI()
        {
            // Any stored value other than SEL_OBJECTS or VIS_OBJECTS, including UNDEF_STAT and
            // ALL_OBJECTS, falls to the default case and checks rbtAll.
            _mode = Boards.BoardsSettings.Default.MarkBoardType;
            switch (_mode)
            {
                case SEL_OBJECTS:
                    rbtSel.Checked = true;
                    break;
                case VIS_OBJECTS:
                    rbtVis.Checked = true;
                    break;
                default:
                    rbtAll.Checked = true;
                    break;
            }
        }

        private void writeINI()
        {
            // The mode is rebuilt from the Checked states rather than taken from _mode, with
            // selected winning over visible; for example, with rbtVis checked it becomes
            // VIS_OBJECTS (2).
            _mode = ALL_OBJECTS;
            if (SelectedBoard)
            {
                _mode = SEL_OBJECTS;
            }
            else if (VisibleBoard)
            {
                _mode = VIS_OBJECTS;
            }

            Boards.BoardsSettings.Default.MarkBoardType = _mode;
            Boards.BoardsSettings.Default.SimpleState = SimpleState;
            Boards.BoardsSettings.Default.FigureState = FigureState;
            // Runs from OnClosing, so closing by OK or by Cancel both store the current choices.
            Boards.BoardsSettings.Default.Save();
        }

        public bool SelectedBoard 
        {
            get
            {
                return rbtSel.Checked;
            }
        }
        public bool VisibleBoard
        {
            get
            {
                return rbtVis.Checked;
            }
        }
        /// <summary>
        /// After closing, this equals the mode that writeINI derived from the checked radio button.
        /// </summary>
        public int Mode
        {
            get
            {
                return _mode;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Saving comes before base.OnClosing raises the Closing event, so the values are
            // written even if a Closing handler cancels the close.
            writeINI();
            base.OnClosing (e);
        }



        private void rButAll_checkedChanged (object source, EventArgs e)
        {
            _mode = ALL_OBJECTS;
        }

        private void rButVis_checkedChanged (object source, EventArgs e)
        {
            _mode = VIS_OBJECTS;
        }

        private void rButSel_checkedChanged (object source, EventArgs e)
        {
            _mode = SEL_OBJECTS;
        }


        public int StateSimple
        {
            get
            {
                return SimpleState;
            }
        }

        public int StateFigure
        {
            get
            {
                return FigureState;
            }
        }

        /// <summary>
        /// Each state value 0, 1 or 2 picks an image and a tooltip; any other value leaves the
        /// button as it is.
        /// </summary>
        private void UpdateState() 
        {
            if (SimpleState == 0)
            {
                btnSimple.Image = Boards.Properties.Resources.MarkCenterSimple;
                toolTip.SetToolTip(btnSimple, Boards.BoardStrings.MarkSimleCrossTitle); 
            }
            else if (SimpleState == 1)
            {
                btnSimple.Image = Boards.Properties.Resources.UnMarkCenterSimple;
                toolTip.SetToolTip(btnSimple, Boards.BoardStrings.UnMarkSimpleCrossTitle);
            }
            else if (SimpleState == 2)
            {
                btnSimple.Image = Boards.Properties.Resources.noSimpleBoard_x32;
                toolTip.SetToolTip(btnSimple, Boards.BoardStrings.NotUseSimleTitle);
            }
   
            if (FigureState == 0)
            {
                btnFigure.Image = Boards.Properties.Resources.MarkCenterFigure_x32;
                toolTip.SetToolTip(btnFigure, Boards.BoardStrings.MarkFigureCrossTitle);
            }
            else if (FigureState == 1)
            {
                btnFigure.Image = Boards.Properties.Resources.figBoard_x32;
                toolTip.SetToolTip(btnFigure, Boards.BoardStrings.UnMarkFigureCrossTitle);
            }
            else if (FigureState == 2)
            {
                btnFigure.Image = Boards.Properties.Resources.noFigBoard_x32;
                toolTip.SetToolTip(btnFigure, Boards.BoardStrings.NotUseFigureTitle);
            }
            // OK is disabled only when both states are 2; for example, Simple 2 with Figure 1
            // keeps it enabled.
            butOK.Enabled = !(SimpleState == 2 && FigureState == 2);
        }

        /// <summary>
        /// Shared Click handler for both image buttons; any sender that is not a Button is ignored.
        /// </summary>
        private void PanelClick(object sender, System.EventArgs e)
        {
            Button pnl = sender as Button;
            if (pnl == null)
            {
                return;
            }
            if (pnl == btnSimple)
            {
                SimpleState++;
                // Cycles 0 to 1 to 2 and back to 0, since 2 + 1 = 3 and 3 % 3 = 0.
                SimpleState %= 3;
            }
            else if (pnl == btnFigure)
            {
                FigureState++;
                FigureState %= 3;
            }
            UpdateState();
        }
    }
}

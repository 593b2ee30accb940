/*
 * Lays out a panel for typing layer names for a panel, hole sides 1 to 5, saw and milling, plus a
 * one-character decimal sign, a milling offset and a saw-or-mill groove choice. The constructor
 * builds every child through initForm, the host reads the public fields directly, and nothing here
 * validates input.
 */
namespace CyteRel.Plugins.Furniture.DxfUI
{

  [System.ComponentModel.ToolboxItem(true)]
  public class Rover500Ctrl : System.Windows.Forms.UserControl
  {
    #region " Initialize and Constructor "
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The disposing check keeps the finalizer path from touching other managed objects.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    internal System.ComponentModel.Container components = new System.ComponentModel.Container();

    public Rover500Ctrl() : base()
    {
      initForm();
    }

    private void initForm()
    {
      InitializeComponent();
    }
    #endregion

    #region " Controls initialization "    
    public System.Windows.Forms.TextBox  edtDotSign;
    internal System.Windows.Forms.Label lblDotSign;
    public System.Windows.Forms.TextBox edtMillLayer;
    public System.Windows.Forms.TextBox  edtSawLayer;
    public System.Windows.Forms.TextBox  edtHole5Layer;
    public System.Windows.Forms.TextBox  edtHole4Layer;
    public System.Windows.Forms.TextBox  edtHole3Layer;
    public System.Windows.Forms.TextBox  edtHole2Layer;
    public System.Windows.Forms.TextBox  edtHole1Layer;
    public System.Windows.Forms.TextBox  edtPanelLayer;
    internal System.Windows.Forms.Label lblMillLayer;
    internal System.Windows.Forms.Label lblSawLayer;
    internal System.Windows.Forms.Label lblHole5Layer;
    internal System.Windows.Forms.Label lblHole4Layer;
    internal System.Windows.Forms.Label lblHole3Layer;
    internal System.Windows.Forms.Label lblHole2Layer;
    internal System.Windows.Forms.Label lblHole1Layer;
    internal System.Windows.Forms.Label lblPanelLayer;
    public System.Windows.Forms.TextBox edtMillDelta;
    /// <summary>
    /// Both radio buttons share this control as parent, so checking one clears the other, and
    /// neither starts checked.
    /// </summary>
    public System.Windows.Forms.RadioButton rButBySaw;
    public System.Windows.Forms.RadioButton rButByMill;

    /// <summary>
    /// Layer boxes force upper case and accept at most 15 characters, while SuspendLayout batches
    /// layout until every child is added.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.edtDotSign = new System.Windows.Forms.TextBox();
      this.lblDotSign = new System.Windows.Forms.Label();
      this.edtMillLayer = new System.Windows.Forms.TextBox();
      this.edtSawLayer = new System.Windows.Forms.TextBox();
      this.edtHole5Layer = new System.Windows.Forms.TextBox();
      this.edtHole4Layer = new System.Windows.Forms.TextBox();
      this.edtHole3Layer = new System.Windows.Forms.TextBox();
      this.edtHole2Layer = new System.Windows.Forms.TextBox();
      this.edtHole1Layer = new System.Windows.Forms.TextBox();
      this.edtPanelLayer = new System.Windows.Forms.TextBox();
      this.lblMillLayer = new System.Windows.Forms.Label();
      this.lblSawLayer = new System.Windows.Forms.Label();
      this.lblHole5Layer = new System.Windows.Forms.Label();
      this.lblHole4Layer = new System.Windows.Forms.Label();
      this.lblHole3Layer = new System.Windows.Forms.Label();
      this.lblHole2Layer = new System.Windows.Forms.Label();
      this.lblHole1Layer = new System.Windows.Forms.Label();
      this.lblPanelLayer = new System.Windows.Forms.Label();
      this.edtMillDelta = new System.Windows.Forms.TextBox();
      this.rButBySaw = new System.Windows.Forms.RadioButton();
      this.rButByMill = new System.Windows.Forms.RadioButton();
      this.Size = new System.Drawing.Size(288, 254);
      this.Text = "Control1";


      this.edtDotSign.AcceptsReturn = true;
      this.edtDotSign.Location = new System.Drawing.Point(104, 4);
      this.edtDotSign.Size = new System.Drawing.Size(24, 20);
      this.edtDotSign.TabIndex = 1;
      this.edtDotSign.Text = "K";
      this.edtDotSign.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.edtDotSign.MaxLength = 1;
      this.edtDotSign.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

      this.lblDotSign.Location = new System.Drawing.Point(0, 7);
      this.lblDotSign.Size = new System.Drawing.Size(100, 16);
      this.lblDotSign.TabIndex = 0;
      this.lblDotSign.TabStop = false;
      this.lblDotSign.Text = "Десятичный знак";

      this.edtMillLayer.AcceptsReturn = true;
      this.edtMillLayer.Location = new System.Drawing.Point(160, 196);
      this.edtMillLayer.Size = new System.Drawing.Size(88, 20);
      this.edtMillLayer.TabIndex = 3;
      this.edtMillLayer.Text = "EDIT1";
      this.edtMillLayer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.edtMillLayer.MaxLength = 15;

      this.edtSawLayer.AcceptsReturn = true;
      this.edtSawLayer.Location = new System.Drawing.Point(160, 172);
      this.edtSawLayer.Size = new System.Drawing.Size(88, 20);
      this.edtSawLayer.TabIndex = 6;
      this.edtSawLayer.Text = "EDIT1";
      this.edtSawLayer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.edtSawLayer.MaxLength = 15;

      this.edtHole5Layer.AcceptsReturn = true;
      this.edtHole5Layer.Location = new System.Drawing.Point(160, 148);
      this.edtHole5Layer.Size = new System.Drawing.Size(88, 20);
      this.edtHole5Layer.TabIndex = 7;
      this.edtHole5Layer.Text = "EDIT1";
      this.edtHole5Layer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.edtHole5Layer.MaxLength = 15;

      this.edtHole4Layer.AcceptsReturn = true;
      this.edtHole4Layer.Location = new System.Drawing.Point(160, 124);
      this.edtHole4Layer.Size = new System.Drawing.Size(88, 20);
      this.edtHole4Layer.TabIndex = 10;
      this.edtHole4Layer.Text = "EDIT1";
      this.edtHole4Layer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.edtHole4Layer.MaxLength = 15;

      this.edtHole3Layer.AcceptsReturn = true;
      this.edtHole3Layer.Location = new System.Drawing.Point(160, 100);
      this.edtHole3Layer.Size = new System.Drawing.Size(88, 20);
      this.edtHole3Layer.TabIndex = 12;
      this.edtHole3Layer.Text = "EDIT1";
      this.edtHole3Layer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.edtHole3Layer.MaxLength = 15;

      this.edtHole2Layer.AcceptsReturn = true;
      this.edtHole2Layer.Location = new System.Drawing.Point(160, 76);
      this.edtHole2Layer.Size = new System.Drawing.Size(88, 20);
      this.edtHole2Layer.TabIndex = 13;
      this.edtHole2Layer.Text = "EDIT1";
      this.edtHole2Layer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.edtHole2Layer.MaxLength = 15;

      this.edtHole1Layer.AcceptsReturn = true;
      this.edtHole1Layer.Location = new System.Drawing.Point(160, 52);
      this.edtHole1Layer.Size = new System.Drawing.Size(88, 20);
      this.edtHole1Layer.TabIndex = 9;
      this.edtHole1Layer.Text = "EDIT1";
      this.edtHole1Layer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.edtHole1Layer.MaxLength = 15;

      this.edtPanelLayer.AcceptsReturn = true;
      this.edtPanelLayer.Location = new System.Drawing.Point(160, 28);
      this.edtPanelLayer.Size = new System.Drawing.Size(88, 20);
      this.edtPanelLayer.TabIndex = 4;
      this.edtPanelLayer.Text = "EDIT1";
      this.edtPanelLayer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.edtPanelLayer.MaxLength = 15;

      this.lblMillLayer.Location = new System.Drawing.Point(0, 199);
      this.lblMillLayer.Size = new System.Drawing.Size(160, 16);
      this.lblMillLayer.TabIndex = 15;
      this.lblMillLayer.TabStop = false;
      this.lblMillLayer.Text = "Слой фрезерования";

      this.lblSawLayer.Location = new System.Drawing.Point(0, 175);
      this.lblSawLayer.Size = new System.Drawing.Size(160, 16);
      this.lblSawLayer.TabIndex = 16;
      this.lblSawLayer.TabStop = false;
      this.lblSawLayer.Text = "Слой пилы";

      this.lblHole5Layer.Location = new System.Drawing.Point(0, 151);
      this.lblHole5Layer.Size = new System.Drawing.Size(160, 16);
      this.lblHole5Layer.TabIndex = 17;
      this.lblHole5Layer.TabStop = false;
      this.lblHole5Layer.Text = "Слой отверстий в сторону 5";

      this.lblHole4Layer.Location = new System.Drawing.Point(0, 127);
      this.lblHole4Layer.Size = new System.Drawing.Size(160, 16);
      this.lblHole4Layer.TabIndex = 14;
      this.lblHole4Layer.TabStop = false;
      this.lblHole4Layer.Text = "Слой отверстий в сторону 4";

      this.lblHole3Layer.Location = new System.Drawing.Point(0, 103);
      this.lblHole3Layer.Size = new System.Drawing.Size(160, 16);
      this.lblHole3Layer.TabIndex = 11;
      this.lblHole3Layer.TabStop = false;
      this.lblHole3Layer.Text = "Слой отверстий в сторону 3";

      this.lblHole2Layer.Location = new System.Drawing.Point(0, 79);
      this.lblHole2Layer.Size = new System.Drawing.Size(160, 16);
      this.lblHole2Layer.TabIndex = 8;
      this.lblHole2Layer.TabStop = false;
      this.lblHole2Layer.Text = "Слой отверстий в сторону 2";

      this.lblHole1Layer.Location = new System.Drawing.Point(0, 55);
      this.lblHole1Layer.Size = new System.Drawing.Size(160, 16);
      this.lblHole1Layer.TabIndex = 5;
      this.lblHole1Layer.TabStop = false;
      this.lblHole1Layer.Text = "Слой отверстий в сторону 1";

      this.lblPanelLayer.Location = new System.Drawing.Point(0, 31);
      this.lblPanelLayer.Size = new System.Drawing.Size(160, 16);
      this.lblPanelLayer.TabIndex = 2;
      this.lblPanelLayer.TabStop = false;
      this.lblPanelLayer.Text = "Слой панели";

      this.edtMillDelta.AcceptsReturn = true;
      this.edtMillDelta.Location = new System.Drawing.Point(248, 196);
      this.edtMillDelta.Size = new System.Drawing.Size(32, 20);
      this.edtMillDelta.TabIndex = 18;
      this.edtMillDelta.Text = "+28";
      this.edtMillDelta.MaxLength = 3;

      this.rButBySaw.Location = new System.Drawing.Point(0, 228);
      this.rButBySaw.Size = new System.Drawing.Size(100, 23);
      this.rButBySaw.TabIndex = 20;
      this.rButBySaw.Text = "Паз пилой";

      this.rButByMill.Location = new System.Drawing.Point(104, 228);
      this.rButByMill.Size = new System.Drawing.Size(100, 23);
      this.rButByMill.TabIndex = 19;
      this.rButByMill.Text = "Паз фрезой";

      this.Controls.AddRange(new System.Windows.Forms.Control[] {
          this.rButByMill,
          this.rButBySaw,
          this.edtMillDelta,
          this.lblPanelLayer,
          this.lblHole1Layer,
          this.lblHole2Layer,
          this.lblHole3Layer,
          this.lblHole4Layer,
          this.lblHole5Layer,
          this.lblSawLayer,
          this.lblMillLayer,
          this.edtPanelLayer,
          this.edtHole1Layer,
          this.edtHole2Layer,
          this.edtHole3Layer,
          this.edtHole4Layer,
          this.edtHole5Layer,
          this.edtSawLayer,
          this.edtMillLayer, 
          
          this.lblDotSign,
          this.edtDotSign,
      });
      this.ResumeLayout(false);
    }
    #endregion
  }
}

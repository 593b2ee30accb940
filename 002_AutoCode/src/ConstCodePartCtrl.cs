/*
 * A Windows Forms user control that edits an AutoCodeParam object in place: the digit count and
 * first index of codes, the prefix mode, the per-type prefixes and the favorite flags. setParam
 * copies the object into the controls, and the event handlers write each user change straight back
 * into it; getAutoCodeParam returns that same object. cboPrefixIdentical loads and saves the
 * prefix drop-down data and passes it on to the other four prefix combos. The two radio buttons
 * choose one shared prefix or separate prefixes by detail type, and that choice enables the
 * matching combos and checkboxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using fo.ui;

using AutoCode.Properties;

namespace AutoCode
{
  /// <summary>
  /// Members start at 1, so the default value 0 matches no member.
  /// </summary>
  public enum ApplyTypeEnum
  {
    AllCodes=1,
    StartWithPrefix
  }

  /// <summary>
  /// Members start at 1; setParam throws for any other value, including the default 0.
  /// </summary>
  public enum CodePrefixTypeEnum
  {
    Identical = 1,
    SeparateByDetail
  }
	
  [ToolboxItem(true)]
  public partial class ConstCodePartCtrl : UserControl
  {
    /// <summary>
    /// The parameter object edited in place; every handler writes into it, so it must be set before
    /// any handler runs.
    /// </summary>
    private AutoCodeParam m_param;

    #region UI elements
	
    [Obfuscation(Exclude = true)]
    public Label lblSmpBoard;
    
	[Obfuscation(Exclude = true)]
    public Label lblFigBoard;
    
	[Obfuscation(Exclude = true)]
    public Label lblBendBoard;
    
	[Obfuscation(Exclude = true)]
    public Label lblProfiles;

    [Obfuscation(Exclude = true)]
    public GroupBox grBoxConstPart;

    [Obfuscation(Exclude = true)]
    public Label lblNumQty;

    [Obfuscation(Exclude = true)]
    public NumericUpDown udNumQty;

    [Obfuscation(Exclude = true)]
    public TextBox edtFirstIdx;

    [Obfuscation(Exclude = true)]
    public Label lblBeginFrom;

    [Obfuscation(Exclude = true)]
    public RadioButton rButIdentical;
    
	[Obfuscation(Exclude = true)]
    public RadioButton rButByType;

    [Obfuscation(Exclude = true)]
    public ComboBoxEx cboPrefixIdentical;
    
	[Obfuscation(Exclude = true)]
    public ComboBoxEx cboPrefixSmpBoard;
    
	[Obfuscation(Exclude = true)]
    public ComboBoxEx cboPrefixFigBoard;
    
	[Obfuscation(Exclude = true)]
    public ComboBoxEx cboPrefixBendBoard;
    
	[Obfuscation(Exclude = true)]
    public ComboBoxEx cboPrefixProfiles;

    [Obfuscation(Exclude = true)]
    public CheckBox chkFavoriteAll;

    [Obfuscation(Exclude = true)]
    public CheckBox chkFavoriteProfile;

    [Obfuscation(Exclude = true)]
    public CheckBox chkFavoriteBent;

    [Obfuscation(Exclude = true)]
    public CheckBox chkFavoriteCurved;

    [Obfuscation(Exclude = true)]
    public CheckBox chkFavoriteStandard;
    #endregion

    // constructor
    public ConstCodePartCtrl() : base()
    {
      InitializeComponent();

      // Runs after InitializeComponent because setParam writes into the controls that call
      // creates.
      setParam(new AutoCodeParam());
    }

    #region properties

    public AutoCodeParam getAutoCodeParam { get { return m_param; } }

    #endregion

    #region public methods
		
    /// <summary>
    /// The given combo passes its drop-down data to all five prefix combos.
    /// </summary>
    public virtual void setDropDownData(ComboBoxEx cbo)
    {
      cbo.shareDropDownDataWith(cboPrefixIdentical );
      cbo.shareDropDownDataWith(cboPrefixSmpBoard  );
      cbo.shareDropDownDataWith(cboPrefixFigBoard  );
      cbo.shareDropDownDataWith(cboPrefixBendBoard );
      cbo.shareDropDownDataWith(cboPrefixProfiles  );
    }
    
	/// <summary>
	/// Only cboPrefixIdentical reads the file, and savePrefixFile writes only through that same
	/// combo.
	/// </summary>
	public virtual void setPrefixFileName(String fileName)
    {
      // copy values from file to the elements and share them with the others
      cboPrefixIdentical.setDropDownData(fileName);
      cboPrefixIdentical.shareDropDownDataWith(cboPrefixSmpBoard  );
      cboPrefixIdentical.shareDropDownDataWith(cboPrefixFigBoard  );
      cboPrefixIdentical.shareDropDownDataWith(cboPrefixBendBoard );
      cboPrefixIdentical.shareDropDownDataWith(cboPrefixProfiles  );
    }
    
	public virtual void savePrefixFile()
    {
      cboPrefixIdentical.saveDropDownData();
    }

    /// <summary>
    /// Reads the text of all five combos, including disabled ones, so text typed without a later
    /// selection change or Leave still reaches m_param.
    /// </summary>
    public virtual void fillAutoParam()
    {
      // copy values from elements into m_param

      m_param.prefixIdentical  = cboPrefixIdentical.Text;
      m_param.prefixSmpBoard   = cboPrefixSmpBoard .Text;
      m_param.prefixFigBoard   = cboPrefixFigBoard .Text;
      m_param.prefixBendBoard  = cboPrefixBendBoard.Text;
      m_param.prefixProfile    = cboPrefixProfiles .Text;
    }

    public virtual void setParam(AutoCodeParam param)
    {
      // Assigned first because setting Value, Text and Checked below can raise handlers that read
      // and write m_param.
      m_param = param;

      // copy values from m_param to the elements
      udNumQty.Value  = m_param.numeralQty;
	  // Called directly because NumericUpDown raises ValueChanged only when the value actually
	  // changes, so an equal numeralQty would not refresh the index box.
	  adjustFirstIdxEdt();
	  
      cboPrefixIdentical.Text = m_param.prefixIdentical;
      cboPrefixSmpBoard .Text = m_param.prefixSmpBoard ;
      cboPrefixFigBoard .Text = m_param.prefixFigBoard ;
      cboPrefixBendBoard.Text = m_param.prefixBendBoard;
      cboPrefixProfiles .Text = m_param.prefixProfile  ;
      chkFavoriteAll    .Checked = m_param.FavoriteAll    ;
      chkFavoriteStandard.Checked = m_param.FavoriteStandard;
      chkFavoriteCurved .Checked = m_param.FavoriteCurved ;
      chkFavoriteBent   .Checked = m_param.FavoriteBent   ;
      chkFavoriteProfile.Checked = m_param.FavoriteProfile;

      // Checking a radio button raises its CheckedChanged handler, which stores the mode and calls
      // setCboEnabled.
      switch (m_param.codePrefixType)
      {
        case CodePrefixTypeEnum.Identical: 
          rButIdentical.Checked = true; break;
        
        case CodePrefixTypeEnum.SeparateByDetail: 
          rButByType.Checked    = true; break;
        
        default: 
          throw new ApplicationException("Unknown codePrefixType");
      }
    }

    #endregion

    #region private methods
    
    private void setCboEnabled()
    {
      // Despite its name, the local is true in Identical mode: the shared combo and chkFavoriteAll
      // are enabled, and the four per-type combos and checkboxes are disabled. SeparateByDetail
      // gives the reverse.
      bool separateByDetail = (m_param.codePrefixType == CodePrefixTypeEnum.Identical);
      cboPrefixIdentical.Enabled =  separateByDetail;
      chkFavoriteAll    .Enabled =  separateByDetail;
      cboPrefixSmpBoard .Enabled = !separateByDetail;
      cboPrefixFigBoard .Enabled = !separateByDetail;
      cboPrefixBendBoard.Enabled = !separateByDetail;
      cboPrefixProfiles .Enabled = !separateByDetail;
      chkFavoriteStandard.Enabled = !separateByDetail;
      chkFavoriteCurved .Enabled = !separateByDetail;
      chkFavoriteBent   .Enabled = !separateByDetail;
      chkFavoriteProfile.Enabled = !separateByDetail;
    }
    
    private void adjustFirstIdxEdt()
    {
      // Clamps only from above, then left-pads with zeros up to numeralQty digits. Example:
      // firstIndex 7 with numeralQty 3 gives "007". A number longer than numeralQty is not
      // truncated.
      int maxFirstIdx = m_param.MaxCodeIndex;
      m_param.firstIndex = (m_param.firstIndex > maxFirstIdx) ? maxFirstIdx : m_param.firstIndex;
      String firstIndex = Convert.ToString(m_param.firstIndex);
      while (firstIndex.Length < m_param.numeralQty)
        firstIndex = "0" + firstIndex;
      edtFirstIdx.Text = firstIndex;
    }
    #endregion

    #region UI handlers

    private void udNumQty_valueChanged(Object source, EventArgs e)
    {
      m_param.numeralQty = (int) udNumQty.Value;
      adjustFirstIdxEdt();
    }
    
	private void edtFirstIdx_leave(Object source, EventArgs e)
    {
      try 
      { 
        // Empty, non-numeric or overflowing text throws and is ignored, so firstIndex keeps its
        // old value and the box is rewritten with it.
        m_param.firstIndex = Convert.ToInt32(edtFirstIdx.Text); 
      }
      catch (Exception) 
      {
        // do nothing
      }
      adjustFirstIdxEdt();
    }
    
    private void rButIdentical_checkedChanged(Object source, EventArgs e)
    {
      // Switching modes raises CheckedChanged on both buttons, once for the button being
      // unchecked; this guard lets only the newly checked one act.
      if (!rButIdentical.Checked) 
        return;
      m_param.codePrefixType = CodePrefixTypeEnum.Identical;
      setCboEnabled();
    }
    
	private void rButByType_checkedChanged(Object source, EventArgs e)
    {
      if (!rButByType.Checked) 
        return;
      m_param.codePrefixType = CodePrefixTypeEnum.SeparateByDetail;
      setCboEnabled();        
    }

    private void cbo_selectedIndexChanged(Object source, EventArgs e)
    {
      // The sender is matched by reference to choose which prefix field to store; the combo's
      // addString is then called on it.
      ComboBoxEx cbo = (ComboBoxEx)source;
      if (source == cboPrefixIdentical)
        m_param.prefixIdentical  = cbo.Text;
      else if (source == cboPrefixSmpBoard)
        m_param.prefixSmpBoard   = cbo.Text;
      else if (source == cboPrefixFigBoard)
        m_param.prefixFigBoard   = cbo.Text;
      else if (source == cboPrefixBendBoard)
        m_param.prefixBendBoard  = cbo.Text;
      else if (source == cboPrefixProfiles)
        m_param.prefixProfile    = cbo.Text;

      cbo.addString();
    }
    
	/// <summary>
	/// Leave is treated as a selection so typed text is stored even when no item was picked.
	/// </summary>
	private void cbo_leave(Object source, EventArgs e)
    {
      cbo_selectedIndexChanged(source, e);
    }

    /// <summary>
    /// Flushes the child control that still has focus, a prefix combo or the index box, into
    /// m_param, then raises the control's own Leave through base.OnLeave. It is public so it can
    /// also be called from outside.
    /// </summary>
    public void OnLeaveControl(EventArgs e)
    {
      Control activeControl = ActiveControl;
      
      if (activeControl is ComboBoxEx)
        cbo_selectedIndexChanged(activeControl, e);
      
      else if (activeControl is TextBox && activeControl == edtFirstIdx)
        edtFirstIdx_leave(activeControl, e);
      
      base.OnLeave(e);
    }

    /// <summary>
    /// Routes leaving the user control through the flush; base.OnLeave still runs inside
    /// OnLeaveControl.
    /// </summary>
    protected override void OnLeave(EventArgs e)
    {
      OnLeaveControl(e);
    }
    #endregion    

    /// <summary>
    /// Stores the flag for the sender, then recomputes UseTextChanged for all five combos from
    /// their checkboxes, so each combo follows its own checkbox whichever one changed. Finally it
    /// swaps the sender's icon.
    /// </summary>
    private void OnChangeFavorite(Object sender, EventArgs e)
    {
      CheckBox checkBox = sender as CheckBox;
      if (checkBox == chkFavoriteAll)  
        m_param.FavoriteAll  = checkBox.Checked;
      else if (checkBox == chkFavoriteStandard)  
        m_param.FavoriteStandard = checkBox.Checked;
      else if (checkBox == chkFavoriteCurved)  
        m_param.FavoriteCurved = checkBox.Checked;
      else if (checkBox == chkFavoriteBent)  
        m_param.FavoriteBent = checkBox.Checked;
      else if (checkBox == chkFavoriteProfile)  
        m_param.FavoriteProfile = checkBox.Checked;

      cboPrefixIdentical .UseTextChanged = chkFavoriteAll     .Checked;
      cboPrefixSmpBoard  .UseTextChanged = chkFavoriteStandard.Checked;
      cboPrefixFigBoard  .UseTextChanged = chkFavoriteCurved  .Checked;
      cboPrefixBendBoard .UseTextChanged = chkFavoriteBent    .Checked;
      cboPrefixProfiles  .UseTextChanged = chkFavoriteProfile .Checked;

      checkBox.Image = checkBox.Checked ? (Image)Resource.Favorites_x16 : (Image)Resource.NoFavorites_x16;
    }
  }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using fo.ui;

using AutoCode.Properties;

namespace AutoCode
{
  public partial class ConstCodePartCtrl
  {
    [Obfuscation(Exclude = true)]
    public Container components = new Container();

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ConstCodePartCtrl));
      grBoxConstPart      = new GroupBox();
      chkFavoriteProfile  = new CheckBox();
      chkFavoriteBent     = new CheckBox();
      chkFavoriteCurved   = new CheckBox();
      chkFavoriteStandard = new CheckBox();
      chkFavoriteAll      = new CheckBox();
      lblProfiles         = new Label();
      lblBendBoard        = new Label();
      lblFigBoard         = new Label();
      lblSmpBoard         = new Label();
      rButIdentical       = new RadioButton();
      rButByType          = new RadioButton();
      cboPrefixProfiles   = new ComboBoxEx();
      cboPrefixBendBoard  = new ComboBoxEx();
      cboPrefixFigBoard   = new ComboBoxEx();
      cboPrefixSmpBoard   = new ComboBoxEx();
      cboPrefixIdentical  = new ComboBoxEx();
      lblNumQty           = new Label();
      udNumQty            = new NumericUpDown();
      edtFirstIdx         = new TextBox();
      lblBeginFrom        = new Label();
      grBoxConstPart.SuspendLayout();
      ((ISupportInitialize)udNumQty).BeginInit();
      SuspendLayout();
      //
      // grBoxConstPart
      //
      grBoxConstPart.AccessibleDescription = null;
      grBoxConstPart.AccessibleName = null;
      resources.ApplyResources(grBoxConstPart, "grBoxConstPart");
      grBoxConstPart.BackgroundImage = null;
      grBoxConstPart.Controls.Add(chkFavoriteProfile);
      grBoxConstPart.Controls.Add(chkFavoriteBent);
      grBoxConstPart.Controls.Add(chkFavoriteCurved);
      grBoxConstPart.Controls.Add(chkFavoriteStandard);
      grBoxConstPart.Controls.Add(chkFavoriteAll);
      grBoxConstPart.Controls.Add(lblProfiles);
      grBoxConstPart.Controls.Add(lblBendBoard);
      grBoxConstPart.Controls.Add(lblFigBoard);
      grBoxConstPart.Controls.Add(lblSmpBoard);
      grBoxConstPart.Controls.Add(rButIdentical);
      grBoxConstPart.Controls.Add(rButByType);
      grBoxConstPart.Controls.Add(cboPrefixProfiles);
      grBoxConstPart.Controls.Add(cboPrefixBendBoard);
      grBoxConstPart.Controls.Add(cboPrefixFigBoard);
      grBoxConstPart.Controls.Add(cboPrefixSmpBoard);
      grBoxConstPart.Controls.Add(cboPrefixIdentical);
      grBoxConstPart.Font = null;
      grBoxConstPart.Name = "grBoxConstPart";
      grBoxConstPart.TabStop = false;
      //
      // chkFavoriteProfile
      //
      chkFavoriteProfile.AccessibleDescription = null;
      chkFavoriteProfile.AccessibleName = null;
      resources.ApplyResources(chkFavoriteProfile, "chkFavoriteProfile");
      chkFavoriteProfile.BackgroundImage = null;
      chkFavoriteProfile.Font = null;
      chkFavoriteProfile.Image = Resource.Favorites_x16;
      chkFavoriteProfile.Name = "chkFavoriteProfile";
      chkFavoriteProfile.UseVisualStyleBackColor = true;
      chkFavoriteProfile.CheckedChanged += new EventHandler(OnChangeFavorite);
      //
      // chkFavoriteBent
      //
      chkFavoriteBent.AccessibleDescription = null;
      chkFavoriteBent.AccessibleName = null;
      resources.ApplyResources(chkFavoriteBent, "chkFavoriteBent");
      chkFavoriteBent.BackgroundImage = null;
      chkFavoriteBent.Font = null;
      chkFavoriteBent.Image = Resource.Favorites_x16;
      chkFavoriteBent.Name = "chkFavoriteBent";
      chkFavoriteBent.UseVisualStyleBackColor = true;
      chkFavoriteBent.CheckedChanged += new EventHandler(OnChangeFavorite);
      //
      // chkFavoriteCurved
      //
      chkFavoriteCurved.AccessibleDescription = null;
      chkFavoriteCurved.AccessibleName = null;
      resources.ApplyResources(chkFavoriteCurved, "chkFavoriteCurved");
      chkFavoriteCurved.BackgroundImage = null;
      chkFavoriteCurved.Font = null;
      chkFavoriteCurved.Image = Resource.Favorites_x16;
      chkFavoriteCurved.Name = "chkFavoriteCurved";
      chkFavoriteCurved.UseVisualStyleBackColor = true;
      chkFavoriteCurved.CheckedChanged += new EventHandler(OnChangeFavorite);
      //
      // chkFavoriteStandard
      //
      chkFavoriteStandard.AccessibleDescription = null;
      chkFavoriteStandard.AccessibleName = null;
      resources.ApplyResources(chkFavoriteStandard, "chkFavoriteStandard");
      chkFavoriteStandard.BackgroundImage = null;
      chkFavoriteStandard.Font = null;
      chkFavoriteStandard.Image = Resource.Favorites_x16;
      chkFavoriteStandard.Name = "chkFavoriteStandard";
      chkFavoriteStandard.UseVisualStyleBackColor = true;
      chkFavoriteStandard.CheckedChanged += new EventHandler(OnChangeFavorite);
      //
      // chkFavoriteAll
      //
      chkFavoriteAll.AccessibleDescription = null;
      chkFavoriteAll.AccessibleName = null;
      resources.ApplyResources(chkFavoriteAll, "chkFavoriteAll");
      chkFavoriteAll.BackgroundImage = null;
      chkFavoriteAll.Font = null;
      chkFavoriteAll.Image = Resource.Favorites_x16;
      chkFavoriteAll.Name = "chkFavoriteAll";
      chkFavoriteAll.UseVisualStyleBackColor = true;
      chkFavoriteAll.CheckedChanged += new EventHandler(OnChangeFavorite);
      //
      // lblProfiles
      //
      lblProfiles.AccessibleDescription = null;
      lblProfiles.AccessibleName = null;
      resources.ApplyResources(lblProfiles, "lblProfiles");
      lblProfiles.Font = null;
      lblProfiles.Name = "lblProfiles";
      //
      // lblBendBoard
      //
      lblBendBoard.AccessibleDescription = null;
      lblBendBoard.AccessibleName = null;
      resources.ApplyResources(lblBendBoard, "lblBendBoard");
      lblBendBoard.Font = null;
      lblBendBoard.Name = "lblBendBoard";
      //
      // lblFigBoard
      //
      lblFigBoard.AccessibleDescription = null;
      lblFigBoard.AccessibleName = null;
      resources.ApplyResources(lblFigBoard, "lblFigBoard");
      lblFigBoard.Font = null;
      lblFigBoard.Name = "lblFigBoard";
      //
      // lblSmpBoard
      //
      lblSmpBoard.AccessibleDescription = null;
      lblSmpBoard.AccessibleName = null;
      resources.ApplyResources(lblSmpBoard, "lblSmpBoard");
      lblSmpBoard.Font = null;
      lblSmpBoard.Name = "lblSmpBoard";
      //
      // rButIdentical
      //
      rButIdentical.AccessibleDescription = null;
      rButIdentical.AccessibleName = null;
      resources.ApplyResources(rButIdentical, "rButIdentical");
      rButIdentical.BackgroundImage = null;
      rButIdentical.Font = null;
      rButIdentical.Name = "rButIdentical";
      rButIdentical.TabStop = true;
      rButIdentical.CheckedChanged += new EventHandler(rButIdentical_checkedChanged);
      //
      // rButByType
      //
      rButByType.AccessibleDescription = null;
      rButByType.AccessibleName = null;
      resources.ApplyResources(rButByType, "rButByType");
      rButByType.BackgroundImage = null;
      rButByType.Font = null;
      rButByType.Name = "rButByType";
      rButByType.TabStop = true;
      rButByType.CheckedChanged += new EventHandler(rButByType_checkedChanged);
      //
      // cboPrefixProfiles
      //
      cboPrefixProfiles.AccessibleDescription = null;
      cboPrefixProfiles.AccessibleName = null;
      resources.ApplyResources(cboPrefixProfiles, "cboPrefixProfiles");
      cboPrefixProfiles.BackgroundImage = null;
      cboPrefixProfiles.Font = null;
      cboPrefixProfiles.Items.AddRange(new object[] { resources.GetString("cboPrefixProfiles.Items") });
      cboPrefixProfiles.Name = "cboPrefixProfiles";
      cboPrefixProfiles.Sorted = true;
      cboPrefixProfiles.SelectedIndexChanged += new EventHandler(cbo_selectedIndexChanged);
      cboPrefixProfiles.Leave += new EventHandler(cbo_leave);
      //
      // cboPrefixBendBoard
      //
      cboPrefixBendBoard.AccessibleDescription = null;
      cboPrefixBendBoard.AccessibleName = null;
      resources.ApplyResources(cboPrefixBendBoard, "cboPrefixBendBoard");
      cboPrefixBendBoard.BackgroundImage = null;
      cboPrefixBendBoard.Font = null;
      cboPrefixBendBoard.Items.AddRange(new object[] { resources.GetString("cboPrefixBendBoard.Items") });
      cboPrefixBendBoard.Name = "cboPrefixBendBoard";
      cboPrefixBendBoard.Sorted = true;
      cboPrefixBendBoard.SelectedIndexChanged += new EventHandler(cbo_selectedIndexChanged);
      cboPrefixBendBoard.Leave += new EventHandler(cbo_leave);
      //
      // cboPrefixFigBoard
      //
      cboPrefixFigBoard.AccessibleDescription = null;
      cboPrefixFigBoard.AccessibleName = null;
      resources.ApplyResources(cboPrefixFigBoard, "cboPrefixFigBoard");
      cboPrefixFigBoard.BackgroundImage = null;
      cboPrefixFigBoard.Font = null;
      cboPrefixFigBoard.Items.AddRange(new object[] { resources.GetString("cboPrefixFigBoard.Items") });
      cboPrefixFigBoard.Name = "cboPrefixFigBoard";
      cboPrefixFigBoard.Sorted = true;
      cboPrefixFigBoard.SelectedIndexChanged += new EventHandler(cbo_selectedIndexChanged);
      cboPrefixFigBoard.Leave += new EventHandler(cbo_leave);
      //
      // cboPrefixSmpBoard
      //
      cboPrefixSmpBoard.AccessibleDescription = null;
      cboPrefixSmpBoard.AccessibleName = null;
      resources.ApplyResources(cboPrefixSmpBoard, "cboPrefixSmpBoard");
      cboPrefixSmpBoard.BackgroundImage = null;
      cboPrefixSmpBoard.Font = null;
      cboPrefixSmpBoard.Items.AddRange(new object[] { resources.GetString("cboPrefixSmpBoard.Items") });
      cboPrefixSmpBoard.Name = "cboPrefixSmpBoard";
      cboPrefixSmpBoard.Sorted = true;
      cboPrefixSmpBoard.SelectedIndexChanged += new EventHandler(cbo_selectedIndexChanged);
      cboPrefixSmpBoard.Leave += new EventHandler(cbo_leave);
      //
      // cboPrefixIdentical
      //
      cboPrefixIdentical.AccessibleDescription = null;
      cboPrefixIdentical.AccessibleName = null;
      resources.ApplyResources(cboPrefixIdentical, "cboPrefixIdentical");
      cboPrefixIdentical.BackgroundImage = null;
      cboPrefixIdentical.Font = null;
      cboPrefixIdentical.Name = "cboPrefixIdentical";
      cboPrefixIdentical.Sorted = true;
      cboPrefixIdentical.SelectedIndexChanged += new EventHandler(cbo_selectedIndexChanged);
      cboPrefixIdentical.Leave += new EventHandler(cbo_leave);
      //
      // lblNumQty
      //
      lblNumQty.AccessibleDescription = null;
      lblNumQty.AccessibleName = null;
      resources.ApplyResources(lblNumQty, "lblNumQty");
      lblNumQty.Font = null;
      lblNumQty.Name = "lblNumQty";
      //
      // udNumQty
      //
      udNumQty.AccessibleDescription = null;
      udNumQty.AccessibleName = null;
      resources.ApplyResources(udNumQty, "udNumQty");
      udNumQty.Font = null;
      udNumQty.InterceptArrowKeys = false;
      udNumQty.Maximum = 6;
      udNumQty.Minimum = 2;
      udNumQty.Name = "udNumQty";
      udNumQty.Value = 2;
      udNumQty.ValueChanged += new EventHandler(udNumQty_valueChanged);
      //
      // edtFirstIdx
      //
      edtFirstIdx.AcceptsReturn = true;
      edtFirstIdx.AccessibleDescription = null;
      edtFirstIdx.AccessibleName = null;
      resources.ApplyResources(edtFirstIdx, "edtFirstIdx");
      edtFirstIdx.BackgroundImage = null;
      edtFirstIdx.Font = null;
      edtFirstIdx.Name = "edtFirstIdx";
      edtFirstIdx.Leave += new EventHandler(edtFirstIdx_leave);
      //
      // lblBeginFrom
      //
      lblBeginFrom.AccessibleDescription = null;
      lblBeginFrom.AccessibleName = null;
      resources.ApplyResources(lblBeginFrom, "lblBeginFrom");
      lblBeginFrom.Font = null;
      lblBeginFrom.Name = "lblBeginFrom";
      //
      // ConstCodePartCtrl
      //
      AccessibleDescription = null;
      AccessibleName = null;
      resources.ApplyResources(this, "$this");
      BackgroundImage = null;
      Controls.Add(lblBeginFrom);
      Controls.Add(edtFirstIdx);
      Controls.Add(udNumQty);
      Controls.Add(lblNumQty);
      Controls.Add(grBoxConstPart);
      Name = "ConstCodePartCtrl";
      grBoxConstPart.ResumeLayout(false);
      ((ISupportInitialize)udNumQty).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}

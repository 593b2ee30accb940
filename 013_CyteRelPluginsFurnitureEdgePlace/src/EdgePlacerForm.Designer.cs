using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
  public partial class EdgePlacerForm
  {
    #region Windows Form Designer defines

    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TreeView tVEdgeType;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal fo.ui.SelectMatCtrl selEdgeMat;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.PictureBox picBoxPreview;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ListView lVParam;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.CheckBox chBoxRotate;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butEdit;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label lblMat;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ColumnHeader columnHeader6;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ColumnHeader columnHeader5;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal bCAD_Controls.BreakLine breakLine1;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butOK;
    [System.Reflection.Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butCancel;

    private System.ComponentModel.IContainer components;
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(EdgePlacerForm));
      this.tVEdgeType = new System.Windows.Forms.TreeView();
      this.lVParam = new System.Windows.Forms.ListView();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
      this.chBoxRotate = new System.Windows.Forms.CheckBox();
      this.butEdit = new System.Windows.Forms.Button();
      this.lblMat = new System.Windows.Forms.Label();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.btnRedo = new System.Windows.Forms.Button();
      this.btnUndo = new System.Windows.Forms.Button();
      this.butOK = new System.Windows.Forms.Button();
      this.butCancel = new System.Windows.Forms.Button();
      this.chkShortNames = new System.Windows.Forms.CheckBox();
      this.selEdgeMat = new fo.ui.SelectMatCtrl(false);
      this.breakLine1 = new bCAD_Controls.BreakLine();
      this.picBoxPreview = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.picBoxPreview)).BeginInit();
      this.SuspendLayout();
      // 
      // tVEdgeType
      // 
      resources.ApplyResources(this.tVEdgeType, "tVEdgeType");
      this.tVEdgeType.HideSelection = false;
      this.tVEdgeType.Name = "tVEdgeType";
      this.tVEdgeType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVEdgeType_afterSelect);
      // 
      // lVParam
      // 
      resources.ApplyResources(this.lVParam, "lVParam");
      this.lVParam.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
      this.lVParam.FullRowSelect = true;
      this.lVParam.GridLines = true;
      this.lVParam.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lVParam.MultiSelect = false;
      this.lVParam.Name = "lVParam";
      this.lVParam.UseCompatibleStateImageBehavior = false;
      this.lVParam.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader5
      // 
      resources.ApplyResources(this.columnHeader5, "columnHeader5");
      // 
      // columnHeader6
      // 
      resources.ApplyResources(this.columnHeader6, "columnHeader6");
      // 
      // chBoxRotate
      // 
      resources.ApplyResources(this.chBoxRotate, "chBoxRotate");
      this.chBoxRotate.Name = "chBoxRotate";
      // 
      // butEdit
      // 
      resources.ApplyResources(this.butEdit, "butEdit");
      this.butEdit.Name = "butEdit";
      this.butEdit.Click += new System.EventHandler(this.butEdit_click);
      // 
      // lblMat
      // 
      resources.ApplyResources(this.lblMat, "lblMat");
      this.lblMat.Name = "lblMat";
      // 
      // btnRedo
      // 
      resources.ApplyResources(this.btnRedo, "btnRedo");
      this.btnRedo.Image = global::CyteRel.Plugins.Furniture.EdgePlacer.EdgePlacerResource.Redo_x32;
      this.btnRedo.Name = "btnRedo";
      this.toolTip.SetToolTip(this.btnRedo, resources.GetString("btnRedo.ToolTip"));
      this.btnRedo.UseVisualStyleBackColor = true;
      this.btnRedo.Click += new System.EventHandler(this.OnRedo);
      // 
      // btnUndo
      // 
      resources.ApplyResources(this.btnUndo, "btnUndo");
      this.btnUndo.Image = global::CyteRel.Plugins.Furniture.EdgePlacer.EdgePlacerResource.Undo_x32;
      this.btnUndo.Name = "btnUndo";
      this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
      this.btnUndo.UseVisualStyleBackColor = true;
      this.btnUndo.Click += new System.EventHandler(this.OnUndo);
      // 
      // butOK
      // 
      resources.ApplyResources(this.butOK, "butOK");
      this.butOK.Image = global::CyteRel.Plugins.Furniture.EdgePlacer.EdgePlacerResource.Check_32x32;
      this.butOK.Name = "butOK";
      this.butOK.TabStop = false;
      this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
      this.butOK.Click += new System.EventHandler(this.butOK_click);
      // 
      // butCancel
      // 
      resources.ApplyResources(this.butCancel, "butCancel");
      this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.butCancel.Image = global::CyteRel.Plugins.Furniture.EdgePlacer.EdgePlacerResource.Log_Out_32x32;
      this.butCancel.Name = "butCancel";
      this.butCancel.TabStop = false;
      this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
      this.butCancel.Click += new System.EventHandler(this.butCancel_click);
      // 
      // chkShortNames
      // 
      resources.ApplyResources(this.chkShortNames, "chkShortNames");
      this.chkShortNames.Name = "chkShortNames";
      this.toolTip.SetToolTip(this.chkShortNames, resources.GetString("chkShortNames.ToolTip"));
      this.chkShortNames.CheckedChanged += new System.EventHandler(this.ShortNames);
      // 
      // breakLine1
      // 
      resources.ApplyResources(this.breakLine1, "breakLine1");
      this.breakLine1.Name = "breakLine1";
      this.breakLine1.TabStop = false;
      // 
      // selEdgeMat
      // 
      resources.ApplyResources(this.selEdgeMat, "selEdgeMat");
      this.selEdgeMat.FormCaption = "Select material";
      this.selEdgeMat.MaterialType = 2;
      this.selEdgeMat.Name = "selEdgeMat";
      this.selEdgeMat.ShortNames = false;
      this.selEdgeMat.ShowBackMatNode = true;
      this.selEdgeMat.ShowDeleteButton = true;
      this.selEdgeMat.ShowDeleteNode = true;
      this.selEdgeMat.ShowFaceMatNode = true;
      this.selEdgeMat.ShowKeepCurrentNode = true;
      this.selEdgeMat.ShowMaterialList = true;
      this.selEdgeMat.ShowSelectTexture = false;
      this.selEdgeMat.ShowThickness = true;
      this.selEdgeMat.TextureAngle = 0D;
      this.selEdgeMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selEdgeMat_matBeforeChangeEvent);
      this.selEdgeMat.MatChangeEvent += new System.EventHandler(this.selEdgeMat_matChangeEvent);
      // 
      // picBoxPreview
      // 
      resources.ApplyResources(this.picBoxPreview, "picBoxPreview");
      this.picBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.picBoxPreview.Name = "picBoxPreview";
      this.picBoxPreview.TabStop = false;
      // 
      // EdgePlacerForm
      // 
      this.AcceptButton = this.butOK;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.butCancel;
      this.Controls.Add(this.btnRedo);
      this.Controls.Add(this.btnUndo);
      this.Controls.Add(this.chkShortNames);
      this.Controls.Add(this.selEdgeMat);
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butOK);
      this.Controls.Add(this.breakLine1);
      this.Controls.Add(this.lblMat);
      this.Controls.Add(this.butEdit);
      this.Controls.Add(this.chBoxRotate);
      this.Controls.Add(this.lVParam);
      this.Controls.Add(this.picBoxPreview);
      this.Controls.Add(this.tVEdgeType);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "EdgePlacerForm";
      this.ShowIcon = false;
      ((System.ComponentModel.ISupportInitialize)(this.picBoxPreview)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}

/*
 * Imports a folder tree of block files into a binding tree as new or updated bindings. The user
 * picks or drops a source folder, sets rotation angles and binding properties, then presses OK.
 * The OK handler collects matching files recursively and maps each file's subfolders to tree nodes
 * under the parent node. Each file is staged in the temp folder, loaded into the editor, rotated,
 * saved into the data bank's block folder, and attached to a new or existing UserBinding node.
 * Name clashes with known blocks or sibling bindings are settled by a conflict dialog or
 * automatically with numeric suffixes. Automatic renames are traced at the end.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Reflection;
using System.Text;
using Win32Api;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using fo.material;
using fo.bnd;
using fo;
using drarebex.util;
using drarebex.ui;
using drarebex.sys;
using CyteRel.UILibrary;

namespace CyteRel.Plugins.Furniture.FurBnd
{
  /// <summary>
  /// Modal dialog whose public setters supply the block, currency and producer lists and the parent
  /// tree node that the OK handler reads.
  /// </summary>
  public class AddUserBinding : System.Windows.Forms.Form
  {

    // из-за сложностей с обфускацией
    // поля (полей фигативно много), помеченные данным признаком,
    // исключены из обфускации
    [Obfuscation(Exclude = true)]
    private IContainer components;	// Required designer variable.
    CyteRel.bCAD4.bCADEditor ctxt;

    // из-за сложностей с обфускацией
    // поля (полей фигативно много), помеченные данным признаком,
    // исключены из обфускации
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.GroupBox groupBox1;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.CheckBox chBoxX;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.CheckBox chBoxY;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.CheckBox chBoxZ;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label label1;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TextBox edtX;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label label2;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TextBox edtY;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.TextBox edtZ;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.GroupBox groupBox2;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butOK;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Button butCancel;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.GroupBox grBoxBnd;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label lblProducer;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ComboBox cboProducer;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.RadioButton rButSolidObj;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.CheckBox chBoxOnlyBasePoint;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.Label lblPrice;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.ComboBox cboPrice;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.RadioButton rButAssemblyObj;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.RadioButton rButGroupObj;
    [Obfuscation(Exclude = true)]
    internal System.Windows.Forms.CheckBox chBoxAllowPar;

    /// <summary>
    /// Temp folder where every source file is staged; the staged copy is named tmpFileName plus the
    /// source file's own extension.
    /// </summary>
    string m_tmpPath = String.Empty;
    string tmpFileName = "~block";

    /// <summary>
    /// m_path is the chosen source folder. m_treepath is its parent directory, cut from each file
    /// path so that a file's tree path begins with the source folder's own name. m_bndpath is the
    /// data bank folder that receives the saved blocks.
    /// </summary>
    string m_path = String.Empty;
    string m_treepath = String.Empty, m_bndpath = String.Empty, m_error = foStrings.ID_BND_ERROR;
    string m_renameBlockStr = foStrings.ID_RENAME_B_LIST;
    string m_renameElemStr = foStrings.ID_RENAME_E_LIST;
    string m_urlHTML = String.Empty, m_noBndImgPath = String.Empty;

    /// <summary>
    /// m_blockList holds the known blocks, used to detect name clashes; blocks created during an
    /// import are appended to it.
    /// </summary>
    ListMat m_blockList, m_producer, m_currency, m_operation;
    BindingTreeNode m_parentNode;
    SameBndElemsForm m_sameElem;
    SameBndFolderForm m_sameFolder;
    /// <summary>
    /// Rotation angles in degrees, set only by edt_leave and converted to radians in rotateBlock.
    /// </summary>
    internal double angleX, angleY, angleZ;
    CurrencyProp m_curSel;
    ListObject m_prodSel;
    /// <summary>
    /// Snapshot of the form's choices taken once per import by getSelectedParam and copied into
    /// every binding that createTree touches.
    /// </summary>
    bool m_solid, m_group, m_onlyBase, m_allowPar;
    private ErrorProvider errorProvider;
    private System.Windows.Forms.Button btSouse;

    #region Constructor, Destructor and Initialization.
    /// <summary>
    /// InitializeComponent must run before init, because init writes into the edit boxes and labels
    /// that it creates.
    /// </summary>
    public AddUserBinding(CyteRel.bCAD4.bCADEditor ctxt)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      this.ctxt = ctxt;
      init();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
        if (components != null) components.Dispose();
      base.Dispose(disposing);
    }

    private void setLanguage()
    {
      Text = foStrings.ID_BND_TITLE;
      butOK.Text = foStrings.ID_OK;
      butCancel.Text = foStrings.ID_CANCEL;
      label2.Text = foStrings.ID_BND_AXIS;
      label1.Text = foStrings.ID_BND_ANGLE;
      groupBox1.Text = foStrings.ID_BND_ROTATE;
      groupBox2.Text = foStrings.ID_BND_SOURCE;
      grBoxBnd.Text = foStrings.ID_BINDING_PROP;
      lblPrice.Text = foStrings.ID_CURRENCY_NAME;
      lblProducer.Text = foStrings.ID_PRODUCER;
      rButSolidObj.Text = foStrings.ID_BND_AS_KIT;
      rButAssemblyObj.Text = foStrings.ID_ASSEMBLY;
      rButGroupObj.Text = foStrings.ID_GROUP;
      chBoxOnlyBasePoint.Text = foStrings.ID_POINT_ON_DRAW;
      chBoxAllowPar.Text = foStrings.ID_ALLOW_PAR;
    }

    /// <summary>
    /// Win32 GetTempPath returns the path with a trailing backslash, which is why callers append
    /// file names directly. A result of 0 means the call failed, and a result above the buffer size
    /// is the length that would have been needed.
    /// </summary>
    private string GetTempPath()
    {
      StringBuilder sb = new StringBuilder(259);
      int len = Kernel32.GetTempPath(260, sb);
      if (len > 260 || len == 0)
        throw new SystemException("GetTempPath error!");
      return sb.ToString();
    }

    private void init()
    {
      edtX.Text = Round.round(angleX, 2);
      edtY.Text = Round.round(angleY, 2);
      edtZ.Text = Round.round(angleZ, 2);
      // Blocks are saved into the "block" subfolder of the data bank directory.
      m_bndpath = drarebex.sys.baseDir.getDataBankDir() + "block\\";
      CyteRel.bCAD4.bCAD.setTformIdentity();
      m_blockList = new ListMat();
      m_producer = new ListMat();
      m_currency = new ListMat();
      m_operation = new ListMat();
      m_tmpPath = GetTempPath();
      _renameBlock = new System.Collections.Generic.List<string>();
      _renameElem = new System.Collections.Generic.List<string>();
      setLanguage();
    }

    /// <summary>
    /// Refills the combo with each item's text in list order, so a combo index equals a list index,
    /// as getSelectedParam relies on. It keeps the previous selection when that text is still
    /// present and otherwise selects the last item. A null or empty list leaves the combo
    /// untouched.
    /// </summary>
    private void updateCbo(ComboBox cbo, ListMat list)
    {
      if(list == null || list.ItemsCount == 0)
        return;
      cbo.BeginUpdate();
      object o = cbo.SelectedItem;
      cbo.Items.Clear();
      System.Collections.Generic.List<ListObject> v = list.List;
      for(int i = 0; i < v.Count; i++)
        cbo.Items.Add(v[i].ToString());
      cbo.SelectedItem = o;
      if(o == null || cbo.Items.IndexOf(o) == -1)
        cbo.SelectedIndex = cbo.Items.Count-1;
      cbo.EndUpdate();
    }
    #endregion

    #region Public methods
    public ListMat BlockList
    {
      set {m_blockList = value;}
    }

    public ListMat OperationList
    {
      set { m_operation = value; }
    }

    /// <summary>
    /// An empty list receives a main "Dollar" currency with exchange rate 1, so the price combo
    /// always has an entry. The item is added to the caller's list object itself.
    /// </summary>
    virtual public void setCurrencyList(ListMat currency)
    {
      m_currency = currency;
      if(m_currency.ItemsCount == 0)
      {
        CurrencyProp curr = new CurrencyProp();
        curr.indication = "$";
        curr.Name = "Dollar";
        curr.main = true;
        curr.exchange = 1;
        m_currency.addItem(curr);
      }
      updateCbo(cboPrice, m_currency);
    }

    /// <summary>
    /// An empty producer list receives a "DEFAULT" entry, so the producer combo is never empty.
    /// </summary>
    virtual public void setProducerList(ListMat producer)
    {
      m_producer = producer;
      if(m_producer.ItemsCount == 0)
      {
        ListObject lo = new ListObject();
        lo.Name = "DEFAULT";
        m_producer.addItem(lo);
      }
      updateCbo(cboProducer, m_producer);
    }
    
    virtual public void setParentTreeNode(BindingTreeNode val)
    {
      m_parentNode = val; 
    }

    virtual public void setHtmlPathes(String url, String noBndImgPath)
    {
      m_urlHTML = url;
      m_noBndImgPath = noBndImgPath;
    }

    #endregion

    #region Private methods
    /// <summary>
    /// File entry in the import list. Name holds the full file path and file_name only the file
    /// name, which createTree replaces when the block is renamed. path holds the tree folder names
    /// filled in by setStartTreePath.
    /// </summary>
    private class BndNode : fo.material.ListObject
    {
      public string file_name;
      public string[] path;

      public BndNode(string path) : base(path)
      {
        file_name = System.IO.Path.GetFileName(path);
      }
    }

    /// <summary>
    /// Combining with "*.*" and splitting it back gives the folder and a match-all pattern.
    /// Subfolders are walked recursively, skipping "." and "..". A file is kept only when
    /// isBcadFile returns 3 or 4.
    /// </summary>
    private void getAllFile(ListMat res, string path) 
    {
      ArrayList aList = new ArrayList(new DirectoryInfo(System.IO.Path.GetDirectoryName(System.IO.Path.Combine(path, "*.*"))).GetFileSystemInfos(System.IO.Path.GetFileName(System.IO.Path.Combine(path, "*.*"))));
      for(int i = 0; i < aList.Count; i ++)
			{
        string fileName = ((FileSystemInfo)aList[i]).Name;
        if((((FileSystemInfo)aList[i]).Attributes & FileAttributes.Directory) != 0)
        {
          if(!fileName.Equals(".") && !fileName.Equals(".."))
            getAllFile(res, System.IO.Path.Combine(path, fileName)); //если найдена «чужая» дир, то запускаемся рекурсивно
        }
        else
        {
          int type = baseDir.isBcadFile(fileName);
          if(type == 3 || type == 4)
            res.addItem(new BndNode(System.IO.Path.Combine(path, fileName)), false, true);
        }
      }
    }

    private ListMat getAllFile() 
    {
      ListMat res = new ListMat();
      getAllFile(res, m_path);
      return res;
    }

    /// <summary>
    /// Pads the number to at least three digits behind an underscore: 7 gives "_007", 42 gives
    /// "_042", 1234 gives "_1234".
    /// </summary>
    private string getIndex(int idx) 
    {
      String str = Convert.ToString(idx);
      while(str.Length < 3) str = "0"+str;
      return "_"+str;
    }

    /// <summary>
    /// Inserts the block at the origin with unit scale and returns its object id, or -1 when the
    /// file cannot be loaded.
    /// </summary>
    private int loadBlock(string blockName) 
    {
      double[] pos = { 0, 0, 0 };
      double[] scale = { 1, 1, 1 };

      return CyteRel.bCAD4.bCAD.loadBlock(blockName, pos, scale, pos, 0);
    }

    private string getBlockComment(int id, string blockName) 
    {
      // The loaded object's kind text becomes the binding name; when it is empty, the file name
      // without its extension is used.
      string comment = CyteRel.bCAD4.bCAD.getObjectKind(id);
      if(string.IsNullOrEmpty(comment))
        comment = getFileName(System.IO.Path.GetFileName(blockName));
      return comment;
    }

    /// <summary>
    /// Rotates about the origin, using only the axes whose check boxes are ticked, converted from
    /// degrees to radians (90 becomes π/2). An unticked axis turns by 0 whatever its stored angle.
    /// </summary>
    private void rotateBlock(int obj) 
    {
      double[] start = { 0, 0, 0 };
      int[] ids = { obj };
      CyteRel.bCAD4.bCAD.rotate(ids, false, start, chBoxX.Checked ? angleX * (Math.PI / 180) : 0,
                               chBoxY.Checked ? angleY * (Math.PI / 180) : 0,
                               chBoxZ.Checked ? angleZ * (Math.PI / 180) : 0);
    }

    private void deleteBlock(int id) 
    {
      CyteRel.bCAD4.bCAD.deleteObject(id);
    }

    /// <summary>
    /// Writes the object to the block file with the comment, then removes the object from the
    /// drawing.
    /// </summary>
    private void saveBlock(int id, string blockName, string comment) 
    {
      double[] pos = { 0, 0, 0 };
      CyteRel.bCAD4.bCAD.saveBlock(blockName, comment, pos, id);
      CyteRel.bCAD4.bCAD.deleteObject(id);
    }
        
    /// <summary>
    /// Tries cur_001 first. On any match it increments the index and restarts the scan (i becomes
    /// -1, then 0), so the result matches no entry. For example, {"door_001","door_002"} gives
    /// "door_003".
    /// </summary>
    private string getAutoName(string cur, string[] exist)
    {
      int idx = 1;
      string name = cur + getIndex(idx);
      for(int i = 0; i < exist.Length; i++)
      {
        if(name.Equals(exist[i]))
        {
          idx++;
          name = cur + getIndex(idx);
          i = -1;
        }
      }
      return name;
    }

    /// <summary>
    /// Example: with m_treepath "C:\data" and file "C:\data\Kitchen\Doors\a.mcr", the cut path
    /// "\Kitchen\Doors\a.mcr" loses its file name and is split on backslashes into the folder names
    /// Kitchen and Doors.
    /// </summary>
    private string[] getTreePath(string fileName) 
    {
      string path = fileName.Substring(m_treepath.Length);
      path = System.IO.Path.GetDirectoryName(path);
      global::SupportClass.Tokenizer toc = new global::SupportClass.Tokenizer(path, "\\");
      int count = toc.Count;
      string[] tokens = new string[count];
      for(int i = 0; i < count; i++)
        tokens[i] = toc.NextToken();
      return tokens;
    }

    /// <summary>
    /// Drops the extension, so "a.mcr" gives "a"; a name without an extension is returned
    /// unchanged.
    /// </summary>
    private string getFileName(string str) 
    {
      if(System.IO.Path.HasExtension(str))
        return System.IO.Path.ChangeExtension(str, null);
      return str;
    }

    /// <summary>
    /// Collects the extension-less names of all non-null items, so they can be compared with the
    /// extension-less candidates built by getAutoName.
    /// </summary>
    private string[] getAllListElemName(ListMat list) 
    {
      System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
      for(int i = 0; i < list.ItemsCount; i++)
      {
        ListObject elem = list.getItem(i);
        if(elem != null)
          names.Add(getFileName(elem.Name));
      }
      return names.ToArray();
    }

    /// <summary>
    /// Looks only at direct children whose folder flag matches, and returns null rather than an
    /// empty array when none match.
    /// </summary>
    private string[] getAllTreeElemName(BindingTreeNode parent, bool folder) 
    {
      System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
      for(BindingTreeNode elem = parent.FirstNode; elem != null; elem = elem.NextNode)
      {
        if(elem.isFolder == folder)
          names.Add(elem.Name);
      }
      if (names.Count == 0)
        return null;
      return names.ToArray();
    }

    /// <summary>
    /// Walks down from m_parentNode along the folder names and creates any node that is missing.
    /// For example, Kitchen, Doors reuses or creates Kitchen, then Doors under it, and returns
    /// Doors.
    /// </summary>
    private BindingTreeNode getParentNode(string[] path) 
    {
      BindingTreeNode parent = m_parentNode;
      for(int i = 0; i < path.Length; i++)
      {
        BindingTreeNode node = BindingTreeNode.find(path[i], parent, true);
        if(node == null)
        {
          node = new BindingTreeNode(path[i]);
          parent.addNode(node);
        }
        parent = node;
      }
      return parent;
    }

    System.Collections.Generic.List<string> _renameBlock, _renameElem;
    /// <summary>
    /// Records one "old -&gt; new" line using full names built by FurUtil.getFullName; block
    /// renames pass a null path.
    /// </summary>
    private void addRenameString(string[] path, string oldName, string newName, System.Collections.Generic.List<string> v)
    {
      string str = fo.FurUtil.getFullName(oldName, path, true, "") + " -> " + fo.FurUtil.getFullName(newName, path, true, "");
      v.Add(str);
    }

    /// <summary>
    /// Traces the caption followed by one line per entry, and traces nothing for an empty list.
    /// </summary>
    private void traceElems(string cap, System.Collections.Generic.List<string> v)
    {
      if(v.Count == 0)
        return;
      CyteRel.bCAD4.bCAD.traceMessage(cap);
      for(int i=0; i<v.Count; i++)
        CyteRel.bCAD4.bCAD.traceMessage(v[i].ToString());
    }

    private void traceRenameElems()
    {
      traceElems(m_renameBlockStr, _renameBlock);
      traceElems(m_renameElemStr, _renameElem);
    }

    /// <summary>
    /// The new preview is the staged temp file. The current preview is the clashing block from the
    /// list when there is one, otherwise the block of the clashing binding, if it has one.
    /// </summary>
    private void setPreviewImage(ListObject bo, BindingTreeNode btn, string tmpFile) 
    {
      m_sameElem.setNewBlockPath(tmpFile);
      if(bo == null)
      {
        if(btn != null && btn.Data != null && btn.Data.Block != null)
          m_sameElem.setCurBlockPath(m_bndpath + btn.Data.Block.Name);
      }
      else
        m_sameElem.setCurBlockPath(m_bndpath + bo.Name);
    }

    private void getSelectedParam()
    {
      // Combo indexes map straight to list indexes because updateCbo filled the combos in list
      // order.
      m_curSel = (CurrencyProp)m_currency.getItem(cboPrice.SelectedIndex);
      m_prodSel = m_producer.getItem(cboProducer.SelectedIndex);
      m_solid = rButSolidObj.Checked;
      m_group = rButGroupObj.Checked;
      m_onlyBase = chBoxOnlyBasePoint.Checked;
      m_allowPar = chBoxAllowPar.Checked;
    }

    private void setSelectedParam(UserBinding ub)
    {
      ub.CurencyProp = m_curSel;
      ub.Producer = m_prodSel;
      ub.SolidObject = m_solid;
      ub.GroupObject = m_group;
      ub.OnlyBasePoint = m_onlyBase;
      ub.AllowParentObject = m_allowPar;
    }

    /// <summary>
    /// createTree calls this with -1 on an existing binding before reassigning its references, and
    /// with +1 afterwards, so usage moves from the old currency, producer and block to the new
    /// ones.
    /// </summary>
    private void updateUserBndUsed(UserBinding ub, int val) 
    {
      if(ub.CurencyProp != null)
        ub.CurencyProp.usedCount = ub.CurencyProp.usedCount + val;
      if(ub.Producer != null)
        ub.Producer.usedCount = ub.Producer.usedCount + val;
      if(ub.Block != null)
        ub.Block.usedCount = ub.Block.usedCount + val;
    }

    /// <summary>
    /// Imports every listed file in order. sameResult persists across files, so once AUTO is chosen
    /// no further conflict dialogs appear.
    /// </summary>
    private void createTree(ListMat list) 
    {
      System.Collections.Generic.List<ListObject> v = list.List;
      getSelectedParam();
      SameElementResult sameResult = SameElementResult.Cancel;
      DialogResult result = DialogResult.Cancel;

      string blockName = tmpFileName + ".mcr";
      ListObject resBlock = null;
      BindingTreeNode resUserBnd = null;

      for(int i = 0; i < v.Count; i++) 
      {
        BndNode elem = (BndNode)v[i];
        blockName = elem.file_name;

        // Removes any earlier staged files under the source file name, then copies the source into
        // the temp folder under the fixed staging name.
        BindingUtil.deleteBlockFiles(m_tmpPath, blockName);
        string suf = System.IO.Path.GetExtension(elem.file_name);
        blockName = tmpFileName + suf;
        BindingUtil.copyBlockFiles(System.IO.Path.GetDirectoryName(elem.Name) + '\\', elem.file_name, m_tmpPath, blockName);

        int id = loadBlock(m_tmpPath + blockName);
        // A failed load skips the file, leaving nothing in the drawing to remove.
        if(id == -1)
          continue; // File not DWG or DXF

        string comment = getBlockComment(id, elem.file_name);
        BindingTreeNode parent = getParentNode(elem.path);
        string[] fullPath = parent.getFullPath();
        // resBlock keeps the clashing block or null, and resUserBnd keeps the clashing binding;
        // later steps use both to decide what to save and what to reuse.
        bool sameBlock = (resBlock = m_blockList.findObject(elem.file_name)) != null;
        bool sameUserBnd = (resUserBnd = BindingTreeNode.find(comment, parent, false)) != null;
        string[] blocks = sameBlock ? getAllListElemName(m_blockList) : null;
        string[] bnd = sameUserBnd ? getAllTreeElemName(parent, false) : null;

        if(sameResult != SameElementResult.AUTO) 
        {
          if(sameBlock || sameUserBnd) 
          {
            initSameElemForm();
            setPreviewImage(resBlock, resUserBnd, m_tmpPath + blockName);
            m_sameElem.setBlockData(getFileName(elem.file_name), blocks, sameBlock ? 1 : 0);
            m_sameElem.setElemData(comment, bnd, sameUserBnd ? 4 : 0);
            // Both values matter: the form's Result can ask to skip this file or switch to AUTO,
            // while the dialog result can abort the whole remaining import.
            result = m_sameElem.ShowDialog(this);
            sameResult = m_sameElem.Result;
            if(sameResult == SameElementResult.SKIP) 
            {
              deleteBlock(id);
              continue;
            }
            if(result == DialogResult.Abort)
            {
              deleteBlock(id);
              break;
            }
            if(result == DialogResult.OK) 
            {
              int blockMode = m_sameElem.getBlockMode();
              int elemMode = m_sameElem.getElemMode();

              // Saves the rotated block under the name entered in the dialog, adds it to the block
              // list and copies it into the bank.
              if(blockMode == 2) // new block
              {
                rotateBlock(id);
                saveBlock(id, m_tmpPath + blockName, comment);
                deleteBlock(id);
                elem.file_name = m_sameElem.getBlockName() + suf;
                resBlock = new BlockObject(elem.file_name, comment);
                m_blockList.addItem(resBlock);
                BindingUtil.copyBlockFiles(m_tmpPath, blockName, m_bndpath, elem.file_name);
              }
              else if(blockMode == 1) // replace
              {
                rotateBlock(id);
                saveBlock(id, m_tmpPath + blockName, comment);
                deleteBlock(id);
                BindingUtil.deleteBlockFiles(m_bndpath, elem.file_name);
                BindingUtil.copyBlockFiles(m_tmpPath, blockName, m_bndpath, elem.file_name);
                ((BlockObject)resBlock).comment = comment;
              }

              // In mode 8 the binding takes the name from the dialog and is no longer treated as a
              // clash, so a new binding is created below.
              if(elemMode == 8) 
              {
                comment = m_sameElem.getElemName();
                sameUserBnd = false;
              }
            }
          }
        }

				// This check follows the dialog, so a file on which AUTO is first chosen is
				// handled here as well. The block name is suffixed against all known block names,
				// and the binding name against its sibling bindings.
				if(sameResult == SameElementResult.AUTO) 
				{
					if(sameBlock) 
					{
						string autoName = getAutoName(getFileName(elem.file_name), blocks);
						addRenameString(null, elem.file_name, autoName, _renameBlock);
            rotateBlock(id);
            saveBlock(id, m_tmpPath + blockName, comment);
            deleteBlock(id);
						elem.file_name = autoName + suf;
            resBlock = new BlockObject(elem.file_name, comment);
            m_blockList.addItem(resBlock);
						BindingUtil.copyBlockFiles(m_tmpPath, blockName, m_bndpath, elem.file_name);
					}
					if(sameUserBnd) 
					{
						string autoName = getAutoName(comment, bnd);
						addRenameString(fullPath, comment, autoName, _renameElem);
						comment = autoName;
            sameUserBnd = false;
					}
				}

        // A null resBlock means no block was saved or kept, so the staged object is saved under
        // the file's current name. Otherwise the bank already holds the block, and the staged
        // object is just dropped.
        if(resBlock == null)
        {
          rotateBlock(id);
          saveBlock(id, m_tmpPath + blockName, comment);
          deleteBlock(id);
          resBlock = new BlockObject(elem.file_name, comment);
          m_blockList.addItem(resBlock);
          BindingUtil.copyBlockFiles(m_tmpPath, blockName, m_bndpath, elem.file_name);
        }
        else
          deleteBlock(id);

        UserBinding res = null;
        // A clashing binding that survived is reused: its usage counts are released before its
        // references are overwritten. Otherwise a new binding, counted per piece with price 0, is
        // added under the folder node.
        if(sameUserBnd) 
        {
          res = resUserBnd.Data;
          updateUserBndUsed(res, -1);
        } 
        else 
        {
          res = new UserBinding(comment);
          res.MeasureUnit = MeasureUnits.PIECE;
          res.Price = 0;
          resUserBnd = new BindingTreeNode(res);
          parent.addNode(resUserBnd);
        }

        res.Block = (BlockObject)resBlock;
        setSelectedParam(res);
        updateUserBndUsed(res, 1);
      }
      // Only the last staged file is removed here, because earlier ones are cleared at the start
      // of the next file.
      BindingUtil.deleteBlockFiles(m_tmpPath, blockName);
      traceRenameElems();
    }

    private void setStartTreePath(ListMat list) 
    {
      for(int i = 0; i < list.ItemsCount; i++) 
      {
        BndNode elem = (BndNode)list.getItem(i);
        elem.path = getTreePath(elem.Name);
        elem.Name = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(elem.Name), elem.file_name);
      }
    }

    /// <summary>
    /// Replaces the top folder name of every file, so the whole import lands under the name chosen
    /// in the folder dialog.
    /// </summary>
    private void setFirstPathItem(ListMat list, string item) 
    {
      for(int i = 0; i < list.ItemsCount; i++) 
      {
        BndNode elem = (BndNode)list.getItem(i);
        elem.path[0] = item;
      }
    }

    /// <summary>
    /// Created lazily and then reused for every prompt, positioned relative to this dialog.
    /// </summary>
    private void initSameFolderForm()
    {
      if(m_sameFolder == null)
      {
        m_sameFolder = new SameBndFolderForm();
        BindingUtil.setModalFormLocation(m_sameFolder, this);
      }
    }

    /// <summary>
    /// Created lazily and reused for all files of the import, so the preview source and position
    /// are set only once.
    /// </summary>
    private void initSameElemForm()
    {
      if(m_sameElem == null)
      {
        m_sameElem = new SameBndElemsForm();
        m_sameElem.setURL(m_urlHTML, m_noBndImgPath);
        BindingUtil.setModalFormLocation(m_sameElem, this);
      }
    }

    /// <summary>
    /// Asks only when a folder named like the source folder already exists under the parent node.
    /// Mode 2 renames the top folder; other OK modes keep the name, so getParentNode reuses the
    /// existing nodes. Any other dialog result returns false and cancels the import. The list must
    /// not be empty, as the OK handler ensures.
    /// </summary>
    private bool changeStartDir(ListMat list)
    {
      if(m_parentNode == null)
        return true;
      string[] path = { m_parentNode.Name,
                          ((BndNode)list.getItem(0)).path[0] };
      if(m_parentNode.getNode(path) != null)
      {
        initSameFolderForm();
        m_sameFolder.setData(path[1], getAllTreeElemName(m_parentNode, true), 1);

        if (m_sameFolder.ShowDialog(this) == DialogResult.OK) 
        {
					int mode = m_sameFolder.Mode;
					if(mode == 2) 
					{
						string item = m_sameFolder.CurrentName;
						setFirstPathItem(list, item);
					}
				} 
        else
        {
					return false;
				}
      }
      return true;
    }

    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddUserBinding));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.edtZ = new System.Windows.Forms.TextBox();
      this.edtY = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.edtX = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.chBoxZ = new System.Windows.Forms.CheckBox();
      this.chBoxY = new System.Windows.Forms.CheckBox();
      this.chBoxX = new System.Windows.Forms.CheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.btSouse = new System.Windows.Forms.Button();
      this.butOK = new System.Windows.Forms.Button();
      this.butCancel = new System.Windows.Forms.Button();
      this.grBoxBnd = new System.Windows.Forms.GroupBox();
      this.chBoxAllowPar = new System.Windows.Forms.CheckBox();
      this.rButGroupObj = new System.Windows.Forms.RadioButton();
      this.rButAssemblyObj = new System.Windows.Forms.RadioButton();
      this.rButSolidObj = new System.Windows.Forms.RadioButton();
      this.cboPrice = new System.Windows.Forms.ComboBox();
      this.lblPrice = new System.Windows.Forms.Label();
      this.chBoxOnlyBasePoint = new System.Windows.Forms.CheckBox();
      this.cboProducer = new System.Windows.Forms.ComboBox();
      this.lblProducer = new System.Windows.Forms.Label();
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.grBoxBnd.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.edtZ);
      this.groupBox1.Controls.Add(this.edtY);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.edtX);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.chBoxZ);
      this.groupBox1.Controls.Add(this.chBoxY);
      this.groupBox1.Controls.Add(this.chBoxX);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // edtZ
      // 
      this.edtZ.AcceptsReturn = true;
      resources.ApplyResources(this.edtZ, "edtZ");
      this.edtZ.Name = "edtZ";
      this.edtZ.Leave += new System.EventHandler(this.edt_leave);
      // 
      // edtY
      // 
      this.edtY.AcceptsReturn = true;
      resources.ApplyResources(this.edtY, "edtY");
      this.edtY.Name = "edtY";
      this.edtY.Leave += new System.EventHandler(this.edt_leave);
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // edtX
      // 
      this.edtX.AcceptsReturn = true;
      resources.ApplyResources(this.edtX, "edtX");
      this.edtX.Name = "edtX";
      this.edtX.Leave += new System.EventHandler(this.edt_leave);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // chBoxZ
      // 
      this.chBoxZ.Checked = true;
      this.chBoxZ.CheckState = System.Windows.Forms.CheckState.Checked;
      resources.ApplyResources(this.chBoxZ, "chBoxZ");
      this.chBoxZ.Name = "chBoxZ";
      this.chBoxZ.CheckedChanged += new System.EventHandler(this.chBoxZ_checkedChanged);
      // 
      // chBoxY
      // 
      this.chBoxY.Checked = true;
      this.chBoxY.CheckState = System.Windows.Forms.CheckState.Checked;
      resources.ApplyResources(this.chBoxY, "chBoxY");
      this.chBoxY.Name = "chBoxY";
      this.chBoxY.CheckedChanged += new System.EventHandler(this.chBoxY_checkedChanged);
      // 
      // chBoxX
      // 
      this.chBoxX.Checked = true;
      this.chBoxX.CheckState = System.Windows.Forms.CheckState.Checked;
      resources.ApplyResources(this.chBoxX, "chBoxX");
      this.chBoxX.Name = "chBoxX";
      this.chBoxX.CheckedChanged += new System.EventHandler(this.chBoxX_checkedChanged);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.btSouse);
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // btSouse
      // 
      resources.ApplyResources(this.btSouse, "btSouse");
      this.btSouse.Name = "btSouse";
      this.btSouse.UseVisualStyleBackColor = true;
      this.btSouse.Click += new System.EventHandler(this.btSouse_Click);
      // 
      // butOK
      // 
      resources.ApplyResources(this.butOK, "butOK");
      this.butOK.Name = "butOK";
      this.butOK.Click += new System.EventHandler(this.butOK_click);
      // 
      // butCancel
      // 
      resources.ApplyResources(this.butCancel, "butCancel");
      this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.butCancel.Name = "butCancel";
      // 
      // grBoxBnd
      // 
      resources.ApplyResources(this.grBoxBnd, "grBoxBnd");
      this.grBoxBnd.Controls.Add(this.chBoxAllowPar);
      this.grBoxBnd.Controls.Add(this.rButGroupObj);
      this.grBoxBnd.Controls.Add(this.rButAssemblyObj);
      this.grBoxBnd.Controls.Add(this.rButSolidObj);
      this.grBoxBnd.Controls.Add(this.cboPrice);
      this.grBoxBnd.Controls.Add(this.lblPrice);
      this.grBoxBnd.Controls.Add(this.chBoxOnlyBasePoint);
      this.grBoxBnd.Controls.Add(this.cboProducer);
      this.grBoxBnd.Controls.Add(this.lblProducer);
      this.grBoxBnd.Name = "grBoxBnd";
      this.grBoxBnd.TabStop = false;
      // 
      // chBoxAllowPar
      // 
      resources.ApplyResources(this.chBoxAllowPar, "chBoxAllowPar");
      this.chBoxAllowPar.Name = "chBoxAllowPar";
      // 
      // rButGroupObj
      // 
      resources.ApplyResources(this.rButGroupObj, "rButGroupObj");
      this.rButGroupObj.Name = "rButGroupObj";
      this.rButGroupObj.CheckedChanged += new System.EventHandler(this.rButObjType_checkedChanged);
      // 
      // rButAssemblyObj
      // 
      resources.ApplyResources(this.rButAssemblyObj, "rButAssemblyObj");
      this.rButAssemblyObj.Name = "rButAssemblyObj";
      this.rButAssemblyObj.CheckedChanged += new System.EventHandler(this.rButObjType_checkedChanged);
      // 
      // rButSolidObj
      // 
      resources.ApplyResources(this.rButSolidObj, "rButSolidObj");
      this.rButSolidObj.Checked = true;
      this.rButSolidObj.Name = "rButSolidObj";
      this.rButSolidObj.TabStop = true;
      this.rButSolidObj.CheckedChanged += new System.EventHandler(this.rButObjType_checkedChanged);
      // 
      // cboPrice
      // 
      resources.ApplyResources(this.cboPrice, "cboPrice");
      this.cboPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboPrice.Name = "cboPrice";
      // 
      // lblPrice
      // 
      resources.ApplyResources(this.lblPrice, "lblPrice");
      this.lblPrice.Name = "lblPrice";
      // 
      // chBoxOnlyBasePoint
      // 
      resources.ApplyResources(this.chBoxOnlyBasePoint, "chBoxOnlyBasePoint");
      this.chBoxOnlyBasePoint.Name = "chBoxOnlyBasePoint";
      // 
      // cboProducer
      // 
      resources.ApplyResources(this.cboProducer, "cboProducer");
      this.cboProducer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboProducer.Name = "cboProducer";
      // 
      // lblProducer
      // 
      resources.ApplyResources(this.lblProducer, "lblProducer");
      this.lblProducer.Name = "lblProducer";
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      // 
      // AddUserBinding
      // 
      this.AcceptButton = this.butOK;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.butCancel;
      this.Controls.Add(this.grBoxBnd);
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butOK);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AddUserBinding";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.grBoxBnd.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Accepts whatever effect the drag source allows.
    /// </summary>
    private void control_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
    {
      e.Effect = e.AllowedEffect;
    }

    private void butOK_click(object source, System.EventArgs e)
    {
      // An empty result shows a warning and leaves the dialog open.
      ListMat list = getAllFile();
      int count = list.ItemsCount;
      if(count == 0) 
      {
        MessageBox.Show(this, foStrings.ID_BND_MSG_1, m_error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      Directory.CreateDirectory(m_bndpath);
      // m_treepath must be set before setStartTreePath, and changeStartDir must run before
      // createTree because it may rewrite each file's top folder.
      m_treepath = System.IO.Path.GetDirectoryName(m_path);
      setStartTreePath(list);
      if (!changeStartDir(list))
      {
        this.DialogResult = DialogResult.Cancel;
        return;
      }
      // Rename logs are cleared per run, so only this import's renames are traced.
      _renameBlock.Clear();
      _renameElem.Clear();
      createTree(list);
      this.DialogResult = DialogResult.OK;
    }

    private void panelSource_dragDrop(object source, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        // Only the first dropped item is used; the button text shows its parts joined with " \ ",
        // while m_path keeps the raw path.
        m_path = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
        global::SupportClass.Tokenizer toc = new global::SupportClass.Tokenizer(m_path, "\\", false);
        string res = "";
        while (toc.HasMoreTokens())
          res = res + toc.NextToken() + " \\ ";
        btSouse.TextAlign = ContentAlignment.TopLeft;
        btSouse.Text = res;
        butOK.Enabled = true;
      }
    }

    private void panelSource_dragOver(object source, DragEventArgs e) 
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop)) 
      {
        string[] data = ((string[])e.Data.GetData(DataFormats.FileDrop));
        // Copy is offered only when the first dragged item is an existing directory.
        if (Directory.Exists(data[0]))
          e.Effect = DragDropEffects.Copy;
        else
          e.Effect = DragDropEffects.None;
      } 
      else
        e.Effect = DragDropEffects.None;
    }

    /// <summary>
    /// Calculate rotattion ordinates.
    /// </summary>
    private void edt_leave(object source, EventArgs e)
    {
      TextBox tb = (TextBox)source;
      string err = string.Empty;
      ArithmeticParser parser = new ArithmeticParser();
      // Accepts an arithmetic expression. A valid value is rounded half away from zero to two
      // decimals, for example 12.346 → 1234.6 → 1235 → 12.35, and -12.346 gives -12.35. A NaN
      // result keeps focus and the stored angle and shows the error; an empty error string clears
      // any earlier error.
      double v = parser.Parse(tb.Text);
      if(!Double.IsNaN(v))
      {
        v *= 100;
        if(v > 0)
          v = (int)(v + 0.5) / 100d;
        else
          v = (int)(v - 0.5) / 100d;
        if(tb == edtX)
          angleX = v;
        else if(tb == edtY)
          angleY = v;
        else if(tb == edtZ)
          angleZ = v;
        tb.Text = Round.round(v, 2);
      }
      else
      {
        tb.Focus();
        tb.SelectAll();
        err = foStrings.ID_BND_MSG_0;
      }

      errorProvider.SetError(tb, err);
    }

    private void chBoxX_checkedChanged(object source, EventArgs e)
    {
      // The edit box only follows the check box; rotateBlock reads the check box itself.
      edtX.Enabled = chBoxX.Checked;
    }

    private void chBoxY_checkedChanged(object source, EventArgs e)
    {
      edtY.Enabled = chBoxY.Checked;
    }

    private void chBoxZ_checkedChanged(object source, EventArgs e)
    {
      edtZ.Enabled = chBoxZ.Checked;
    }

    private void rButObjType_checkedChanged(object source, EventArgs e)
    {
      // The allow-parent option can only be changed while the assembly option is selected.
      chBoxAllowPar.Enabled = rButAssemblyObj.Checked;
    }

		private void btSouse_Click(object sender, EventArgs e) 
		{
			FolderSelector fs = new FolderSelector(string.Empty, string.Empty);
			string path = fs.SelectFolder();
			// A cancelled or empty selection keeps the previous source path and leaves the OK
			// button as it was.
			if(string.IsNullOrEmpty(path))
				return;
			btSouse.TextAlign = ContentAlignment.TopLeft;
			m_path = btSouse.Text = path;
			butOK.Enabled = true;
		}
  }
}

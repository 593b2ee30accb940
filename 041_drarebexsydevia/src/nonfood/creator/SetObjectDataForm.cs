/*
 * Collects settings for a set of drawing objects in a bCAD editor session and saves those objects
 * as a block with attached data. The constructor builds the controls and loads the rule entries by
 * reflection from a named type's static fields. It then fills three layer lists with the drawing's
 * layers and applies default states. On OK, objects are picked interactively or taken from a
 * layer. Each enabled option (coordinate system, material, fantom, insert rules, rule types) is
 * gathered onto a group or single SecObject and handed to toBCAD. The grouped objects are then
 * saved to an .mcr block file, with an optional .nonfoodext data file. The checkbox handlers keep
 * dependent controls enabled only while the option that uses them is on.
 */
namespace drarebex.sydevia.nonfood.creator
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Reflection;
	using System.IO;
	using CyteRel.bCAD4;
	using drarebex.sydevia.nonfood.objtypes;
	using bCAD_Controls;

	public class SetObjectDataForm : Form
	{
		/// <summary>
		/// Pairs a display name with an id array so that a CheckedListBox can show the name
		/// (through ToString) while getSelectedRules reads the id back through getId.
		/// </summary>
		private class RulesName
		{
			private void  InitBlock(SetObjectDataForm enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private SetObjectDataForm enclosingInstance;
			public SetObjectDataForm Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private ulong[] id;
			private System.String name;
			
			public RulesName(SetObjectDataForm enclosingInstance, System.String name, ulong[] id)
			{
				InitBlock(enclosingInstance);
				this.id = id;
				this.name = name;
			}
			public virtual ulong[] getId()
			{
				return id;
			}
			
			public override System.String ToString()
			{
				return name;
			}
		}
		
		/// <summary>
		/// Editor context passed on to FantomCreator and RuleCreator; set after initForm but before
		/// any method that uses it.
		/// </summary>
		private CyteRel.bCAD4.bCADEditor m_ctxt;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.TextBox edtCode;
		internal System.Windows.Forms.CheckBox chBoxAddCoord;
		internal System.Windows.Forms.CheckBox chBoxMatType;
		internal System.Windows.Forms.ComboBox cboMatType;
		internal System.Windows.Forms.CheckedListBox chBoxAnchorList;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.CheckBox chBoxCreateAnchor;
		///<summary>
		/// Required designer variable.
		///</summary>
		internal bCAD_Controls.BreakLine breakLine1;
		internal System.Windows.Forms.Button butOk;
		internal System.Windows.Forms.Button butExit;
		internal System.Windows.Forms.CheckBox chBoxInsertAngularly;
		internal System.Windows.Forms.CheckBox chBoxSaveFantom;
		internal System.Windows.Forms.CheckBox chBoxSeeParent;
		internal System.Windows.Forms.ComboBox cboLayerRule;
		internal System.Windows.Forms.ComboBox cboLayerFantom;
		internal System.Windows.Forms.CheckBox chBoxSaveInsertData;
		internal System.Windows.Forms.CheckBox chBoxRemoveFromRep;
		internal System.Windows.Forms.CheckBox chBoxLayerObj;
		internal System.Windows.Forms.ComboBox cboLayerObj;
		internal System.Windows.Forms.RadioButton rButFantomFromObj;
		internal System.Windows.Forms.RadioButton rButFantomFromLayer;
		internal System.Windows.Forms.CheckBox chBoxOneLayerRule;
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();
		/// <summary>
		/// Order matters: loadRules fills the list that initForm has just cleared, and
		/// setStartState runs last because it sets indexes and calls handlers that read the
		/// controls filled above.
		/// </summary>
		public SetObjectDataForm(CyteRel.bCAD4.bCADEditor ctxt, System.String ruleEnumClassName)
		{
			// Required for Windows Form Designer support
			initForm();
			m_ctxt = ctxt;
			loadRules(ruleEnumClassName);
			loadLayers();
			setStartState();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void  Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The handlers are called directly because assigning Checked its current value raises no
		/// CheckedChanged, so the dependent controls would otherwise keep their designer state.
		/// Selecting the last material item picks "No change", which getMaterialType maps to 5.
		/// </summary>
		private void  setStartState()
		{
			edtCode.Text = CyteRel.bCAD4.bCAD.getModelName(false);
			chBoxCreateAnchor_checkedChanged(chBoxCreateAnchor, System.EventArgs.Empty);
			chBoxSaveFantom_checkedChanged(chBoxSaveFantom, System.EventArgs.Empty);
			chBoxLayerObj_checkedChanged(chBoxLayerObj, System.EventArgs.Empty);
			chBoxMatType.Checked = true;
			chBoxMatType_checkedChanged(chBoxMatType, System.EventArgs.Empty);
			cboMatType.SelectedIndex = cboMatType.Items.Count - 1;
			chBoxAddCoord.Checked = true;
			chBoxInsertAngularly.Checked = false;
			chBoxSeeParent.Checked = false;
			chBoxSaveInsertData.Checked = true;
			chBoxRemoveFromRep.Checked = false;
			chBoxLayerObj.Checked = false;
		}
		
		/// <summary>
		/// Items are the strings from getLayers, so Equals is an ordinal, case-sensitive match; a
		/// null result makes loadLayers fall back to the first layer.
		/// </summary>
		private System.Object findFantomLayer()
		{
			System.Object[] objs = new System.Object[cboLayerFantom.Items.Count];
			cboLayerFantom.Items.CopyTo(objs, 0);
			for (int i = 0; i < objs.Length; i++)
			{
				if (objs[i].Equals("box"))
				{
					return objs[i];
				}
			}
			return null;
		}
		
		/// <summary>
		/// Returns the first layer whose name makes parseGUID return 0, the same test
		/// createRulesList applies; id is only a scratch buffer.
		/// </summary>
		private System.Object findRuleLayer()
		{
			ulong[] id = new ulong[2];
			System.Object[] objs = new System.Object[cboLayerRule.Items.Count];
			cboLayerRule.Items.CopyTo(objs, 0);
			for (int i = 0; i < objs.Length; i++)
			{
				if (Utils.parseGUID(objs[i].ToString(), id) == 0)
				{
					return objs[i];
				}
			}
			return null;
		}
		
		/// <summary>
		/// All three combos get the same layer names. Setting SelectedIndex to 0 requires at least
		/// one layer, because on an empty list WinForms throws ArgumentOutOfRangeException.
		/// </summary>
		private void  loadLayers()
		{
			System.String[] layerNames = bCAD.getLayers();
			cboLayerFantom.Items.Clear();
			cboLayerFantom.Items.AddRange(layerNames);
			cboLayerRule.Items.Clear();
			cboLayerRule.Items.AddRange(layerNames);
			cboLayerObj.Items.Clear();
			cboLayerObj.Items.AddRange(layerNames);
			System.Object fantomLayer = findFantomLayer();
			System.Object ruleLayer = findRuleLayer();
			if (fantomLayer == null)
			{
				cboLayerFantom.SelectedIndex = 0;
			}
			else
			{
				cboLayerFantom.SelectedItem = fantomLayer;
			}
			if (ruleLayer == null)
			{
				cboLayerRule.SelectedIndex = 0;
			}
			else
			{
				cboLayerRule.SelectedItem = ruleLayer;
			}
			cboLayerObj.SelectedIndex = 0;
		}
		
		/// <summary>
		/// Type.GetType returns null for an unknown name, and it throws only for input such as a
		/// null name, which is the case that reaches the fallback type. Each public field is read
		/// statically and cast to ulong[]. Any exception ends the loop but keeps the entries
		/// already added, and a null type leaves the list empty.
		/// </summary>
		private void  loadRules(System.String ruleEnumClassName)
		{
			System.Type cl;
			try
			{
				cl = System.Type.GetType(ruleEnumClassName);
			}
			catch (System.Exception)
			{
				cl = typeof(drarebex.sydevia.nonfood.RuleTypeEnum);
			}
			try
			{
				System.Reflection.FieldInfo[] fields = cl.GetFields();
				for (int i = 0; i < fields.Length; i++)
				{
					chBoxAnchorList.Items.Add(new RulesName(this, fields[i].Name, (ulong[])fields[i].GetValue(null)));
				}
			}
			catch (System.Exception)
			{
				
			}
		}
		
		/// <summary>
		/// Linear membership test used by combineArrays; cost grows with the length of arr.
		/// </summary>
		private bool isContaintsValue(int[] arr, int val)
		{
			for (int i = 0; i < arr.Length; i++)
			{
				if (arr[i] == val)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Appends to f the values of s that f lacks, e.g. f={3,5}, s={5,7} gives {3,5,7}. Repeats
		/// inside s itself are kept, since only f is searched. With f null, s is returned
		/// unchanged.
		/// </summary>
		private int[] combineArrays(int[] f, int[] s)
		{
			SupportClass.MemoryStream buf = new SupportClass.MemoryStream();
			if (f != null)
			{
				buf.WriteInts(f);
			}
			else if (s != null)
			{
				return s;
			}
			for (int i = 0; i < s.Length; i++)
			{
				if (!isContaintsValue(f, s[i]))
				{
					buf.WriteInt(s[i]);
				}
			}
			return Utils.getInts(buf);
		}
		
		/// <summary>
		/// The form hides while the user picks. Each pick is merged into the running set and
		/// marked, and picking stops when pickObject returns null. A null on the first pick returns
		/// null, which makes butOk_click stop before writing anything.
		/// </summary>
		private int[] selectObjects()
		{
			int[] rets = null;
			if (!chBoxLayerObj.Checked)
			{
				Hide();
				System.String prompt = "Выберите объекты для записи";
				int[] objs = CyteRel.bCAD4.bCAD.pickObject(prompt, true, CyteRel.bCAD4.bCAD.pickAll, new double[3]);
				while (objs != null)
				{
					rets = combineArrays(rets, objs);
					CyteRel.bCAD4.bCAD.addToMarked(rets, false);
					objs = CyteRel.bCAD4.bCAD.pickObject(prompt, true, CyteRel.bCAD4.bCAD.pickAll, new double[3]);
				}
				Show();
			}
			else
			{
				rets = CyteRel.bCAD4.bCAD.getLayerObjects(cboLayerObj.SelectedItem.ToString());
			}
			return rets;
		}
		
		/// <summary>
		/// Groups are walked recursively, and non-null child results are merged into the first
		/// non-null one with combineWith. A leaf without a coordinate system or fantom data yields
		/// null. Otherwise its fantom is transformed by the leaf's own transform, and since rets is
		/// still null there, that transformed data is returned.
		/// </summary>
		private FantomData iterateSecObject(SecObject obj)
		{
			FantomData rets = null;
			FantomData temp = null;
			if (obj is SecGroupObj)
			{
				System.Collections.Generic.List<SecObject> groupObjsList = ((SecGroupObj) obj).ChildObjectsList;
				for (int i = 0; i < groupObjsList.Count; i++)
				{
					SecObject elem = groupObjsList[i];
					temp = iterateSecObject(elem);
					if (temp != null)
					{
						if (rets == null)
						{
							rets = temp;
						}
						else
						{
							rets.combineWith(temp);
						}
					}
				}
				return rets;
			}
			else
			{
				CoordSystem objCoordSys = obj.getCoordSystem();
				if (objCoordSys == null)
				{
					return null;
				}
				temp = obj.getFantomData();
				if (temp == null)
				{
					return null;
				}
				temp.transform(objCoordSys.getTform());
				if (rets == null)
				{
					rets = temp;
				}
				else
				{
					rets.combineWith(temp);
				}
				return rets;
			}
		}
		
		/// <summary>
		/// In object mode, ids that SecObject.create cannot wrap are skipped and results merge as
		/// in iterateSecObject; otherwise the fantom comes from the layer chosen in cboLayerFantom.
		/// </summary>
		private FantomData createFantomData(int[] selObj)
		{
			if (rButFantomFromObj.Checked)
			{
				FantomData rets = null;
				FantomData temp = null;
				for (int i = 0; i < selObj.Length; i++)
				{
					SecObject obj = SecObject.create(selObj[i]);
					if (obj != null)
					{
						temp = iterateSecObject(obj);
						if (temp != null)
						{
							if (rets == null)
							{
								rets = temp;
							}
							else
							{
								rets.combineWith(temp);
							}
						}
					}
				}
				return rets;
			}
			else
			{
				FantomCreator creator = new FantomCreator(m_ctxt);
				return creator.getFantomDataFromObj(cboLayerFantom.SelectedItem.ToString());
			}
		}
		
		/// <summary>
		/// Maps combo index 0..4 to 1..5, so an unchecked box and "No change" both give 5. No
		/// selection (index -1) throws SystemException.
		/// </summary>
		private int getMaterialType()
		{
			if (!chBoxMatType.Checked)
			{
				return 5;
			}
			switch (cboMatType.SelectedIndex)
			{
				
				case 0:  return 1;
				
				case 1:  return 2;
				
				case 2:  return 3;
				
				case 3:  return 4;
				
				case 4:  return 5;
				
				default: throw new System.SystemException();
				
			}
		}
		
		/// <summary>
		/// Identity frame at the origin with unit axes along x, y and z.
		/// </summary>
		private CoordSystem getCoordinateSytem()
		{
			double[] center = new double[]{0, 0, 0}; double[] xAxe = new double[]{1, 0, 0}; double[] yAxe = new double[]{0, 1, 0}; double[] zAxe = new double[]{0, 0, 1};
			CoordSystem ret = new CoordSystem(center, xAxe, yAxe, zAxe);
			return ret;
		}
		
		/// <summary>
		/// Returns null, not an empty list, when nothing is checked; that null is passed on to both
		/// setRuleTypeList calls in butOk_click.
		/// </summary>
		private RuleTypeList getSelectedRules()
		{
			int[] chekedIndeces = new int[chBoxAnchorList.CheckedIndices.Count];
			chBoxAnchorList.CheckedIndices.CopyTo(chekedIndeces, 0);
			if (chekedIndeces.Length == 0)
			{
				return null;
			}
			RuleTypeList ll = new RuleTypeList();
			for (int i = 0; i < chekedIndeces.Length; i++)
			{
				ll.addRule(((RulesName) chBoxAnchorList.Items[chekedIndeces[i]]).getId());
			}
			return ll;
		}
		
		/// <summary>
		/// With the single-layer box checked, only the given layer becomes a rule; otherwise every
		/// layer passing the parseGUID test does, and the argument is ignored.
		/// </summary>
		private InsertRulesList createRulesList(System.String layerName)
		{
			RuleCreator creator = new RuleCreator(m_ctxt);
			InsertRulesList rets = new InsertRulesList();
			if (chBoxOneLayerRule.Checked)
			{
				rets.addRule(creator.getInsertRule(layerName));
			}
			else
			{
				System.Object[] objs = new System.Object[cboLayerRule.Items.Count];
				cboLayerRule.Items.CopyTo(objs, 0);
				ulong[] id = new ulong[2];
				for (int i = 0; i < objs.Length; i++)
				{
					if (Utils.parseGUID(objs[i].ToString(), id) == 0)
					{
						rets.addRule(creator.getInsertRule(objs[i].ToString()));
					}
				}
			}
			return rets;
		}
		
		/// <summary>
		/// One selected id for which SecObject.isThisType holds is enough to make the whole result
		/// a SecGroupObj; only a SingleObject later receives the material type.
		/// </summary>
		private SecObject createSecObject(int[] obj)
		{
			for (int i = 0; i < obj.Length; i++)
			{
				if (SecObject.isThisType(obj[i]))
				{
					return new SecGroupObj();
				}
			}
			return new SingleObject();
		}
		
		/// <summary>
		/// The selection comes first, so cancelling it writes nothing. The group made from the
		/// selection supplies both the object id and the block saved at the origin, and
		/// edtCode.Text names the block and both files. The form stays open afterwards.
		/// </summary>
		private void  butOk_click(System.Object source, System.EventArgs e)
		{
			int[] selObj = selectObjects();
			if (selObj == null)
			{
				return ;
			}
			RuleTypeList ruleTypeList = getSelectedRules();
			CoordSystem coordSys = (chBoxAddCoord.Checked?getCoordinateSytem():null);
			int matType = getMaterialType();
			FantomData fantomData = (chBoxSaveFantom.Checked?createFantomData(selObj):null);
			InsertRulesList rulesList = (chBoxCreateAnchor.Checked?createRulesList(cboLayerRule.SelectedItem.ToString()):null);
			SecObject buf = createSecObject(selObj);
			if (buf is SingleObject)
			{
				((SingleObject) buf).setMaterialType(matType);
			}
			buf.setCoordSystem(coordSys);
			buf.setFantomData(fantomData);
			buf.setRuleTypeList(ruleTypeList);
			buf.setInsertRulesList(rulesList);
			buf.InsertAngularly = chBoxInsertAngularly.Checked;
			buf.setSeeParent(chBoxSeeParent.Checked);
			// Report flag is the inverse of the "hide from report" box.
			buf.AddToReport = ((chBoxRemoveFromRep.Checked == false)?true:false);
			buf.setCode(edtCode.Text);
			int groupId = CyteRel.bCAD4.bCAD.makeGroup(selObj);
			buf.setObjectId(groupId);
			buf.toBCAD();
			System.String mcrFolder = CyteRel.bCAD4.bCAD.getAppletDir() + "Briririx\\mcr\\";
			// CreateDirectory does nothing when the folder already exists, so repeated saves reuse
			// it.
			Directory.CreateDirectory(mcrFolder);
			CyteRel.bCAD4.bCAD.saveBlock(mcrFolder + edtCode.Text + ".mcr", edtCode.Text, new double[]{0, 0, 0}, groupId);
			if (chBoxSaveInsertData.Checked)
			{
				System.String insExtFolder = CyteRel.bCAD4.bCAD.getAppletDir() + "Briririx\\extdata\\";
				Directory.CreateDirectory(insExtFolder);
				ObjExtData data = new ObjExtData();
				data.setFantomData(fantomData);
				data.setInsertAngularly(chBoxInsertAngularly.Checked);
				data.setRuleTypeList(ruleTypeList);
				data.writeFile(insExtFolder + edtCode.Text + ".nonfoodext");
				ObjExtData.readFile(insExtFolder + edtCode.Text + ".nonfoodext");
			}
		}
		
		private void  butExit_click(System.Object source, System.EventArgs e)
		{
			Close();
		}
		
		private void  chBoxMatType_checkedChanged(System.Object source, System.EventArgs e)
		{
			cboMatType.Enabled = chBoxMatType.Checked;
		}
		
		/// <summary>
		/// The rule layer combo is used only in single-layer mode, so it is enabled only when both
		/// boxes are checked.
		/// </summary>
		private void  chBoxCreateAnchor_checkedChanged(System.Object source, System.EventArgs e)
		{
			chBoxOneLayerRule.Enabled = chBoxCreateAnchor.Checked;
			cboLayerRule.Enabled = chBoxCreateAnchor.Checked & chBoxOneLayerRule.Checked;
		}
		
		/// <summary>
		/// The fantom layer combo matters only when the fantom comes from a layer.
		/// </summary>
		private void  chBoxSaveFantom_checkedChanged(System.Object source, System.EventArgs e)
		{
			rButFantomFromLayer.Enabled = chBoxSaveFantom.Checked;
			rButFantomFromObj.Enabled = chBoxSaveFantom.Checked;
			cboLayerFantom.Enabled = chBoxSaveFantom.Checked & rButFantomFromLayer.Checked;
		}
		
		private void  chBoxLayerObj_checkedChanged(System.Object source, System.EventArgs e)
		{
			cboLayerObj.Enabled = chBoxLayerObj.Checked;
		}
		
		/// <summary>
		/// Only this radio button has a handler; checking the other one unchecks it and still
		/// raises this event.
		/// </summary>
		private void  rButFantomFromLayer_checkedChanged(System.Object source, System.EventArgs e)
		{
			cboLayerFantom.Enabled = chBoxSaveFantom.Checked & rButFantomFromLayer.Checked;
		}
		
		private void  chBoxOneLayerRule_checkedChanged(System.Object source, System.EventArgs e)
		{
			cboLayerRule.Enabled = chBoxCreateAnchor.Checked & chBoxOneLayerRule.Checked;
		}
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		///</summary>
		private void  initForm()
		{
			// Leaves the rule list empty (the added array has no items) so that loadRules alone
			// supplies its entries.
			InitializeComponent();
			chBoxAnchorList.Items.Clear();
			chBoxAnchorList.Items.AddRange(new System.Object[]{});
		}
		/// <summary>
		/// Designer layout and event wiring. The fantom-from-layer radio button starts checked, and
		/// the untitled small checkbox beside cboLayerRule is the single-layer rule switch.
		/// </summary>
		private void  InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.edtCode = new System.Windows.Forms.TextBox();
			this.chBoxAddCoord = new System.Windows.Forms.CheckBox();
			this.chBoxMatType = new System.Windows.Forms.CheckBox();
			this.cboMatType = new System.Windows.Forms.ComboBox();
			this.chBoxAnchorList = new System.Windows.Forms.CheckedListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.chBoxCreateAnchor = new System.Windows.Forms.CheckBox();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.butOk = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.chBoxInsertAngularly = new System.Windows.Forms.CheckBox();
			this.chBoxSaveFantom = new System.Windows.Forms.CheckBox();
			this.chBoxSeeParent = new System.Windows.Forms.CheckBox();
			this.cboLayerRule = new System.Windows.Forms.ComboBox();
			this.cboLayerFantom = new System.Windows.Forms.ComboBox();
			this.chBoxSaveInsertData = new System.Windows.Forms.CheckBox();
			this.chBoxRemoveFromRep = new System.Windows.Forms.CheckBox();
			this.chBoxLayerObj = new System.Windows.Forms.CheckBox();
			this.cboLayerObj = new System.Windows.Forms.ComboBox();
			this.rButFantomFromObj = new System.Windows.Forms.RadioButton();
			this.rButFantomFromLayer = new System.Windows.Forms.RadioButton();
			this.chBoxOneLayerRule = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Код";
			// 
			// edtCode
			// 
			this.edtCode.AcceptsReturn = true;
			this.edtCode.Location = new System.Drawing.Point(56, 8);
			this.edtCode.MaxLength = 0;
			this.edtCode.Name = "edtCode";
			this.edtCode.Size = new System.Drawing.Size(142, 21);
			this.edtCode.TabIndex = 1;
			this.edtCode.Text = "edit1";
			// 
			// chBoxAddCoord
			// 
			this.chBoxAddCoord.Location = new System.Drawing.Point(8, 40);
			this.chBoxAddCoord.Name = "chBoxAddCoord";
			this.chBoxAddCoord.Size = new System.Drawing.Size(176, 21);
			this.chBoxAddCoord.TabIndex = 2;
			this.chBoxAddCoord.Text = "Добавить систему координат";
			// 
			// chBoxMatType
			// 
			this.chBoxMatType.Location = new System.Drawing.Point(8, 64);
			this.chBoxMatType.Name = "chBoxMatType";
			this.chBoxMatType.Size = new System.Drawing.Size(76, 21);
			this.chBoxMatType.TabIndex = 3;
			this.chBoxMatType.Text = "Материал";
			this.chBoxMatType.CheckedChanged += new System.EventHandler(this.chBoxMatType_checkedChanged);
			// 
			// cboMatType
			// 
			this.cboMatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMatType.Items.AddRange(new object[] {
															"Metal",
															"Glass clear",
															"Glass matt",
															"Wood",
															"No change"});
			this.cboMatType.Location = new System.Drawing.Point(88, 64);
			this.cboMatType.Name = "cboMatType";
			this.cboMatType.Size = new System.Drawing.Size(110, 21);
			this.cboMatType.TabIndex = 4;
			// 
			// chBoxAnchorList
			// 
			this.chBoxAnchorList.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.chBoxAnchorList.CheckOnClick = true;
			this.chBoxAnchorList.Location = new System.Drawing.Point(8, 400);
			this.chBoxAnchorList.Name = "chBoxAnchorList";
			this.chBoxAnchorList.Size = new System.Drawing.Size(190, 148);
			this.chBoxAnchorList.TabIndex = 18;
			// 
			// label2
			// 
			this.label2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label2.Location = new System.Drawing.Point(8, 376);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 17;
			this.label2.Text = "Прицепиться к...";
			// 
			// chBoxCreateAnchor
			// 
			this.chBoxCreateAnchor.Location = new System.Drawing.Point(8, 112);
			this.chBoxCreateAnchor.Name = "chBoxCreateAnchor";
			this.chBoxCreateAnchor.Size = new System.Drawing.Size(190, 21);
			this.chBoxCreateAnchor.TabIndex = 6;
			this.chBoxCreateAnchor.Text = "Создать правило расстановки";
			this.chBoxCreateAnchor.CheckedChanged += new System.EventHandler(this.chBoxCreateAnchor_checkedChanged);
			// 
			// breakLine1
			// 
			this.breakLine1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.breakLine1.Location = new System.Drawing.Point(8, 560);
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.Size = new System.Drawing.Size(190, 8);
			this.breakLine1.TabIndex = 19;
			this.breakLine1.TabStop = false;
			this.breakLine1.Text = "breakLine1";
			// 
			// butOk
			// 
			this.butOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butOk.Location = new System.Drawing.Point(16, 576);
			this.butOk.Name = "butOk";
			this.butOk.Size = new System.Drawing.Size(75, 23);
			this.butOk.TabIndex = 20;
			this.butOk.Text = "OK";
			this.butOk.Click += new System.EventHandler(this.butOk_click);
			// 
			// butExit
			// 
			this.butExit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butExit.Location = new System.Drawing.Point(96, 576);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(75, 23);
			this.butExit.TabIndex = 21;
			this.butExit.Text = "Выход";
			this.butExit.Click += new System.EventHandler(this.butExit_click);
			// 
			// chBoxInsertAngularly
			// 
			this.chBoxInsertAngularly.Location = new System.Drawing.Point(8, 88);
			this.chBoxInsertAngularly.Name = "chBoxInsertAngularly";
			this.chBoxInsertAngularly.Size = new System.Drawing.Size(176, 23);
			this.chBoxInsertAngularly.TabIndex = 5;
			this.chBoxInsertAngularly.Text = "Вставлять под углом";
			// 
			// chBoxSaveFantom
			// 
			this.chBoxSaveFantom.Location = new System.Drawing.Point(8, 168);
			this.chBoxSaveFantom.Name = "chBoxSaveFantom";
			this.chBoxSaveFantom.Size = new System.Drawing.Size(112, 23);
			this.chBoxSaveFantom.TabIndex = 8;
			this.chBoxSaveFantom.Text = "Записать фантом";
			this.chBoxSaveFantom.CheckedChanged += new System.EventHandler(this.chBoxSaveFantom_checkedChanged);
			// 
			// chBoxSeeParent
			// 
			this.chBoxSeeParent.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.chBoxSeeParent.Location = new System.Drawing.Point(8, 248);
			this.chBoxSeeParent.Name = "chBoxSeeParent";
			this.chBoxSeeParent.Size = new System.Drawing.Size(176, 23);
			this.chBoxSeeParent.TabIndex = 12;
			this.chBoxSeeParent.Text = "Правило по родителю";
			// 
			// cboLayerRule
			// 
			this.cboLayerRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLayerRule.Location = new System.Drawing.Point(40, 136);
			this.cboLayerRule.Name = "cboLayerRule";
			this.cboLayerRule.Size = new System.Drawing.Size(158, 21);
			this.cboLayerRule.TabIndex = 7;
			// 
			// cboLayerFantom
			// 
			this.cboLayerFantom.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cboLayerFantom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLayerFantom.Location = new System.Drawing.Point(48, 192);
			this.cboLayerFantom.Name = "cboLayerFantom";
			this.cboLayerFantom.Size = new System.Drawing.Size(150, 21);
			this.cboLayerFantom.TabIndex = 10;
			// 
			// chBoxSaveInsertData
			// 
			this.chBoxSaveInsertData.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.chBoxSaveInsertData.Location = new System.Drawing.Point(8, 272);
			this.chBoxSaveInsertData.Name = "chBoxSaveInsertData";
			this.chBoxSaveInsertData.Size = new System.Drawing.Size(176, 23);
			this.chBoxSaveInsertData.TabIndex = 13;
			this.chBoxSaveInsertData.Text = "Сохранить файл \"вставки\"";
			// 
			// chBoxRemoveFromRep
			// 
			this.chBoxRemoveFromRep.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.chBoxRemoveFromRep.Location = new System.Drawing.Point(8, 296);
			this.chBoxRemoveFromRep.Name = "chBoxRemoveFromRep";
			this.chBoxRemoveFromRep.Size = new System.Drawing.Size(176, 23);
			this.chBoxRemoveFromRep.TabIndex = 14;
			this.chBoxRemoveFromRep.Text = "Не отображать в отчёте";
			// 
			// chBoxLayerObj
			// 
			this.chBoxLayerObj.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.chBoxLayerObj.Location = new System.Drawing.Point(8, 320);
			this.chBoxLayerObj.Name = "chBoxLayerObj";
			this.chBoxLayerObj.Size = new System.Drawing.Size(176, 23);
			this.chBoxLayerObj.TabIndex = 15;
			this.chBoxLayerObj.Text = "Взять все объекты из слоя:";
			this.chBoxLayerObj.CheckedChanged += new System.EventHandler(this.chBoxLayerObj_checkedChanged);
			// 
			// cboLayerObj
			// 
			this.cboLayerObj.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cboLayerObj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLayerObj.Location = new System.Drawing.Point(24, 344);
			this.cboLayerObj.Name = "cboLayerObj";
			this.cboLayerObj.Size = new System.Drawing.Size(174, 21);
			this.cboLayerObj.TabIndex = 16;
			// 
			// rButFantomFromObj
			// 
			this.rButFantomFromObj.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.rButFantomFromObj.Location = new System.Drawing.Point(24, 216);
			this.rButFantomFromObj.Name = "rButFantomFromObj";
			this.rButFantomFromObj.Size = new System.Drawing.Size(160, 23);
			this.rButFantomFromObj.TabIndex = 11;
			this.rButFantomFromObj.Text = "Взять из объектов";
			// 
			// rButFantomFromLayer
			// 
			this.rButFantomFromLayer.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.rButFantomFromLayer.Checked = true;
			this.rButFantomFromLayer.Location = new System.Drawing.Point(24, 192);
			this.rButFantomFromLayer.Name = "rButFantomFromLayer";
			this.rButFantomFromLayer.Size = new System.Drawing.Size(24, 23);
			this.rButFantomFromLayer.TabIndex = 9;
			this.rButFantomFromLayer.TabStop = true;
			this.rButFantomFromLayer.Text = " ";
			this.rButFantomFromLayer.CheckedChanged += new System.EventHandler(this.rButFantomFromLayer_checkedChanged);
			// 
			// chBoxOneLayerRule
			// 
			this.chBoxOneLayerRule.Location = new System.Drawing.Point(24, 136);
			this.chBoxOneLayerRule.Name = "chBoxOneLayerRule";
			this.chBoxOneLayerRule.Size = new System.Drawing.Size(16, 23);
			this.chBoxOneLayerRule.TabIndex = 22;
			this.chBoxOneLayerRule.CheckedChanged += new System.EventHandler(this.chBoxOneLayerRule_checkedChanged);
			// 
			// SetObjectDataForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(210, 608);
			this.Controls.Add(this.chBoxOneLayerRule);
			this.Controls.Add(this.rButFantomFromLayer);
			this.Controls.Add(this.rButFantomFromObj);
			this.Controls.Add(this.cboLayerObj);
			this.Controls.Add(this.chBoxLayerObj);
			this.Controls.Add(this.chBoxRemoveFromRep);
			this.Controls.Add(this.chBoxSaveInsertData);
			this.Controls.Add(this.cboLayerFantom);
			this.Controls.Add(this.cboLayerRule);
			this.Controls.Add(this.chBoxSeeParent);
			this.Controls.Add(this.chBoxSaveFantom);
			this.Controls.Add(this.chBoxCreateAnchor);
			this.Controls.Add(this.chBoxInsertAngularly);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.chBoxAnchorList);
			this.Controls.Add(this.cboMatType);
			this.Controls.Add(this.chBoxMatType);
			this.Controls.Add(this.chBoxAddCoord);
			this.Controls.Add(this.edtCode);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte) (204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetObjectDataForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Создание данных для вставки";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

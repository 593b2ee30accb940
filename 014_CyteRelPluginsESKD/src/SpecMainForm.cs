/*
 * Hosts an editor for a specification table. A SpecDataGridControl holds the rows, and this form
 * routes toolbar and menu commands to it, keeps title-block data (dataFormat) and drawing options
 * (dataOpt), and turns the table into bCAD drawing objects. Settings are loaded from an INI file
 * in the constructor and written back on every close. CreateObjects draws the table at a base
 * point. If getSpecFromDraw picked an existing drawing specification for replacement,
 * CreateObjects first deletes it; rectID and _changeSpec carry that choice between
 * getSpecFromDraw, CreateObjects and OnFormClosing. preview draws a temporary copy on a scratch
 * layer, lets the user move it, then removes it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using drarebex.util;
using drarebex.sys;
using drarebex.geom;
using drarebex.geom.g3D;
using drarebex.util.editor;
using FormatINI;
using CyteRel.bCAD4;
using CyteRel.Works.Core;
using CyteRel.Plugins.ESKD.Specification;
using Point = System.Drawing.Point;


namespace CyteRel.Plugins.ESKD
{
	public partial class SpecMainForm : System.Windows.Forms.Form,  drarebex.util.editor.ICreateObjectsToInsert
	{
		/// <summary>
		/// Holds the single base point used by the last CreateObjects call; CreateObjects replaces
		/// it with a one-point list each time it runs.
		/// </summary>
		public PointsLayersList BasePointsSetList
		{
			get { return m_BasePointsSetList; }
			set { m_BasePointsSetList = value; }
		}
		
		/// <summary>
		/// Partition name; it starts from the string resource and is replaced whenever the
		/// partition dialog is confirmed with OK.
		/// </summary>
		public string LayerName
		{
			get { return _layerName; }
		}
		     
		/// <summary>
		/// Object data keys: getSpecFromDraw sorts drawing objects by whether they carry specGuid
		/// data and also formatGuid data, and CreateObjects looks for a base-point vertex under
		/// specGuidVert.
		/// </summary>
		private readonly Guid formatGuid       = StdGuids.EskdFormatGuid;
		private readonly Guid specGuid         = StdGuids.EskdSpecGuid;
		private readonly Guid specGuidVert     = StdGuids.EskdSpecVertexGuid;
		/// <summary>
		/// Name of the scratch layer that preview creates and deletes again.
		/// </summary>
		private string viewLayer  = "83EA4680";//ID_VIEW_LAYER;
		private string INIFILENAME = "Specification.ini";
		private string DELIM                   = "=";
		private string ENDLINE                 = "\r\n";
		/// <summary>
		/// Key order is fixed: writeINI writes and readINI expects these keys in exactly this
		/// sequence, and data[i] indexes match these positions, so inserting or reordering an entry
		/// changes the file format.
		/// </summary>
		private string[] INIITEMS = new string[] {// названия параметров спецификации
				// dataFormat
				"Develop",		  // Разработал
				"Check",		  // Проверил
				"Control",		  // Н. контр
				"Confirme",		  // Утвердил
				"Document",		  // Документ
				"Factory",		  // Организaция
				"Product",		  // Изделие
				
				// dataOpt
				"ThickLineWidth", // Толщина основной линии
				"ThinLineWidth",  // Толщина тонкой линии
				"WithoutMainInsc",// Спецификация не на отдельном формате
				"RowsCount",      // Строк в спецификации на отдельном формате
				"TransferText",   // Перенос слов в строку
				"SqueezeText",	  // Автоподжатие шрифта в ячейке
				"AnalyseGroup",	  // Анализировать объект внутри группы
				"DrawFrame"		  // рисовать рамки столбцов
		};
		private string TITLE      		= SpecificationResource.ID_SPEC_MASTER;        //Спецификация - Мастер
		private string NO_NAME    		= SpecificationResource.ID_NO_NAME;		   //Без названия
		private string INSERT_POINT 	= SpecificationResource.ID_BASE_POINT; 		   //Базовая точка
		private string NO_SPEC_IN_DRAW 	= SpecificationResource.ID_NO_SPEC_IN_DRAWING; //На чертеже нет спецификации
		private string SPEC_SEARCHING 	= SpecificationResource.ID_SPEC_SEARCHING;     //Поиск спецификаций

		
		/// <summary>
		/// Ids of the drawing objects marked for replacement: the specification object first, then
		/// its matched format objects.
		/// </summary>
		private int[] _changeSpec;
		/// <summary>
		/// -1 means no drawing specification is marked; otherwise it is the index chosen in the
		/// find dialog.
		/// </summary>
		private int rectID = -1;
	
		private string _layerName = Properties.Strings.IDS_SPECLAYER;
	
		private drarebex.geom.g3D.PointsLayersList m_BasePointsSetList;

		private CyteRel.bCAD4.bCADEditor ctxt;
		private SpecInscriptionForm inscForm;
		private FormatINI.DataFormatINI dataFormat;
		private SpecAddLayerForm addPartForm;
		private SpecOptionForm optionForm;
		private SpecOption dataOpt;
		/// <summary>
		/// Passed through unchanged to specGrid.setItemsFromDrawing.
		/// </summary>
		private bool fur;
		
		public SpecMainForm(CyteRel.bCAD4.bCADEditor ctxt, bool fur)
		{
			InitializeComponent();
			
			this.ctxt = ctxt;
			this.fur = fur;
			this.Text = TITLE + " - " + NO_NAME;
			
			dataOpt = new SpecOption();
			dataFormat = new DataFormatINI();
			
			// Runs after the defaults are created, so saved settings override them; if the file is
			// missing or its keys do not match, the defaults stay.
			readINI();
		}
		
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Settings are saved on every close path, including Cancel and Exit.
			writeINI();
			// Unmarks the objects left marked by a Retry choice in getSpecFromDraw when the form
			// closes without CreateObjects having cleared rectID.
			if (rectID != -1) bCAD.objectUnMark(_changeSpec);
			
			base.OnFormClosing(e);
			// A modal form returns to its caller here; a modeless form also stops the active bCAD
			// tool.
			if (Modal) return;
			((bCAD)ctxt).StopTool();
		} 

		/// <summary>
		/// Writes one "Key=value" line per INIITEMS entry, in INIITEMS order, values taken from
		/// dataFormat and dataOpt; any exception is swallowed, so a failed save goes unreported.
		/// </summary>
		private void writeINI()
		{
			string fileName = drarebex.sys.baseDir.getINITdir() + INIFILENAME;
			try
			{
				SupportClass.File file = SupportClass.File.Create(fileName);
				file.writeStringCharsAnsi(INIITEMS[0] + DELIM + dataFormat.develop + ENDLINE);
				file.writeStringCharsAnsi(INIITEMS[1] + DELIM + dataFormat.check + ENDLINE);
				file.writeStringCharsAnsi(INIITEMS[2] + DELIM + dataFormat.nControl + ENDLINE);
				file.writeStringCharsAnsi(INIITEMS[3] + DELIM + dataFormat.confirme + ENDLINE);
				file.writeStringCharsAnsi(INIITEMS[4] + DELIM + dataFormat.document + ENDLINE);
				file.writeStringCharsAnsi(INIITEMS[5] + DELIM + dataFormat.factory + ENDLINE);
				file.writeStringCharsAnsi(INIITEMS[6] + DELIM + dataFormat.product + ENDLINE);

				file.writeStringCharsAnsi(INIITEMS[7] + DELIM + dataOpt.thickLineWidth + ENDLINE);
				file.writeStringCharsAnsi(INIITEMS[8] + DELIM + dataOpt.thinLineWidth + ENDLINE);
				file.writeStringCharsAnsi(INIITEMS[9] + DELIM + dataOpt.withoutMainInsc + ENDLINE);
				file.writeStringCharsAnsi(INIITEMS[10] + DELIM + dataOpt.rows + ENDLINE);
				file.writeStringCharsAnsi(INIITEMS[11] + DELIM + dataOpt.transferText + ENDLINE);
				file.writeStringCharsAnsi(INIITEMS[12] + DELIM + dataOpt.squeezeText + ENDLINE);
				file.writeStringCharsAnsi(INIITEMS[13] + DELIM + dataOpt.analyseGroup + ENDLINE);
				file.writeStringCharsAnsi(INIITEMS[14] + DELIM + dataOpt.drawFrame + ENDLINE);
				
				file.Flush();
				file.Close();
				file = null;			}
			catch(Exception ex)
			{
				
			}
		}
		/// <summary>
		/// Reads the whole file, splits it into lines, then splits each line at "=" and requires
		/// the key to equal INIITEMS[i] ordinally in the same position; any mismatch sets err and
		/// nothing is applied.
		/// </summary>
		private void readINI()
		{
			string fileName = drarebex.sys.baseDir.getExistsINITFile(INIFILENAME);
			string[] sbuf = new string[INIITEMS.Length];
			string[] data = new string[INIITEMS.Length];
			string[] param = new string[INIITEMS.Length];
			bool err = false;
			
			if (File.Exists(fileName))
			{
				try
				{
					SupportClass.Tokenizer toks;
					SupportClass.File file = SupportClass.File.OpenRead(fileName);
					string s1 = file.ReadStringCharsAnsi((int)(file.Length));
					file.Close();
					file = null;
					
					toks = new SupportClass.Tokenizer(s1, ENDLINE);
					for (int i = 0; i < INIITEMS.Length; i++){
						sbuf[i] = toks.NextToken();
					}
					for (int i = 0; i < INIITEMS.Length; i++)
					{
						toks = new SupportClass.Tokenizer(sbuf[i], DELIM);
						param[i] = toks.NextToken();
						if (String.CompareOrdinal(param[i], INIITEMS[i]) != 0)
						{
							err = true;
							break;
						}
						
						try
						{
							// A key with nothing after "=" ends up as an empty value rather than
							// an error.
							data[i] = toks.NextToken();
						}
						catch (ArgumentOutOfRangeException e)
						{
							data[i] = "";
						}
					}
					// Values are assigned in order, so if a later parse throws (for example
					// RowsCount=abc), fields assigned before it keep the loaded values and the
					// rest keep their defaults.
					if (err == false){
						dataFormat.develop 	= data[0];
						dataFormat.check 	= data[1];
						dataFormat.nControl = data[2];
						dataFormat.confirme = data[3];
						dataFormat.document = data[4];
						dataFormat.factory  = data[5];
						dataFormat.product  = data[6];
						dataOpt.thickLineWidth = drarebex.DigitalParser.ParseDouble(data[7]);
						dataOpt.thinLineWidth = drarebex.DigitalParser.ParseDouble(data[8]);
						dataOpt.withoutMainInsc = Boolean.Parse(data[9]);
						dataOpt.rows = int.Parse(data[10]);
						dataOpt.transferText = Boolean.Parse(data[11]);
						dataOpt.squeezeText = Boolean.Parse(data[12]);
						dataOpt.analyseGroup = Boolean.Parse(data[13]);
						dataOpt.drawFrame = Boolean.Parse(data[14]);
						
						// SqueezeText from the file is overridden: it is always the opposite of
						// TransferText, e.g. TransferText=True gives squeezeText false.
						dataOpt.squeezeText = !dataOpt.transferText;
					}
				}
				catch(Exception ex)
				{
					
				}
			}
		}
		
		//Показывает форму для ввода основной надписи
		//======================================================================
		private void showInscForm()
		{
			int x, y;
			Point pt;
			
			// The dialog is created once and reused; its fields are seeded from dataFormat only on
			// creation.
			if (inscForm == null)
			{
				inscForm = new SpecInscriptionForm();
				inscForm.Owner = (Form)this;
				inscForm.setInscriptionField(dataFormat);
			}
			
			pt = this.DesktopLocation;
			// Centers the dialog over this form, e.g. form X=100, Width=800, dialog Width=400
			// gives x = 100 + (800-400)/2 = 300.
			x = pt.X + ((this.Width - inscForm.Width) / 2);
			y = pt.Y + ((this.Height - inscForm.Height) / 2);
			inscForm.SetDesktopLocation(x, y);
			
			// OK takes the edited values; Cancel pushes the current dataFormat back into the
			// dialog so its next opening shows committed values, not the discarded edits.
			if (inscForm.ShowDialog() == DialogResult.OK)
				dataFormat = inscForm.getInscriptionField();
			else
				inscForm.setInscriptionField(dataFormat);
		}
		
		//Показывает диалог ввода информации о разделе(детали)
		//======================================================================
		private void showPartForm()
		{
			int x, y;
			Point pt;
			
			// Unlike the other two dialogs, this one is not reset on Cancel, so its fields keep
			// whatever was last typed.
			if (addPartForm == null)
			{
				addPartForm = new SpecAddLayerForm();
				addPartForm.Owner = (Form)this;
			}
			
			pt = this.DesktopLocation;
			x = pt.X + ((this.Width - addPartForm.Width) / 2);
			y = pt.Y + ((this.Height - addPartForm.Height) / 2);
			addPartForm.SetDesktopLocation(x, y);
			
			if (addPartForm.ShowDialog() == DialogResult.OK)
			{
				// On OK the grid gets the new partition number and _layerName takes the entered
				// name.
				specGrid.connectPartition(addPartForm.PartitionNumber);
				_layerName = addPartForm.PartitionNameString;
			}
		}

		//Показывает диалог ввода дополнительных опцый спецификации
		//======================================================================
	 	private void showOptionForm()
		{
			int x, y;
			Point pt;
			
			if (optionForm == null)
			{
				optionForm = new SpecOptionForm();
				optionForm.Owner = (Form)this;
				optionForm.setSpecOption(dataOpt);
			}
			
			pt = this.DesktopLocation;
			x = pt.X + ((this.Width - optionForm.Width) / 2);
			y = pt.Y + ((this.Height - optionForm.Height) / 2);
			optionForm.SetDesktopLocation(x, y);

			// Same commit-or-reset rule as the inscription dialog, applied to dataOpt.
			if (optionForm.ShowDialog() == DialogResult.OK)
				dataOpt = optionForm.getSpecOption();
			else
				optionForm.setSpecOption(dataOpt);
		}
		
		// Удаление объекта спецификации
		//======================================================================
		private void deleteObjects(List<int> id)
		{
			int i;
			// Null or empty lists are ignored.
			if ((id == null) || (id.Count == 0)) return;

			// Redraw is off during the batch so the drawing is refreshed once, after all
			// deletions.
			bCAD.enableRedraw(false);
			for (i = 0; i < id.Count; i++)
			{
				bCAD.deleteObject((int)id[i]);
			}
			bCAD.enableRedraw(true);
		}
		
		//Предварительный просмотр расположения спецификации
		//======================================================================
		private void preview()
		{
			// Current layer states are captured first so they can be restored after the preview.
			Layer[] layers = SpecUtil.getLayers();
			double tx, ty, tz;
			Tform screenTform;
			List<int> id;
			
			bCAD.createLayer(viewLayer);
			// The scratch layer becomes current and visible and every existing layer is hidden, so
			// only the preview objects show while the user moves them.
			bCAD.setLayer(viewLayer, true, true);
			for (int i = 0; i < layers.Length; i++)
				bCAD.setLayer(layers[i].name, false, false);
			
			this.Hide();
			screenTform = bCAD.getScreenTform();
			// Elements 12-14 of the inverse screen transform are taken as the start point of the
			// preview, i.e. the translation part of the 4x4 matrix.
			double[] basePoint = new double[] {screenTform.inv[12], screenTform.inv[13], screenTform.inv[14]};
			DrawSpecification drawSpec = new DrawSpecification(ctxt);
			drawSpec.setPreview(true);
			// Draws with preview on and keeps the ids so they can be deleted afterwards.
			id = drawSpec.createSpecification(basePoint, specGrid.getPartition(), specGrid.DataList, dataFormat, dataOpt);
			
			MoveEditor moveEditor = new MoveEditor(ctxt);
			// The user moves the preview here; the form stays hidden until this returns.
			moveEditor.runEditor(ctxt);
			
			// Layers are restored before the preview objects and scratch layer are removed, then
			// the form reappears.
			for (int i = 0; i < layers.Length; i++)
				bCAD.setLayer(layers[i].name, layers[i].current, layers[i].visible);
			
			deleteObjects(id);
			bCAD.deleteLayer(viewLayer);
			this.Show();
		}

		//Рисование спецификации на чертеже методом ICreateObjectsToInsert
		//======================================================================
		public int[] CreateObjects()
		{
			DrawSpecification drawSpec;
			List<int> ret;
			int i;
			
			// Resets the bCAD transform; with no marked specification the table is drawn at
			// basePoint (0,0,0).
			bCAD.setTformIdentity();
			Tform screenTform = new Tform();
						
			double[] basePoint = new double[3];
			drawSpec = new DrawSpecification(ctxt);
			drawSpec.setPreview(false);
			// Replacement path: the marked specification is unmarked, its position reused, and its
			// objects deleted before the new table is drawn.
			if (rectID != -1)
			{
				bCAD.objectUnMark(_changeSpec);
				rectID = -1;
				// The base point comes from the vertex data stored under specGuidVert on the first
				// object if present, otherwise from the bounds of all the marked objects.
				if (bCAD.chkObjectVertices(_changeSpec[0], specGuidVert) == 1)
				{
					basePoint = bCAD.getObjectVertices(_changeSpec[0], specGuidVert);
				}
				else
				{
					bCAD.getObjectsBound(_changeSpec, basePoint, new double[3]);
				}
					
				for (i = 0; i < _changeSpec.Length; i++)
					bCAD.deleteObject(_changeSpec[i]);
			}
			// Draws with the grid partitions and rows, title-block data and options, returning the
			// created object ids.
			ret = drawSpec.createSpecification(basePoint, specGrid.getPartition(), specGrid.DataList, dataFormat, dataOpt);
			
			m_BasePointsSetList = new PointsLayersList(new double[][] {basePoint});
			
			return ret.ToArray();
		}
		
		//нарисовать спецификацию на чертеже
		//======================================================================
		private void setSpecification()
		{
			// Only closes the form with OK; drawing itself is left to CreateObjects.
			butOK_Click(null, EventArgs.Empty);
		}
		//считать спецификацию с чертежа
		//======================================================================
		private void getSpecFromDraw()
		{
			int[] obj;
			int i, j;
			List<int> specObj = new List<int>(50);
			List<int> formatObj = new List<int>(50);
			long[] forms, specs;
			long[] formPageNo, specPageNo;
			int[][] findObj;
			SupportClass.MemoryStream mem = new SupportClass.MemoryStream();
			bool ret;
			
			// Collects every drawing object; an empty drawing shows the "no specification"
			// warning.
			obj = bCAD.getAllObjects(true);
			if ((obj == null) || (obj.Length == 0))
			{
				MessageBox.Show(this, NO_SPEC_IN_DRAW, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			// Walks backwards; objects with specGuid data and also formatGuid data go to
			// formatObj, others with specGuid data go to specObj, so both lists end up in reverse
			// object order.
			for (i = obj.Length - 1; 0 <= i; i--)
			{
				if (bCAD.chkObjectData(obj[i], specGuid) == 1)
				{
					if (bCAD.chkObjectData(obj[i], formatGuid) == 1)
						formatObj.Add(obj[i]);
					else
						specObj.Add(obj[i]);
				}
			}
			obj = null;

			// Without at least one specObj entry there is nothing to pick, even if formatObj has
			// entries.
			if (specObj.Count == 0)
			{
				MessageBox.Show(this, NO_SPEC_IN_DRAW, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			forms = new long[specObj.Count];
			formPageNo = new long[specObj.Count];
			specs = new long[formatObj.Count];
			specPageNo = new long[formatObj.Count];
			// The specGuid data of every object starts with two longs, a key and a page number;
			// forms/formPageNo hold them for specObj and specs/specPageNo for formatObj. mem is
			// emptied after each read.
			for (i = 0; i < forms.Length; i++)
			{
				mem.WriteBytes(bCAD.getObjectData(specObj[i], specGuid));
				mem.Position = 0;
				forms[i] = mem.ReadLong();
				formPageNo[i] = mem.ReadLong();
				mem.SetLength(0);
			}
			for (j = 0; j < specs.Length; j++)
			{
				mem.WriteBytes(bCAD.getObjectData(formatObj[j], specGuid));
				mem.Position = 0;
				specs[j] = mem.ReadLong();
				specPageNo[j] = mem.ReadLong();
				mem.SetLength(0);
			}
			findObj = new int[specObj.Count][];
			
			// Builds one id group per specObj entry: its own id first, then every formatObj id
			// whose key and page both match. E.g. specObj 57 with (9,1) and formatObj 60 and 61
			// with (9,1) gives {57, 60, 61}.
			for (i = 0; i < forms.Length; i++)
			{
				mem.SetLength(0);
				mem.WriteInt(specObj[i]);
				for (j = 0; j < specs.Length; j++)
				{
					if ((forms[i] == specs[j]) && (formPageNo[i] == specPageNo[j]))
						mem.WriteInt(formatObj[j]);
				}
				mem.Position = 0;
				// Each id was written as a 4-byte int, so Length/4 is the id count, e.g. 12 bytes
				// gives 3 ids.
				findObj[i] = mem.ReadInts((int)(mem.Length / 4));
			}
			
			FindSpecForm find = new FindSpecForm(ctxt, findObj);
			find.Owner = (Form)this;
			
			// The form is hidden while the find dialog runs, so the user can look at the drawing.
			this.Hide();
			DialogResult dialogRes = find.ShowDialog();
			int index = find.getSelectedObjectIndex();
			this.Show();

			if (dialogRes != DialogResult.Cancel)
			{
				// Rereads the chosen specification object, skips the two leading longs (16 bytes)
				// and passes the rest to the grid.
				mem = new SupportClass.MemoryStream(bCAD.getObjectData(findObj[index][0], specGuid));
				mem.ReadLong();
				mem.ReadLong();
				ret = specGrid.readSpecification(mem.ReadBytes((int)(mem.Length - 16)));
				// Title-block data is read only when a matching format object exists, using the
				// first one; its line widths are copied into dataOpt and any already created
				// dialogs are refreshed.
				if (1 < findObj[index].Length)
				{
					dataFormat = ReadFormatParam.readDataFromDrawing(findObj[index][1], true);
					dataOpt.thickLineWidth = dataFormat.mainLW;
					dataOpt.thinLineWidth = dataFormat.thinLW;
					if (inscForm != null) inscForm.setInscriptionField(dataFormat);
					if (optionForm != null) optionForm.setSpecOption(dataOpt);
				}
				
				// Retry marks the group for replacement only if the grid accepted the data;
				// CreateObjects then deletes and redraws it in place.
				if (dialogRes == DialogResult.Retry)
				{					
					if (ret)
					{
						_changeSpec = findObj[index];
						rectID = index;
						bCAD.objectMark(_changeSpec);
					}
				}
			}
		}
		
		//Обработка кнопок панели инструментов
		//======================================================================
  		private void toolBar_buttonClick(object source, ToolBarButtonClickEventArgs e)
		{
			// Tags are set in the designer as numeric strings; the number picks the case below,
			// not the button's position on the toolbar.
			int index = int.Parse(e.Button.Tag.ToString());
			// Tags below 17 move focus to the grid before acting; symbol tags 17-22 and the
			// read-from-drawing tag 23 leave focus unchanged.
			if (index < 17)
				specGrid.gridData.Focus();

			switch(index)
			{
				// Cases 0-2 change the title only when the grid reports success; Save shows the
				// saved file name.
				case 0: //Новый
					if (specGrid.reInit())
						this.Text = TITLE + " - " + NO_NAME;
					break;
				case 1: //Открыть
					if (specGrid.readSpecification())
						this.Text = TITLE + " - " + Path.GetFileName(specGrid.fileName);
					break;
				case 2: //Сохранить
					if (specGrid.writeSpecification())
						this.Text = TITLE + " - " + Path.GetFileName(specGrid.fileName);
					break;
				case 3: //Просмотр
					preview();
					break;
				case 4: //Вырезать
					specGrid.cutItem();
					break;
				case 5: //Копировать
					specGrid.copyItem();
					break;
				case 6: //Вставить
					specGrid.pasteItem();
					break;
				case 7: //Удалить пустые строки в разделах
					specGrid.removeEmptyRows();
					break;
				case 8: //Запуск сортировки
					specGrid.sortAllItems();
					break;
				case 9: //Автоматически обновить позиции
					specGrid.setPositionAuto();
					break;
				case 10: //Форма для ввода данных основной надписи
					showInscForm();
					break;
				case 11: //Заполнить выделенные ячейки данными из чертежа
					specGrid.setItemsFromDrawing(ctxt, dataOpt.analyseGroup, fur);
					break;
				case 12: //форматировать разделы
					specGrid.formatPartitions();
					break;
				case 13: //Удалить выделенные ячейки
					specGrid.delete();
					break;
				case 14: //Добавить строку
					specGrid.insertRow();
					break;
				case 15:
					showPartForm();
					break;
				case 16:
					setSpecification();
					break;
				case 17: //Символ диаметра
					// Cases 17-22 insert escape sequences into the cell text; in the C# literals
					// "\\0" is backslash plus 0 and "\\\\" is two backslashes.
					specGrid.addString("\\0");
					break;
				case 18: //символ шероховатости
					specGrid.addString("\\3");
					break;
				case 19: //Плюс-минус
					specGrid.addString("\\2");
					break;
				case 20: //Символ градуса
					specGrid.addString("°");
					break;
				case 21: //Символ обратный слэш
					specGrid.addString("\\\\");
					break;
				case 22: //Символ новой строки
					specGrid.addString("\\n");
					break;
				case 23: //Получить спецификацию с чертежа
					getSpecFromDraw();
					break;
			}
		}
		
		//Делегат срабатываниия при вызове события SpecBufferEvent.
		//Устанавливается доступность кнопок копировать, вырезать и вставить
		//======================================================================
		private void specGrid_specBufferEvent(object source, SpecBufferEvent e)
		{
			// Buttons are touched only when availability changes; Cut always follows Copy.
			if (e.copyAvailable != butCopy.Enabled)
			{
				butCopy.Enabled = e.copyAvailable;
				butCut.Enabled = e.copyAvailable;
			}
			if (e.pasteAvailable != butPaste.Enabled)
				butPaste.Enabled = e.pasteAvailable;
		}
		
		//Делегат срабатываниия при вызове события CellEditEvent.
		//Устанавливается доступность кнопках для работы с таблицей(специальные
		//символы).
		//======================================================================
		private void specGrid_cellEditEvent(object source, CellEditEvent e)
		{
			// The six symbol buttons switch together, and butDiam's state decides whether an
			// update is needed.
			if (e.setAvailable != butDiam.Enabled)
			{
				butDiam.Enabled = e.setAvailable;
				butRough.Enabled = e.setAvailable;
				butPlusMin.Enabled = e.setAvailable;
				butDegree.Enabled = e.setAvailable;
				butBackslash.Enabled = e.setAvailable;
				butNewline.Enabled = e.setAvailable;
			}
		}
		
		//Обработка открытия меню 'Файл'
		//======================================================================
		private void mnuFile_popup(object source, EventArgs e)
		{
			specGrid.gridData.Focus();
		}
		
		//Обработка открытия меню 'Правка'
		//======================================================================
		private void mnuEdit_popup(object source, EventArgs e)
		{
			specGrid.gridData.Focus();

			// Edit menu items mirror the toolbar buttons, so their availability follows the last
			// SpecBufferEvent.
			mnuE_Cut.Enabled = butCut.Enabled;
			mnuE_Copy.Enabled = butCopy.Enabled;
			mnuE_Insert.Enabled = butPaste.Enabled;
		}
		
		//Обработка открытия меню 'Вставка'
		//======================================================================
		private void mnuInsert_popup(object source, EventArgs e)
		{
			specGrid.gridData.Focus();
		}
		
		//Обработка пунктов меню 'Файл'
		//======================================================================
		//Новый
		private void mnuF_New_click(object source, EventArgs e)
		{
			if (specGrid.reInit())
				this.Text = TITLE + " - " + NO_NAME;
		}
		//Открыть
		private void mnuF_Open_click(object source, EventArgs e)
		{
			// Menu handlers call the same grid methods as the matching toolbar cases; only Save As
			// has no toolbar counterpart.
			if (specGrid.readSpecification())
				this.Text = TITLE + " - " + Path.GetFileName(specGrid.fileName);
		}
		//Сохранить
		private void mnuF_Save_click(object source, EventArgs e)
		{
			if (specGrid.writeSpecification())
				this.Text = TITLE + " - " + Path.GetFileName(specGrid.fileName);
		}
		//Сохранить как
		private void mnuF_SaveAs_click(object source, EventArgs e)
		{
			if (specGrid.writeSpecificationAs())
				this.Text = TITLE + " - " + Path.GetFileName(specGrid.fileName);
		}
		//Просмотр
		private void mnuF_Preview_click(object source, EventArgs e)
		{
			preview();
		}
		//Выйти
		private void mnuF_Exit_click(object source, EventArgs e)
		{
			// Closing here leaves DialogResult unset; OnFormClosing still saves the settings.
			this.Close();
		}
		
		//Обработка пунктов меню 'Правка'
		//======================================================================
		//Вырезать
		private void mnuE_Cut_click(object source, EventArgs e)
		{
			specGrid.cutItem();
		}
		//Копировать
		private void mnuE_Copy_click(object source, EventArgs e)
		{
			specGrid.copyItem();
		}
		//Вставить
		private void mnuE_Insert_click(object source, EventArgs e)
		{
			specGrid.pasteItem();
		}
		//Удалить
		private void mnuE_Delete_click(object source, EventArgs e)
		{
			specGrid.delete();
		}
		//Удалить пустые строки в разделах
		private void mnuE_DelEmptyRows_click(object source, EventArgs e)
		{
			specGrid.removeEmptyRows();
		}
		//Запуск сортировки
		private void mnuE_Sort_click(object source, EventArgs e)
		{
			specGrid.sortAllItems();
		}
		//Автоматически обновить позиции
		private void mnuE_AddNum_click(object source, EventArgs e)
		{
			specGrid.setPositionAuto();
		}
		//форматировать разделы
		private void mnuE_Format_click(object source, EventArgs e)
		{
			specGrid.formatPartitions();
		}
		//Форма для ввода данных основной надписи
		private void mnuE_MainInsc_click(object source, EventArgs e)
		{
			showInscForm();
		}
		// Форма для дополнительных опций спецификации
		private void mnuE_Option_click(object source, EventArgs e)
		{
			showOptionForm();
		}

		//Обработка пунктов меню 'Вставка'
		//======================================================================
		//Вставить спецификацию в чертеж
		private void mnuI_ToDraw_click(object source, EventArgs e)
		{
			setSpecification();
		}
		//Получить спецификацию из чертежа
		private void mnuI_FromDraw_click(object source, EventArgs e)
		{
			getSpecFromDraw();
		}
		//Добавить раздел
		private void mnuI_Partition_click(object source, EventArgs e)
		{
			showPartForm();
		}
		//Вставить строку
		private void mnuI_Row_click(object source, EventArgs e)
		{
			specGrid.insertRow();
		}
		//Заполнить выделенные ячейки данными из чертежа
		private void mnuI_ObjFromDraw_click(object source, EventArgs e)
		{
			specGrid.setItemsFromDrawing(ctxt, dataOpt.analyseGroup, fur);
		}
		
		//Обработка пункта меню 'Помощь'
		//======================================================================
		private void mnuHelp_click(object source, EventArgs e)
		{
			// The help file path is relative, so it is resolved against the current directory.
			Help.ShowHelp(this, "Support/Specification.chm");
		}
		
		private void butOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult OK before Close lets a modal caller tell this apart from
			// Cancel.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}

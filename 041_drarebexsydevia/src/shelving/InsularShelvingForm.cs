/*
 * Lets the user build an island shelving as an ordered list of sections, straight sections with a
 * right and a left side plus hexagon sections at either end, and then inserts it into the active
 * editor or updates an existing one. Edits go through two working sections, m_curSecLine and
 * m_curSecHex. The common-parameter controls and the filling control are read into one of them,
 * and butSet_click clones it into the list box under a name or overwrites the entry of that name.
 * Selecting a list entry copies it back and refreshes the controls, while m_listViewGen and
 * _existSecSet keep the other handlers from re-reading the controls during that code-driven work.
 * On insert the list becomes a Next/Prev chain of fresh section objects, and on close the angle
 * step, the direction and the straight working section are saved to settings.
 */
using ADODB;
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using CyteRel.bCAD4;
using bCAD_Controls;

namespace drarebex.sydevia.shelving 
{
	//Стеллаж островной
	public class InsularShelvingForm : System.Windows.Forms.Form 
	{
		//Константы
		private const string REG_ANGLE = "InsertAngleDelta";
		private const string REG_DIR = "InsertDirection";

		//Сообщения об ошибках
		private const string ERR_NEED_NAME = "Необходимо ввести наименование секции";
		private const string ERR_EXIST_NAME = "Секция с таким наименованием уже существует";
		/// <summary>
		/// Shown by butSet_click when a hexagon is added at a start that already has one; answering
		/// No cancels the whole add.
		/// </summary>
		private const string ERR_EXIST_BEG = "Гексагон в начале стелажа уже есть, заменить?";
		private const string ERR_EXIST_END = "Гексагон в конце стелажа уже есть, заменить?";
		/// <summary>
		/// Shown when the name typed in edtName belongs to a listed section of the other type,
		/// because butSet_click only overwrites sections of the same m_type.
		/// </summary>
		private const string ERR_DIF_TYPE = "Нельзя заменять один тип секции на другой";

		//Сообщения
		private const string CONFIRM_DELETE = "Вы действительно хотите удалить секцию: ";

		//Признак работы с ListView
		private bool _existSecSet = false;
		
		//Текущие гексагоновая и линейная секции для хранения информации о их содержимом
		private SectionInsularHexagon m_curSecHex;
		/// <summary>
		/// The straight working section keeps the right side in its "m_" fields and the left side
		/// in its "m_l_" fields, so one object holds both tabs; m_setLeftSec picks which half the
		/// filling control shows.
		/// </summary>
		private SectionInsularLine m_curSecLine;
	
		//Массив чисел для генерации имен
		private int[] m_nextIdx;

		//Тип выбранной секции
		private int m_secType;

		//Признак добавления гексагона в начало
		private bool m_begHex = false;

		//Признак изменения гексагона
		private bool m_listViewGen = false;
		
		//Ссылка на активный редактор
		private bCADEditor _ctxt;
		
		//Признак существования позиционирующей точки
		private Tform m_tf = null;

		//Признак состояния левой и правой сторон
		private bool m_setLeftSec = false;
		
		//Идентификатор существующего стеллажа
		private int m_existId = -1;

		private System.Windows.Forms.ToolTip toolTip;

		//Признак добавления гексагона в конец
		private bool m_endHex;

		/// <summary>
		/// Set only by the new-shelving path of butInsert_click, so it stays null after an existing
		/// shelving is updated or the form is left with Exit.
		/// </summary>
		public InsertEditor _editor;

		private System.ComponentModel.IContainer components;

		#region VCS Controls
		
		internal System.Windows.Forms.ListBox listBoxItems;
		internal System.Windows.Forms.Button butDelete;
		internal System.Windows.Forms.Button butRename;
		internal System.Windows.Forms.Button butMoveDw;
		internal System.Windows.Forms.Button butMoveUp;
		internal System.Windows.Forms.Button butSet;
		internal System.Windows.Forms.TabControl tabStripSide;
		internal System.Windows.Forms.CheckBox chBoxAddPlug;
		internal System.Windows.Forms.GroupBox groupBox5;
		internal System.Windows.Forms.ComboBox cboColor;
		internal System.Windows.Forms.Label label8;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.ComboBox cboW;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.Label label3;
		internal System.Windows.Forms.ComboBox cboH;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.ComboBox cboType;
		internal System.Windows.Forms.Label lblName;
		internal System.Windows.Forms.TextBox edtName;
		internal System.Windows.Forms.Button butNextName;
		internal bCAD_Controls.BreakLine breakLine2;
		internal System.Windows.Forms.Button butInsert;
		internal System.Windows.Forms.Button butExit;
		internal System.Windows.Forms.RadioButton rbtLeftDir;
		internal System.Windows.Forms.RadioButton rbtRightDir;
		internal System.Windows.Forms.Label lblAngStep;
		internal System.Windows.Forms.ComboBox cboAngStep;
		internal System.Windows.Forms.TabPage tabItemRight;
		internal System.Windows.Forms.TabPage tabItemLeft;
		internal System.Windows.Forms.CheckBox chBoxCover;
		/// <summary>
		/// Reads and writes a section's filling fields by a field-name prefix, which is how one
		/// control edits either the hexagon, the right side or the left side.
		/// </summary>
		internal SectionFillingCtrl secFillingCtrl;

		#endregion

		/// <summary>
		/// initForm must run first because init fills and reads the controls that the designer code
		/// creates.
		/// </summary>
		public InsularShelvingForm(bCADEditor ctxt) 
		{
			initForm();
			_ctxt = ctxt;
			init();
		}

		//Перекрываем для корректной очистки ресурсов
		protected override void Dispose(bool disposing)
		{
			base.Dispose( disposing );

			if( disposing && components != null )
			{
				components.Dispose();
			}
		}

		//Инициализация
		private void init()
		{
			// Detached while init pushes a section into the controls, so that setting
			// cboType.SelectedIndex there does not run setTabStripState and name generation; it is
			// attached again at the end of init.
			cboType.SelectedIndexChanged -= new EventHandler(cboType_selectedIndexChanged);
			m_tf = null;
			m_existId = -1;
			m_listViewGen = false;
			m_begHex = false;
			m_endHex = false;
			_existSecSet = false;

			// The order of the width items matters, because sections store the width as a cboW
			// index (m_w) and not as a value.
			for (int k = 0; k < ShelvingConst.H.Length ; k++) cboH.Items.Add(ShelvingConst.H[k]);
			for (int k = 0; k < ShelvingConst.W.Length ; k++) cboW.Items.Add(ShelvingConst.W[k]);
		  
			// One name counter per cboType entry, each starting at 1 and indexed by
			// cboType.SelectedIndex; it must exist before setInsularLineSection sets the type
			// combo.
			m_nextIdx = new int[cboType.Items.Count];
			for (int k = 0; k < m_nextIdx.Length; k++) m_nextIdx[k] = 1;
									  	
			// The designer selects tab 0, so this starts on the right side.
			m_setLeftSec = (tabStripSide.SelectedIndex == 1);
			// Section type codes are 3 for straight and 4 for hexagon; the cboType index is always
			// the type minus 3.
			m_secType = 3;
						  	
			addColorItems();
			m_curSecLine = (SectionInsularLine)SectionInsularLine.fromRegistry();
			m_curSecHex = new SectionInsularHexagon();
									  	
			// If the saved section cannot be applied to the controls, for example because a stored
			// index is out of range for its combo, a default straight section is used instead.
			try 
			{
				setInsularLineSection(m_curSecLine, m_setLeftSec, true);   
			} 
			catch (Exception) 
			{
				m_curSecLine = new SectionInsularLine();
				setInsularLineSection(m_curSecLine, m_setLeftSec, true);   
			}
								  		
			setShelvingButtonState();
			fromRegistry();
									
			// Uses the cboType index that setCommonSectionParam just set from the loaded section.
			edtName.Text = getSectionNextName();
			cboType.SelectedIndexChanged += new EventHandler(cboType_selectedIndexChanged);
		}

		/// <summary>
		/// Loads an existing shelving for editing; keeping its m_tf and m_id switches
		/// butInsert_click to its update path. Selecting index 0 fires
		/// listBoxItems_selectedIndexChanged, which loads the first section into the controls. A
		/// null section array leaves the form unchanged.
		/// </summary>
		public virtual void setShelving(InsularShelving shelving)
		{
			ShelvingSection[] shlv = shelving.getSections();
			if (shlv != null) 
			{
				m_tf = shelving.m_tf;
				m_existId = shelving.m_id;

				listBoxItems.Items.Clear();
				listBoxItems.Items.AddRange(shlv);	
				listBoxItems.SelectedIndex = 0;   
			}
		}

		//Управление через реестр
		private void toRegistry()
		{
			// Persists the angle-step index and the direction choice; Save writes them so that
			// fromRegistry restores them when the form opens again.
			SydeVia.Properties.Briririx.Default.InsularShelvingAngleIndex = cboAngStep.SelectedIndex;
			SydeVia.Properties.Briririx.Default.InsularShelvingLeftDir = rbtLeftDir.Checked;
			
			SydeVia.Properties.Briririx.Default.Save();
		}
		private void fromRegistry()
		{
			cboAngStep.SelectedIndex = SydeVia.Properties.Briririx.Default.InsularShelvingAngleIndex;
			rbtLeftDir.Checked = SydeVia.Properties.Briririx.Default.InsularShelvingLeftDir;
		}

		//Инициализация выпадающего списка цветов
		private void addColorItems()
		{
			// The insertion order defines the color indices stored in a section's m_color, so new
			// colors must be added at the end to keep saved indices meaningful.
			cboColor.Items.Add(ColorItem.RAL_3002);
			cboColor.Items.Add(ColorItem.RAL_5005);
			cboColor.Items.Add(ColorItem.RAL_9022);
			cboColor.Items.Add(ColorItem.RAL_1018);
			cboColor.Items.Add(ColorItem.RAL_6029);
		}

		//Установить общие параметры секции
		private void setCommonSectionParam(ShelvingSection sec) 
		{
			// Height is stored as a value and mapped back to a combo index, while width and color
			// are stored as indices. Setting cboType fires cboType_selectedIndexChanged whenever
			// that handler is attached.
			cboH.SelectedIndex = ShelvingConst.findHeightCboIndex(sec.m_h, cboH);
			cboW.SelectedIndex = sec.m_w;
			cboColor.SelectedIndex = sec.m_color;
			chBoxAddPlug.Checked = sec.m_topPlug;
			cboType.SelectedIndex = sec.m_type - 3;

			// The filling control is told the type, width and height so it can show only the
			// fields that fit these dimensions.
			secFillingCtrl.setSectionType(sec.m_type);
			secFillingCtrl.setWidthIndex(sec.m_w);
			secFillingCtrl.setHeightIndex(sec.m_h);
		}

		//Установить параметры содержимого гексагоновой секции
		private void setInsularHexagonSection(SectionInsularHexagon sec, bool setCommParam)
		{
			if (setCommParam) 
			{
				setCommonSectionParam(sec);
			} 
			
			// The hexagon has a single set of filling fields, with the "m_" prefix.
			secFillingCtrl.setShelvingSection(sec, "m_");
		}

		//Установить параметры содержимого линейной секции
		private void setInsularLineSection(SectionInsularLine sec, bool left, bool setCommParam)
		{
			if (setCommParam) 
			{
				setCommonSectionParam(sec);
				chBoxCover.Checked = sec.m_addCover;
			} 
  		
			// Left selects the "m_l_" fields of the straight section, right selects its "m_"
			// fields.
			secFillingCtrl.setShelvingSection(sec, left ? "m_l_" : "m_");
		}

		/////////////////////////////////////////////////////////////////////////////////////////
		
		//Получить габариты секции
		private void getGabaritSectionParam(ShelvingSection sec)
		{
			// Mirrors setCommonSectionParam: the height combo yields the item's value, but the
			// width is kept as the combo index.
			sec.m_h = ((HeightObject)cboH.SelectedItem).H_VALUE;
			sec.m_w = cboW.SelectedIndex;	
		}

		//Получить общие параметры секции
    private void getCommonSectionParam(SectionInsularHexagon sec)
		{
			// The type is derived from the combo position, so index 0 gives 3 and index 1 gives 4.
			sec.m_type = 3 + cboType.SelectedIndex;
			getGabaritSectionParam(sec);
			sec.m_color = cboColor.SelectedIndex;
			sec.m_topPlug = chBoxAddPlug.Checked;
		}
		//Получить общие параметры секции
   	private void getCommonSectionParam(SectionInsularLine sec)
		{
			// The straight overload also stores the top-cover flag, which only straight sections
			// carry.
			sec.m_type = 3 + cboType.SelectedIndex;
			getGabaritSectionParam(sec);
			sec.m_color = cboColor.SelectedIndex;
			sec.m_topPlug = chBoxAddPlug.Checked;
			sec.m_addCover = chBoxCover.Checked;	
		}

    //Получить параметры содержимого гексагоновой секции
    private void getInsularHexagonSection(SectionInsularHexagon sec, bool getCommParam)
		{
			// getCommParam is false when only the filling must be saved, for example when
			// switching tabs while the common controls still show the same section.
			if (getCommParam) getCommonSectionParam(sec);
			secFillingCtrl.getShelvingSection(sec, "m_");		
		}

    //Получить параметры содержимого линейной секции
    private void getInsularLineSection(SectionInsularLine sec, bool left, bool getCommParam)
		{
			if (getCommParam) 
			{
				getCommonSectionParam(sec);    
				sec.m_addCover = chBoxCover.Checked;    	
			}		
      
			// Only the side named by left is read; the other side's fields keep what they held.
			secFillingCtrl.getShelvingSection(sec, left ? "m_l_" : "m_");
		}
		
		//////////////////////////////////////////////////////////////////////////////////////////////

		//Установить состояние кнопок
		private void setShelvingButtonState() 
		{
			// Moving is offered only for straight sections and never past either end of the list.
			// For example, with 3 entries and index 2 selected, Down is disabled and Up is
			// enabled.
			int itemsCount = listBoxItems.Items.Count;
			int idx = listBoxItems.SelectedIndex;
			object item = listBoxItems.SelectedItem;
			
			butInsert.Enabled = (itemsCount > 0); 
			butDelete.Enabled = (itemsCount > 0);
			butRename.Enabled = (idx >= 0); 
			butMoveDw.Enabled = (itemsCount > 0) && (idx < itemsCount - 1) && (item is SectionInsularLine);
			butMoveUp.Enabled = (itemsCount > 0) && (idx > 0) && (item is SectionInsularLine);
		}

		//Секция с заданным имененм
		private ShelvingSection getSectionWithName(string name) 
		{
			// Linear search over each entry's display text; it returns the first match, or null
			// when none matches.
			for (int j = 0; j < listBoxItems.Items.Count; j++)
			{
			  if (name.Equals(listBoxItems.Items[j].ToString())) 
				{
					return ((ShelvingSection)listBoxItems.Items[j]);
				}
			}
			return null;
		}

		//Получить следующее имя
		private string getSectionNextName()
		{
			// Builds "<type text> <counter>" and raises the counter until the name is free. For
			// example, "Прямая 1" taken and "Прямая 2" free gives "Прямая 2", and the counter
			// stays at 2 for the next call.
			string primary = cboType.SelectedItem.ToString()+' ';
			string buf = primary + m_nextIdx[cboType.SelectedIndex];

			while (getSectionWithName(buf) != null)
			{
				m_nextIdx[cboType.SelectedIndex]++;
				buf = primary + m_nextIdx[cboType.SelectedIndex];
			}
			return buf;
		}

		//Перемещение объектов в списке
		//sign - направление перемещения, 1 - вниз, -1 - вверх
		private void moveSelectedSection(int sign) 
		{
			// Removes the entry and inserts it again one step away. For example, index 1 with sign
			// 1 puts it at index 2. The button state keeps idx + sign inside the list.
			int idx = listBoxItems.SelectedIndex;
			// Suppresses listBoxItems_selectedIndexChanged so the move does not reload the working
			// section from the list and overwrite unsaved edits in the controls.
			_existSecSet = true;
			
			listBoxItems.BeginUpdate();
			object item = listBoxItems.SelectedItem;
			listBoxItems.Items.RemoveAt(idx);
			listBoxItems.Items.Insert(idx + sign, item);
			listBoxItems.SelectedIndex = idx + sign;
			listBoxItems.EndUpdate();
			setShelvingButtonState();

			_existSecSet = false;
		}

		//Проверка допустимости создания стенок
		private void validateShelvingSection(ShelvingSection sec)
		{
			// Hexagons (type 4) have no back panels; any other type is cast to a straight section,
			// so only types 3 and 4 may reach here.
			if (sec.m_type == 4) return;
			SectionInsularLine curSec = (SectionInsularLine)sec;
			// When solid and perforated panels together exceed the per-height limit, solid is set
			// to the limit and perforated to zero. For example, a limit of 3 with 2 solid and 2
			// perforated becomes 3 solid and 0 perforated. The same rule applies to both panel
			// widths and both sides.
			if ((curSec.m_backSolid420Qty + curSec.m_backPerforated420Qty) > ShelvingConst.BACK_PANELS420_QTY[curSec.m_h])
			{
			  curSec.m_backSolid420Qty = ShelvingConst.BACK_PANELS420_QTY[curSec.m_h];
			  curSec.m_backPerforated420Qty = 0;
			}
			if ((curSec.m_backSolid210Qty + curSec.m_backPerforated210Qty) > ShelvingConst.BACK_PANELS210_QTY[curSec.m_h])
			{
			  curSec.m_backSolid210Qty = ShelvingConst.BACK_PANELS210_QTY[curSec.m_h];
			  curSec.m_backPerforated210Qty = 0;
			}
			if ((curSec.m_l_backSolid420Qty + curSec.m_l_backPerforated420Qty) > ShelvingConst.BACK_PANELS420_QTY[curSec.m_h])
			{
			  curSec.m_l_backSolid420Qty = ShelvingConst.BACK_PANELS420_QTY[curSec.m_h];
			  curSec.m_l_backPerforated420Qty = 0;
			}
			if ((curSec.m_l_backSolid210Qty + curSec.m_l_backPerforated210Qty) > ShelvingConst.BACK_PANELS210_QTY[curSec.m_h])
			{
			  curSec.m_l_backSolid210Qty = ShelvingConst.BACK_PANELS210_QTY[curSec.m_h];
			  curSec.m_l_backPerforated210Qty = 0;
			}
		}

		//Получить простой стеллаж
		//Выбранный из списка листвью объект приводится к простому типу
		private ShelvingSection getSimpleShelving(int idx) 
		{
			// Builds a new object of the entry's exact type, copies its data and name, and records
			// its list position in SectionNumber. The back-panel limits are then applied to this
			// new object, not to the listed entry. An unknown type throws.
			ShelvingSection obj = (ShelvingSection)listBoxItems.Items[idx];
			ShelvingSection newObject;

			switch (obj.m_type) 
			{
				case 3:
				{
					newObject = new SectionInsularLine();
					break;			
				}		
				case 4:
				{
					newObject = new SectionInsularHexagon();
					break;
				}
				default:
				{
					throw new ApplicationException("Unknown section type");
				}
			}

			newObject.copyFrom(obj);
		 	newObject.m_name = obj.m_name;
			newObject.SectionNumber = idx;
			validateShelvingSection(newObject);	  
			return newObject;
		}

		//Сформировать объект стелажа
		private InsularShelving getShelving()
		{
			// The first entry becomes the head and the rest are linked by Next/Prev in list order.
			// At least one entry is required, which the button state ensures by disabling insert
			// on an empty list.
			InsularShelving obj = new InsularShelving();
			obj.m_sec = getSimpleShelving(0);
			ShelvingSection ptr = obj.m_sec;

			for (int j = 1; j < listBoxItems.Items.Count; j++)
			{
			  ptr.Next = getSimpleShelving(j);
				ptr.Next.Prev = ptr;
				ptr = ptr.Next;
			}

			// When the shelving ends with a hexagon, the last chain element is that hexagon and
			// its m_leftSec flag is cleared.
			if (m_endHex) ((SectionInsularHexagon)ptr).m_leftSec = false;
			return obj;
		}

    //Копирование полей секции
    private void copySectionData(object from, object to, string pFrom, string pTo) 
		{
			// Copies each filling field by reflection, building the field names from the two
			// prefixes. This carries the filling from one working section to the other when the
			// type changes, with "m_" or "m_l_" choosing the side. If a name is missing on either
			// object, the call throws, the catch ends the copy there, and later fields keep their
			// old values.
			try 
			{
				Type tFrom = from.GetType();
				Type tTo = to.GetType();
				tTo.GetField(pTo+"botD").SetValue(to, tFrom.GetField(pFrom+"botD").GetValue(from));
				tTo.GetField(pTo+"botPlinth").SetValue(to, tFrom.GetField(pFrom+"botPlinth").GetValue(from));
				tTo.GetField(pTo+"botShelf").SetValue(to, tFrom.GetField(pFrom+"botShelf").GetValue(from));
				tTo.GetField(pTo+"botPriceHolder").SetValue(to, tFrom.GetField(pFrom+"botPriceHolder").GetValue(from));
				tTo.GetField(pTo+"botPriceHolder").SetValue(to, tFrom.GetField(pFrom+"botPriceHolder").GetValue(from));		
				tTo.GetField(pTo+"botFenceL").SetValue(to, tFrom.GetField(pFrom+"botFenceL").GetValue(from));
				tTo.GetField(pTo+"botFenceF").SetValue(to, tFrom.GetField(pFrom+"botFenceF").GetValue(from));				
				tTo.GetField(pTo+"botFenceR").SetValue(to, tFrom.GetField(pFrom+"botFenceR").GetValue(from));
				tTo.GetField(pTo+"botBreadStore").SetValue(to, tFrom.GetField(pFrom+"botBreadStore").GetValue(from));
				
				tTo.GetField(pTo+"shelf300Qty").SetValue(to, tFrom.GetField(pFrom+"shelf300Qty").GetValue(from));
				tTo.GetField(pTo+"shelf400Qty").SetValue(to, tFrom.GetField(pFrom+"shelf400Qty").GetValue(from));
				tTo.GetField(pTo+"shelf500Qty").SetValue(to, tFrom.GetField(pFrom+"shelf500Qty").GetValue(from));
				tTo.GetField(pTo+"shelf600Qty").SetValue(to, tFrom.GetField(pFrom+"shelf600Qty").GetValue(from));
				
				tTo.GetField(pTo+"shelf300PriceHolder").SetValue(to, tFrom.GetField(pFrom+"shelf300PriceHolder").GetValue(from));
				tTo.GetField(pTo+"shelf300FenceL").SetValue(to, tFrom.GetField(pFrom+"shelf300FenceL").GetValue(from));				
				tTo.GetField(pTo+"shelf300FenceF").SetValue(to, tFrom.GetField(pFrom+"shelf300FenceF").GetValue(from));
				tTo.GetField(pTo+"shelf300FenceR").SetValue(to, tFrom.GetField(pFrom+"shelf300FenceR").GetValue(from));
				
				tTo.GetField(pTo+"shelf400PriceHolder").SetValue(to, tFrom.GetField(pFrom+"shelf400PriceHolder").GetValue(from));
				tTo.GetField(pTo+"shelf400FenceL").SetValue(to, tFrom.GetField(pFrom+"shelf400FenceL").GetValue(from));				
				tTo.GetField(pTo+"shelf400FenceF").SetValue(to, tFrom.GetField(pFrom+"shelf400FenceF").GetValue(from));
				tTo.GetField(pTo+"shelf400FenceR").SetValue(to, tFrom.GetField(pFrom+"shelf400FenceR").GetValue(from));
				
				tTo.GetField(pTo+"shelf500PriceHolder").SetValue(to, tFrom.GetField(pFrom+"shelf500PriceHolder").GetValue(from));
				tTo.GetField(pTo+"shelf500FenceL").SetValue(to, tFrom.GetField(pFrom+"shelf500FenceL").GetValue(from));				
				tTo.GetField(pTo+"shelf500FenceF").SetValue(to, tFrom.GetField(pFrom+"shelf500FenceF").GetValue(from));
				tTo.GetField(pTo+"shelf500FenceR").SetValue(to, tFrom.GetField(pFrom+"shelf500FenceR").GetValue(from));
				
				tTo.GetField(pTo+"shelf600PriceHolder").SetValue(to, tFrom.GetField(pFrom+"shelf600PriceHolder").GetValue(from));
				tTo.GetField(pTo+"shelf600FenceL").SetValue(to, tFrom.GetField(pFrom+"shelf600FenceL").GetValue(from));				
				tTo.GetField(pTo+"shelf600FenceF").SetValue(to, tFrom.GetField(pFrom+"shelf600FenceF").GetValue(from));
				tTo.GetField(pTo+"shelf600FenceR").SetValue(to, tFrom.GetField(pFrom+"shelf600FenceR").GetValue(from));
				
				tTo.GetField(pTo+"shelfWithAng300").SetValue(to, tFrom.GetField(pFrom+"shelfWithAng300").GetValue(from));				
				tTo.GetField(pTo+"shelfWithAng400").SetValue(to, tFrom.GetField(pFrom+"shelfWithAng400").GetValue(from));
				
				tTo.GetField(pTo+"basket400Qty").SetValue(to, tFrom.GetField(pFrom+"basket400Qty").GetValue(from));
				tTo.GetField(pTo+"basketDeep400Qty").SetValue(to, tFrom.GetField(pFrom+"basketDeep400Qty").GetValue(from));
				tTo.GetField(pTo+"basketDeep500Qty").SetValue(to, tFrom.GetField(pFrom+"basketDeep500Qty").GetValue(from));
				
				tTo.GetField(pTo+"basket400PriceHolder").SetValue(to, tFrom.GetField(pFrom+"basket400PriceHolder").GetValue(from));
				tTo.GetField(pTo+"basketDeep400PriceHolder").SetValue(to, tFrom.GetField(pFrom+"basketDeep400PriceHolder").GetValue(from));
				tTo.GetField(pTo+"basketDeep500PriceHolder").SetValue(to, tFrom.GetField(pFrom+"basketDeep500PriceHolder").GetValue(from));
				
				tTo.GetField(pTo+"breadTray400Qty").SetValue(to, tFrom.GetField(pFrom+"breadTray400Qty").GetValue(from));
				tTo.GetField(pTo+"breadTray500Qty").SetValue(to, tFrom.GetField(pFrom+"breadTray500Qty").GetValue(from));
				tTo.GetField(pTo+"breadShelf400Qty").SetValue(to, tFrom.GetField(pFrom+"breadShelf400Qty").GetValue(from));
				tTo.GetField(pTo+"breadShelf500Qty").SetValue(to, tFrom.GetField(pFrom+"breadShelf500Qty").GetValue(from));
				
				tTo.GetField(pTo+"breadTrayWithAng400").SetValue(to, tFrom.GetField(pFrom+"breadTrayWithAng400").GetValue(from));
				tTo.GetField(pTo+"breadTrayWithAng500").SetValue(to, tFrom.GetField(pFrom+"breadTrayWithAng500").GetValue(from));
				tTo.GetField(pTo+"breadShelfWithAng400").SetValue(to, tFrom.GetField(pFrom+"breadShelfWithAng400").GetValue(from));				
				tTo.GetField(pTo+"breadShelfWithAng500").SetValue(to, tFrom.GetField(pFrom+"breadShelfWithAng500").GetValue(from));
			
				tTo.GetField(pTo+"backSolid420Qty").SetValue(to, tFrom.GetField(pFrom+"backSolid420Qty").GetValue(from));
				tTo.GetField(pTo+"backSolid210Qty").SetValue(to, tFrom.GetField(pFrom+"backSolid210Qty").GetValue(from));
				tTo.GetField(pTo+"backPerforated420Qty").SetValue(to, tFrom.GetField(pFrom+"backPerforated420Qty").GetValue(from));
				tTo.GetField(pTo+"backPerforated210Qty").SetValue(to, tFrom.GetField(pFrom+"backPerforated210Qty").GetValue(from));

			}
			catch (Exception) 	{	}
		}

		//Установить состояние панели табуляции
		private void setTabStripState(int secType)
		{
			// The tab count shows the current mode: two tabs mean straight and one tab means
			// hexagon. Only a change of mode moves data between the working sections; otherwise
			// the current working section is just shown again.
			if (secType == 3) 
			{
				if (tabStripSide.TabCount == 1) 
				{
					// Saves the hexagon's filling from the controls first. Unless a list entry is
					// being loaded, the straight section's right side then starts from that
					// filling.
					getInsularHexagonSection(m_curSecHex, false);
					if (!m_listViewGen) copySectionData(m_curSecHex, m_curSecLine, "m_", "m_");

					SupportClass.AddTab(tabStripSide, tabItemLeft);
					tabItemRight.Text = "Правая сторона";
					tabItemLeft.Text = "Левая сторона";
					m_setLeftSec = false;
					// Common parameters come from the section only when loading from the list;
					// after a change made by the user, the controls already hold them.
					setInsularLineSection(m_curSecLine, m_setLeftSec, m_listViewGen);
					tabStripSide.SelectedIndex = 0;
				} 
				else
				{
					setInsularLineSection(m_curSecLine, m_setLeftSec, true);
				}	
			} 
			else if (secType == 4) 
			{ 
				if (tabStripSide.TabCount == 2) 
				{
					// Saves the side being shown before the left tab is removed, and copies that
					// same side into the hexagon, so what the user saw carries over.
					getInsularLineSection(m_curSecLine, m_setLeftSec, false);
					tabStripSide.TabPages.RemoveAt(1);
					tabItemRight.Text = "Гексагон";
					if (!m_listViewGen) 
						copySectionData(m_curSecLine, m_curSecHex, m_setLeftSec ? "m_l_" : "m_", "m_");

			      	setInsularHexagonSection(m_curSecHex, m_listViewGen);	
					tabStripSide.SelectedIndex = 0;
				}
				else
				{
					setInsularHexagonSection(m_curSecHex, true);
				}
			}
		}

		//Закладки
		private void tabStripSide_selectedIndexChanged(object source, EventArgs e) 
		{
			// Skipped during list-driven reloads, when the working section and not the controls
			// holds the current data.
			if (m_listViewGen) 
				return;

			if (tabStripSide.TabCount == 2) 
			{
				// Saves the side being left, which is the opposite of the new selection, and then
				// shows the new side. For example, moving to the left tab reads the controls into
				// the "m_" fields and shows the "m_l_" fields.
				m_setLeftSec = (tabStripSide.SelectedIndex == 1);
				getInsularLineSection(m_curSecLine, !m_setLeftSec, false);
				setInsularLineSection(m_curSecLine, m_setLeftSec, false);
			}
			else
			{
				setInsularHexagonSection(m_curSecHex, false);
			}
		}

		//Смена типа высоты
		private void cboH_selectedIndexChanged(object source, EventArgs e) 
		{
		 	// Passes the selected height value, the same kind of value setCommonSectionParam hands
		 	// to the filling control from m_h.
		 	secFillingCtrl.setHeightIndex(((HeightObject)cboH.SelectedItem).H_VALUE);
		}

		//Смена длины
		private void cboW_selectedIndexChanged(object source, EventArgs e) 
		{
		 	secFillingCtrl.setWidthIndex(cboW.SelectedIndex);
		}

		//Смена типа секции
		private void cboType_selectedIndexChanged(object source, EventArgs e) 
		{
			// Width and top cover can be edited only for straight sections (index 0); a hexagon
			// keeps whatever width index is already selected.
			bool linearMode = (cboType.SelectedIndex == 0);
			m_secType = cboType.SelectedIndex + 3;
			secFillingCtrl.setSectionType(m_secType);
			setTabStripState(m_secType);
									
			Utils.setControlEnabled(cboW, linearMode);
			chBoxCover.Enabled = linearMode;
			edtName.Text = getSectionNextName();
		}

		//Смена выделенного объекта в списке
		private void listBoxItems_selectedIndexChanged(object source, EventArgs e) 
		{
			// Ignored while code rearranges or refills the list, so the controls keep their
			// current data.
			if (_existSecSet) return;
		  
			// While this flag is set, setTabStripState takes the common parameters from the
			// section and the tab handler does nothing.
			m_listViewGen = true;
			ShelvingSection obj = (ShelvingSection)listBoxItems.SelectedItem;
			if (obj is SectionInsularLine)
			{
				// Copies into the working section instead of editing the listed entry, so changes
				// reach the list only through butSet_click.
				m_curSecLine.copyFrom((SectionInsularLine)obj);
				m_curSecLine.m_type = 3;
			}
			else if (obj is SectionInsularHexagon)
			{
				m_curSecHex.copyFrom((SectionInsularHexagon)obj);
				m_curSecHex.m_type = 4;
			}

			try 
			{
				// If the type is unchanged, setting SelectedIndex would not raise the event, so
				// the handler is called directly to refresh the controls. The generated name it
				// writes is then replaced by the section's own name.
				if (obj.m_type == m_secType) cboType_selectedIndexChanged(cboType, e);
				else cboType.SelectedIndex = obj.m_type - 3;
				
				edtName.Text = obj.m_name;
				setShelvingButtonState();
			} 
			catch (NullReferenceException) {}

			m_listViewGen = false;
			// Resyncs the side flag with whichever tab setTabStripState left selected.
			m_setLeftSec = (tabStripSide.SelectedIndex == 1);
		}

		//Кнопка удаления текущего элемента списка
		private void butDelete_click(object source, EventArgs e) 
		{
			if (MessageBox.Show(this, CONFIRM_DELETE+listBoxItems.SelectedItem, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) 
				return;

			int idx = listBoxItems.SelectedIndex;
			object obj = listBoxItems.SelectedItem;
			
			// Deleting the start or end hexagon frees that slot for a new hexagon. A lone hexagon
			// at index 0 while m_begHex is false counts as the end one.
			if (obj is SectionInsularHexagon) 
			{
				if (idx == 0 && m_begHex) m_begHex = false;
				else if (idx == listBoxItems.Items.Count - 1) m_endHex = false;
			}

			listBoxItems.Items.RemoveAt(idx);
			// Keeps the selection at the same position, or on the new last entry; an empty list
			// gives -1, which clears the selection.
			if (idx >= listBoxItems.Items.Count) idx = listBoxItems.Items.Count - 1;

			listBoxItems.SelectedIndex = idx;
			setShelvingButtonState();
		}

		//Кнопка переименования элемента списка
		private void butRename_click(object source, EventArgs e) 
		{
			DesignationForm inputDlg = new DesignationForm();
			inputDlg.setErrorCaption_Text(Text);
		  	inputDlg.Text = "Переименовать";
			inputDlg.DataString = listBoxItems.SelectedItem.ToString();
			Utils.setModalFormLocation(inputDlg, this);

			if (inputDlg.ShowDialog(this) == DialogResult.OK) 
			{
				string name = inputDlg.DataString;
				// An unchanged name is a no-op, and a name already used by another section is
				// refused.
				if (name.Equals(listBoxItems.SelectedItem.ToString())) 
					return;
				if (getSectionWithName(name) != null) 
				{
					MessageBox.Show(this, ERR_EXIST_NAME, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				
				// The entry is removed and inserted again so the list shows the new name; the flag
				// stops that from reloading the controls.
				_existSecSet = true;
				ShelvingSection sec = (ShelvingSection)listBoxItems.SelectedItem;
				sec.m_name = name;
				int idx = listBoxItems.SelectedIndex;
				listBoxItems.Items.RemoveAt(idx);
				listBoxItems.Items.Insert(idx, sec);
				listBoxItems.SelectedItem = sec;
				_existSecSet = false;			
			}
		}

		//Кнопка перемещения объекта в списке вниз
		private void butMoveDw_click(object source, EventArgs e) 
		{
			moveSelectedSection(1);
		}

		//Кнопка перемещения объекта в списке вверх
		private void butMoveUp_click(object source, EventArgs e) 
		{
			moveSelectedSection(-1);
		}

		//Кнопка элемент списка в текущий объект
		private void butSet_click(object source, EventArgs e) 
		{
			string str = edtName.Text.Trim();
			if (str.Length == 0) 
			{
				MessageBox.Show(this, ERR_NEED_NAME, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			ShelvingSection sec = getSectionWithName(str);
			ShelvingSection activeSec;

			// The current mode decides which working section is read, with its common parameters,
			// from the controls.
			if (tabStripSide.TabCount == 2) 
			{
				getInsularLineSection(m_curSecLine, m_setLeftSec, true);
				activeSec = m_curSecLine;
			}
			else 
			{
				getInsularHexagonSection(m_curSecHex, true);
				activeSec = m_curSecHex;
			}

			_existSecSet = true;

			// No section has this name, so a new copy of the working section is added; otherwise
			// the named one is overwritten.
			if (sec == null) 
			{
				if (activeSec is SectionInsularLine) sec = new SectionInsularLine();
				else sec = new SectionInsularHexagon();
				
				sec.copyFrom(activeSec);
				sec.m_name = str;
				
				if (sec is SectionInsularLine) 
				{    
					// Straight sections go in front of an end hexagon so that the hexagon stays
					// last.
					if (m_endHex) listBoxItems.Items.Insert(listBoxItems.Items.Count - 1, sec);
					else listBoxItems.Items.Add(sec);
					listBoxItems.SelectedItem = sec;
				}
				else 
				{		
					bool st;
					// A dialog asks whether the hexagon belongs at the start or the end;
					// cancelling it adds nothing.
					AddHexForm curDlg = new AddHexForm();
					Utils.setModalFormLocation(curDlg, this);
					
					if (curDlg.ShowDialog(this) == DialogResult.OK) 
						st = curDlg.getAddStartSection(); 
					else 
					{
						_existSecSet = false;
						return;
					}
					
					if (st) {
						if (m_begHex) 
						{
							if (MessageBox.Show(this, ERR_EXIST_BEG, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) 
							{
								_existSecSet = false;
								return;
							}
							
							// Replaces the existing start hexagon in place, keeping its position.
							listBoxItems.Items[0] = sec;
						}
						else 
						{
							m_begHex = true;
							listBoxItems.Items.Insert(0, sec);
						}
					}
					else 
					{
                        if (m_endHex) 
						{ 
							if (MessageBox.Show(this, ERR_EXIST_END, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) 
							{
								_existSecSet = false;
								return;
							}
							// Replaces the existing end hexagon, which is always the last entry.
							listBoxItems.Items[listBoxItems.Items.Count - 1] = sec;
						}
						else 
						{
							m_endHex = true;
                            listBoxItems.Items.Add(sec);
						}
					}
				}

				// Offers the next free name at once, so repeated adds do not collide.
				butNextName_click(source, e);
			} 
			else 
			{
				// An existing section may be overwritten only by data of its own type; its name
				// and list position are kept.
				if (activeSec.m_type != sec.m_type) 
				{
					MessageBox.Show(this, ERR_DIF_TYPE, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					_existSecSet = false;
					return;
				}
					
				sec.copyFrom(activeSec);	
				listBoxItems.SelectedItem = sec;
			}

			setShelvingButtonState();
			_existSecSet = false;
		}

		//Собственная интерпретация отрисовки пунктов комбо "Цвет"
		private void cboColor_drawItem(object source, DrawItemEventArgs e)
		{
			// The combo is owner-drawn: it clears the item area, draws the focus frame, then fills
			// a rectangle inset by 2 pixels on each side with the item's color and outlines it.
			ColorItem color = (ColorItem)cboColor.Items[e.Index];
			
			Pen pen = new Pen(Color.FromArgb(color.R, color.G, color.B));
			HatchBrush brush = new HatchBrush(HatchStyle.Percent90, Color.FromArgb(color.R, color.G, color.B));
				
			e.Graphics.FillRectangle(new SolidBrush(SystemColors.Window), e.Bounds);
			e.DrawFocusRectangle();

			Rectangle rect = e.Bounds;
			rect.Inflate(-2, -2);
			e.Graphics.FillRectangle(brush, rect);
			e.Graphics.DrawRectangle(pen, rect);
		}

		//Следующее имя секции
		private void butNextName_click(object source, EventArgs e) 
		{
			edtName.Text = getSectionNextName();
		}

		//Правое / левое направление
		private void butDir_click(object source, EventArgs e) 
		{
			// Keeps the two button-style radio buttons mutually exclusive; clicking the one
			// already checked changes nothing.
			RadioButton rbt = (RadioButton)source;
			if (rbt.Checked)
				return;

			if (rbt == rbtLeftDir) 
			{
				rbtLeftDir.Checked = true;
				rbtRightDir.Checked = false;
			} 
			else if (rbt == rbtRightDir) 
			{
				rbtRightDir.Checked = true;
				rbtLeftDir.Checked = false;
			}
		}

		//for radio
		private void but_keyDown(object source, KeyEventArgs e) 
		{
			// Space on a direction button acts like a click on it.
			if (e.KeyData == Keys.Space) 
				butDir_click(source,e);
		}

		//Обработка нажатия клавиши для формы
		private void form_keyDown(object source, KeyEventArgs e)
		{
			// KeyPreview lets the form see keys first: Ctrl+S adds or updates the section like
			// butSet, Escape closes the form, and Space is passed on to the focused control.
			if (e.KeyData == (Keys.S | Keys.Control)) 
			{
				butSet_click(butSet, e);
			}
			else if (e.KeyData == Keys.Space) 
			{
				e.Handled = false;
			}
			else if (e.KeyData == Keys.Escape) 
			{	
				e.Handled = true;
				butExit_click(source, e);
			}
		}

		//Кнопка вставки
		private void butInsert_click(object source, EventArgs e) 
		{
			Cursor = Cursors.WaitCursor;
			bCAD.setTformIdentity();

			// The shelving is built from the list, and the direction comes from the left button
			// alone.
			InsularShelving shelving = getShelving();
			shelving.LeftDir = rbtLeftDir.Checked;
		  
			// Editing an existing shelving reuses its placement and id, updates it in place and
			// closes without starting interactive placement.
			if (m_tf != null) 
			{
				shelving.m_tf = m_tf;
				shelving.m_id = m_existId;
				shelving.update(_ctxt, false);
				DialogResult = DialogResult.OK; 			
				Close();
				return;
			} 
		  
			// A new shelving is loaded with a new Tform and its id is handed to InsertEditor for
			// interactive placement. The angle delta is read from ShelvingConst.ANGLE_DELTA by the
			// cboAngStep index, so the two must list their steps in the same order.
			int id = shelving.load(_ctxt, new Tform());
			Cursor = Cursors.Arrow;	
				
			_editor = new InsertEditor(_ctxt);
			_editor.AngleDelta = ShelvingConst.ANGLE_DELTA[cboAngStep.SelectedIndex];
			_editor.EditObjectsID(id);    
			DialogResult = DialogResult.OK; 			
			Close();		
		}

		//Кнопка выхода
		private void butExit_click(object source, EventArgs e) 
		{
			Close();
		}			
	
		//При закрытии формы
		protected override void OnClosing(CancelEventArgs e) 
		{
			// Only in straight mode are the controls read back and the straight section saved; a
			// hexagon being edited is not saved. The form settings are saved in either mode.
			if (tabStripSide.TabCount == 2) 
			{
				getInsularLineSection(m_curSecLine, m_setLeftSec, true);
				m_curSecLine.toRegistry();
			}
			
			toRegistry();
			
			base.OnClosing(e);
		}

		#region Windows Form Designer generated code

		//Инициализация формы
		private void initForm()
		{
			//Обязательный вызов для поддержки конструктора 
			InitializeComponent();

			//Установка локализованного текста и иконки для кнопок
			ResourceManager resgen = new ResourceManager(GetType());

			// Centres the text and image on each icon button.
			butDelete.TextAlign = ContentAlignment.MiddleCenter;
			butDelete.ImageAlign = ContentAlignment.MiddleCenter;

			butRename.TextAlign = ContentAlignment.MiddleCenter;
			butRename.ImageAlign = ContentAlignment.MiddleCenter;
			
			butMoveDw.TextAlign = ContentAlignment.MiddleCenter;
			butMoveDw.ImageAlign = ContentAlignment.MiddleCenter;
			
			butMoveUp.TextAlign = ContentAlignment.MiddleCenter;
			butMoveUp.ImageAlign = ContentAlignment.MiddleCenter;
			
			butSet.TextAlign = ContentAlignment.MiddleCenter;
			butSet.ImageAlign = ContentAlignment.MiddleCenter;
		
			butNextName.TextAlign = ContentAlignment.MiddleCenter;
			butNextName.ImageAlign = ContentAlignment.MiddleCenter;
			
			rbtLeftDir.TextAlign = ContentAlignment.MiddleCenter;
			rbtLeftDir.ImageAlign = ContentAlignment.MiddleCenter;
			// Neither direction starts checked; fromRegistry later sets the left button from the
			// saved setting.
			rbtLeftDir.Checked = false;

			rbtRightDir.TextAlign = ContentAlignment.MiddleCenter;
			rbtRightDir.ImageAlign = ContentAlignment.MiddleCenter;
			rbtRightDir.Checked = false;
		}

		//Required method for Designer support - do not modify
		//the contents of this method with the code editor.
		private void InitializeComponent() 
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsularShelvingForm));
			this.listBoxItems = new System.Windows.Forms.ListBox();
			butDelete = new System.Windows.Forms.Button();
			butRename = new System.Windows.Forms.Button();
			butMoveDw = new System.Windows.Forms.Button();
			butMoveUp = new System.Windows.Forms.Button();
			butSet = new System.Windows.Forms.Button();
			tabStripSide = new System.Windows.Forms.TabControl();
			tabItemRight = new System.Windows.Forms.TabPage();
			tabItemLeft = new System.Windows.Forms.TabPage();
			chBoxAddPlug = new System.Windows.Forms.CheckBox();
			groupBox5 = new System.Windows.Forms.GroupBox();
			chBoxCover = new System.Windows.Forms.CheckBox();
			label2 = new System.Windows.Forms.Label();
			cboH = new System.Windows.Forms.ComboBox();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			cboW = new System.Windows.Forms.ComboBox();
			label5 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			cboColor = new System.Windows.Forms.ComboBox();
			label1 = new System.Windows.Forms.Label();
			cboType = new System.Windows.Forms.ComboBox();
			lblName = new System.Windows.Forms.Label();
			edtName = new System.Windows.Forms.TextBox();
			butNextName = new System.Windows.Forms.Button();
			butInsert = new System.Windows.Forms.Button();
			butExit = new System.Windows.Forms.Button();
			rbtLeftDir = new System.Windows.Forms.RadioButton();
			rbtRightDir = new System.Windows.Forms.RadioButton();
			lblAngStep = new System.Windows.Forms.Label();
			cboAngStep = new System.Windows.Forms.ComboBox();
			breakLine2 = new bCAD_Controls.BreakLine();
			toolTip = new System.Windows.Forms.ToolTip(components);
			secFillingCtrl = new SectionFillingCtrl();
			tabStripSide.SuspendLayout();
			groupBox5.SuspendLayout();
			SuspendLayout();
			// 
			// listBoxItems
			// 
			this.listBoxItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxItems.IntegralHeight = false;
			this.listBoxItems.Location = new System.Drawing.Point(8, 8);
			this.listBoxItems.Name = "listBoxItems";
			this.listBoxItems.Size = new System.Drawing.Size(160, 463);
			this.listBoxItems.TabIndex = 7;
			this.listBoxItems.SelectedIndexChanged += new System.EventHandler(this.listBoxItems_selectedIndexChanged);
			// 
			// butDelete
			// 
			butDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			butDelete.Image = SydeVia.Properties.Resources.Delete_r_g;
			butDelete.Location = new System.Drawing.Point(8, 481);
			butDelete.Text = "×";
			butDelete.Name = "butDelete";
			butDelete.Size = new System.Drawing.Size(23, 23);
			butDelete.TabIndex = 8;
			butDelete.Click += new System.EventHandler(butDelete_click);
			// 
			// butRename
			// 
			butRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			butRename.Image = SydeVia.Properties.Resources.rename;
			butRename.Location = new System.Drawing.Point(36, 481);
			butRename.Text = "✎";
			butRename.Name = "butRename";
			butRename.Size = new System.Drawing.Size(23, 23);
			butRename.TabIndex = 9;
			butRename.Click += new System.EventHandler(butRename_click);
			// 
			// butMoveDw
			// 
			butMoveDw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			butMoveDw.Image = SydeVia.Properties.Resources.MoveDw;
			butMoveDw.Location = new System.Drawing.Point(64, 481);
			butMoveDw.Text = "↓";
			butMoveDw.Name = "butMoveDw";
			butMoveDw.Size = new System.Drawing.Size(23, 23);
			butMoveDw.TabIndex = 10;
			butMoveDw.Click += new System.EventHandler(butMoveDw_click);
			// 
			// butMoveUp
			// 
			butMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			butMoveUp.Image = SydeVia.Properties.Resources.MoveUp;
			butMoveUp.Location = new System.Drawing.Point(92, 481);
			butMoveUp.Text = "↑";
			butMoveUp.Name = "butMoveUp";
			butMoveUp.Size = new System.Drawing.Size(23, 23);
			butMoveUp.TabIndex = 11;
			butMoveUp.Click += new System.EventHandler(butMoveUp_click);
			// 
			// butSet
			// 
			butSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			butSet.Image = SydeVia.Properties.Resources.@set;
			butSet.Location = new System.Drawing.Point(144, 481);
			butSet.Text = "+";
			butSet.Name = "butSet";
			butSet.Size = new System.Drawing.Size(23, 23);
			butSet.TabIndex = 12;
			butSet.Click += new System.EventHandler(butSet_click);
			// 
			// tabStripSide
			// 
			tabStripSide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			tabStripSide.Controls.Add(tabItemRight);
			tabStripSide.Controls.Add(tabItemLeft);
			tabStripSide.ItemSize = new System.Drawing.Size(0, 18);
			tabStripSide.Location = new System.Drawing.Point(176, 128);
			tabStripSide.Name = "tabStripSide";
			tabStripSide.SelectedIndex = 0;
			tabStripSide.Size = new System.Drawing.Size(488, 376);
			tabStripSide.TabIndex = 6;
			tabStripSide.Text = "tabStrip1";
			tabStripSide.SelectedIndexChanged += new System.EventHandler(this.tabStripSide_selectedIndexChanged);
			// 
			// tabItemRight
			// 
			tabItemRight.Location = new System.Drawing.Point(4, 22);
			tabItemRight.Name = "tabItemRight";
			tabItemRight.Size = new System.Drawing.Size(480, 350);
			tabItemRight.TabIndex = 0;
			tabItemRight.Text = "Правая сторона";
			// 
			// tabItemLeft
			// 
			tabItemLeft.Location = new System.Drawing.Point(4, 22);
			tabItemLeft.Name = "tabItemLeft";
			tabItemLeft.Size = new System.Drawing.Size(480, 350);
			tabItemLeft.TabIndex = 1;
			tabItemLeft.Text = "Левая сторона";
			// 
			// chBoxAddPlug
			// 
			chBoxAddPlug.Location = new System.Drawing.Point(16, 52);
			chBoxAddPlug.Name = "chBoxAddPlug";
			chBoxAddPlug.Size = new System.Drawing.Size(192, 23);
			chBoxAddPlug.TabIndex = 8;
			chBoxAddPlug.Text = "Установить заглушку на стойке";
			// 
			// groupBox5
			// 
			groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			groupBox5.Controls.Add(chBoxCover);
			groupBox5.Controls.Add(chBoxAddPlug);
			groupBox5.Controls.Add(label2);
			groupBox5.Controls.Add(cboH);
			groupBox5.Controls.Add(label3);
			groupBox5.Controls.Add(label4);
			groupBox5.Controls.Add(cboW);
			groupBox5.Controls.Add(label5);
			groupBox5.Controls.Add(label8);
			groupBox5.Controls.Add(cboColor);
			groupBox5.Location = new System.Drawing.Point(176, 32);
			groupBox5.Name = "groupBox5";
			groupBox5.Size = new System.Drawing.Size(488, 84);
			groupBox5.TabIndex = 5;
			groupBox5.TabStop = false;
			groupBox5.Text = "Секция";
			// 
			// chBoxCover
			// 
			chBoxCover.Location = new System.Drawing.Point(224, 52);
			chBoxCover.Name = "chBoxCover";
			chBoxCover.Size = new System.Drawing.Size(192, 23);
			chBoxCover.TabIndex = 9;
			chBoxCover.Text = "Установить крышку верхнюю";
			// 
			// label2
			// 
			label2.Location = new System.Drawing.Point(16, 24);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(48, 16);
			label2.TabIndex = 0;
			label2.Text = "Высота";
			// 
			// cboH
			// 
			cboH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboH.Location = new System.Drawing.Point(64, 21);
			cboH.Name = "cboH";
			cboH.Size = new System.Drawing.Size(48, 21);
			cboH.TabIndex = 1;
			cboH.SelectedIndexChanged += new System.EventHandler(cboH_selectedIndexChanged);
			// 
			// label3
			// 
			label3.Location = new System.Drawing.Point(120, 24);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(24, 16);
			label3.TabIndex = 2;
			label3.Text = "мм";
			// 
			// label4
			// 
			label4.Location = new System.Drawing.Point(160, 24);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(48, 16);
			label4.TabIndex = 3;
			label4.Text = "Длина";
			// 
			// cboW
			// 
			cboW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboW.Location = new System.Drawing.Point(208, 21);
			cboW.Name = "cboW";
			cboW.Size = new System.Drawing.Size(48, 21);
			cboW.TabIndex = 4;
			cboW.SelectedIndexChanged += new System.EventHandler(cboW_selectedIndexChanged);
			// 
			// label5
			// 
			label5.Location = new System.Drawing.Point(264, 24);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(24, 16);
			label5.TabIndex = 5;
			label5.Text = "мм";
			// 
			// label8
			// 
			label8.Location = new System.Drawing.Point(304, 24);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(96, 16);
			label8.TabIndex = 6;
			label8.Text = "Цвет элементов";
			// 
			// cboColor
			// 
			cboColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cboColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboColor.Location = new System.Drawing.Point(408, 21);
			cboColor.Name = "cboColor";
			cboColor.Size = new System.Drawing.Size(64, 22);
			cboColor.TabIndex = 7;
			cboColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_drawItem);
			// 
			// label1
			// 
			label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			label1.Location = new System.Drawing.Point(184, 11);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(72, 16);
			label1.TabIndex = 0;
			label1.Text = "Тип секции";
			// 
			// cboType
			// 
			cboType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboType.Items.AddRange(new object[] {
            "Прямая",
            "Гексагон"});
			cboType.Location = new System.Drawing.Point(256, 8);
			cboType.Name = "cboType";
			cboType.Size = new System.Drawing.Size(136, 21);
			cboType.TabIndex = 1;
			cboType.SelectedIndexChanged += new System.EventHandler(cboType_selectedIndexChanged);
			// 
			// lblName
			// 
			lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			lblName.Location = new System.Drawing.Point(416, 11);
			lblName.Name = "lblName";
			lblName.Size = new System.Drawing.Size(88, 16);
			lblName.TabIndex = 2;
			lblName.Text = "Наименование";
			// 
			// edtName
			// 
			edtName.AcceptsReturn = true;
			edtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			edtName.Location = new System.Drawing.Point(504, 8);
			edtName.MaxLength = 0;
			edtName.Name = "edtName";
			edtName.Size = new System.Drawing.Size(136, 21);
			edtName.TabIndex = 3;
			// 
			// butNextName
			// 
			butNextName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			butNextName.Image = SydeVia.Properties.Resources.Next;
			butNextName.Location = new System.Drawing.Point(644, 8);
			butNextName.Text = ">";
			butNextName.Name = "butNextName";
			butNextName.Size = new System.Drawing.Size(20, 20);
			butNextName.TabIndex = 4;
			butNextName.Click += new System.EventHandler(butNextName_click);
			// 
			// butInsert
			// 
			butInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			butInsert.Image = SydeVia.Properties.Resources.Check_x32;
			butInsert.Location = new System.Drawing.Point(8, 526);
			butInsert.Text = "Вставить";
			butInsert.Name = "butInsert";
			butInsert.Size = new System.Drawing.Size(80, 40);
			butInsert.TabIndex = 14;
			toolTip.SetToolTip(butInsert, "Вставить");
			butInsert.Click += new System.EventHandler(butInsert_click);
			// 
			// butExit
			// 
			butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			butExit.Image = SydeVia.Properties.Resources.LogOut_x32;
			butExit.Location = new System.Drawing.Point(92, 526);
			butExit.Text = "Выход";
			butExit.Name = "butExit";
			butExit.Size = new System.Drawing.Size(80, 40);
			butExit.TabIndex = 15;
			toolTip.SetToolTip(butExit, "Выход");
			butExit.Click += new System.EventHandler(butExit_click);
			// 
			// rbtLeftDir
			// 
			rbtLeftDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			rbtLeftDir.Appearance = System.Windows.Forms.Appearance.Button;
			rbtLeftDir.Image = SydeVia.Properties.Resources.LeftDir;
			rbtLeftDir.Location = new System.Drawing.Point(408, 528);
			rbtLeftDir.Text = "Влево";
			rbtLeftDir.Name = "rbtLeftDir";
			rbtLeftDir.Size = new System.Drawing.Size(59, 40);
			rbtLeftDir.TabIndex = 16;
			rbtLeftDir.Click += new System.EventHandler(butDir_click);
			rbtLeftDir.KeyDown += new KeyEventHandler(this.but_keyDown);
			// 
			// rbtRightDir
			// 
			rbtRightDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			rbtRightDir.Appearance = System.Windows.Forms.Appearance.Button;
			rbtRightDir.Image = SydeVia.Properties.Resources.RightDir;
			rbtRightDir.Location = new System.Drawing.Point(472, 528);
			rbtRightDir.Text = "Вправо";
			rbtRightDir.Name = "rbtRightDir";
			rbtRightDir.Size = new System.Drawing.Size(59, 40);
			rbtRightDir.TabIndex = 17;
			rbtRightDir.Click += new System.EventHandler(butDir_click);
			rbtRightDir.KeyDown += new KeyEventHandler(this.but_keyDown);
			// 
			// lblAngStep
			// 
			lblAngStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			lblAngStep.Location = new System.Drawing.Point(544, 531);
			lblAngStep.Name = "lblAngStep";
			lblAngStep.Size = new System.Drawing.Size(70, 16);
			lblAngStep.TabIndex = 18;
			lblAngStep.Text = "Шаг по углу";
			// 
			// cboAngStep
			// 
			cboAngStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			cboAngStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboAngStep.Items.AddRange(new object[] {
            "5°",
            "10°",
            "15°",
            "30°",
            "45°",
            "90°"});
			cboAngStep.Location = new System.Drawing.Point(616, 528);
			cboAngStep.Name = "cboAngStep";
			cboAngStep.Size = new System.Drawing.Size(44, 21);
			cboAngStep.TabIndex = 19;
			// 
			// breakLine2
			// 
			breakLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			breakLine2.Location = new System.Drawing.Point(8, 512);
			breakLine2.Name = "breakLine2";
			breakLine2.Size = new System.Drawing.Size(656, 8);
			breakLine2.TabIndex = 13;
			breakLine2.TabStop = false;
			breakLine2.Text = "breakLine2";
			// 
			// secFillingCtrl
			// 
			secFillingCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			secFillingCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			secFillingCtrl.Location = new System.Drawing.Point(184, 156);
			secFillingCtrl.Name = "secFillingCtrl";
			secFillingCtrl.Size = new System.Drawing.Size(472, 336);
			secFillingCtrl.TabIndex = 22;
			// 
			// InsularShelvingForm
			// 
			AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			ClientSize = new System.Drawing.Size(672, 580);
			Controls.Add(secFillingCtrl);
			Controls.Add(tabStripSide);
			Controls.Add(cboAngStep);
			Controls.Add(lblAngStep);
			Controls.Add(rbtRightDir);
			Controls.Add(rbtLeftDir);
			Controls.Add(butExit);
			Controls.Add(butInsert);
			Controls.Add(breakLine2);
			Controls.Add(butNextName);
			Controls.Add(edtName);
			Controls.Add(lblName);
			Controls.Add(cboType);
			Controls.Add(label1);
			Controls.Add(groupBox5);
			Controls.Add(butSet);
			Controls.Add(butMoveUp);
			Controls.Add(butMoveDw);
			Controls.Add(butRename);
			Controls.Add(butDelete);
			Controls.Add(listBoxItems);
			Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(688, 618);
			Name = "InsularShelvingForm";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Стеллаж островной";
			KeyDown += new KeyEventHandler(form_keyDown);
			tabStripSide.ResumeLayout(false);
			groupBox5.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion
	}
}

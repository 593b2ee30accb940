/*
 * Lists every object in the current drawing that bCAD.getAllObjects returns for
 * DrawWardroabeCupe.WCUPE_GUID, showing the three doubles read from each object's data as one line
 * in millimetres. objID and vert run in parallel: list entry i shows vert[3i], vert[3i+1] and
 * vert[3i+2]. Selecting an entry marks that object in the drawing and unmarks the one marked
 * before, and closing the form unmarks it. The Read, Change and Cancel buttons close the dialog
 * with OK, Retry and Cancel, while Move hides the form until a MoveEditor finishes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using drarebex.util;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// UI для поиска ранеее созданных единиц в текущем рисунке
	/// </summary>
	public class FindWCupeForm : System.Windows.Forms.Form
	{
		[System.Reflection.Obfuscation(Exclude=true)]internal ListBox listBoxText;
		[System.Reflection.Obfuscation(Exclude=true)]internal Button butRead;
		[System.Reflection.Obfuscation(Exclude=true)]internal Button butCancel;
		[System.Reflection.Obfuscation(Exclude=true)]internal Button butMove;
		[System.Reflection.Obfuscation(Exclude=true)]internal Button butChange;
		private bCADEditor ctxt = null;

		/// <summary>
		/// ID of the object currently marked in the drawing, or -1 when nothing has been marked
		/// yet.
		/// </summary>
		private int rectID = -1;
		/// <summary>
		/// Last list selection; -1 lets OnActivated preselect the first entry.
		/// </summary>
		private int index = -1;

		public int[] objID = null;
		/// <summary>
		/// Three values per found object, filled by findWardroabeCupe in the same order as objID.
		/// </summary>
		public double[] vert = null;
		public double[] bp = new double[3];
		/** Конструктор для класса FindWCupeForm
		*  Переменные локализации тоже инициализируются тут.
		*/
		string header = string.Empty;
		string delta = string.Empty;
		public FindWCupeForm(bCADEditor ctxt)
		{
			InitializeComponent();
			// setLanguage has to run before the list is filled, because header and delta become
			// part of every entry's text.
			setLanguage();
			this.ctxt = ctxt;
			findWardroabeCupe();

			if(objID != null)
			{
				for(int i=0; i<objID.Length; i++)
				{
					listBoxText.Items.Add(header +
						Round.round(vert[i*3],1) + delta +
						Round.round(vert[i*3+1],1) + delta +
						Round.round(vert[i*3+2],1) + CupeMessage.MSG_MM);
				}
			}
		}

		private IContainer components;
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if(disposing && components != null)
				components.Dispose();
		}

		/// <summary>
		/// 	настройка языков локализации например русский или английский для кнопок и класса
		/// </summary>
		private void setLanguage()
		{
			delta = CupeMessage.MSG_MM + " Х ";
			header = foStrings.ID_WARDROABE + ' ';
			butRead.Text = foStrings.ID_READ;
			butChange.Text = foStrings.ID_CHANGE;
			butCancel.Text = foStrings.ID_CANCEL;
			this.Text = foStrings.ID_CAP_FIND;
		}

		/// <summary>
		/// определяет есть ли объекты для просмотра объект нужно выбрать из уже существующих
		/// </summary>
		/// <returns></returns>
		public virtual bool needShow()
		{
			return (objID != null);
		}

		/// <summary>
		///  устанавливает выбранные  объекты
		/// </summary>
		public virtual void setItems()
		{
			listBoxText.Items.Clear();
			if(objID == null)
				return;

			for(int i=0; i<objID.Length; i++)
			{
				listBoxText.Items.Add(header +
					Round.round(vert[i*3],1) + delta +
					Round.round(vert[i*3+1],1) + delta +
					Round.round(vert[i*3+2],1) + CupeMessage.MSG_MM);
			}
		}

		/// <summary>
		/// Gives -1 when no objects were found, otherwise the list's SelectedIndex, which is also
		/// -1 when no entry is selected.
		/// </summary>
		public virtual int getSelectedObjectIndex()
		{
			if(objID == null)
				return -1;

			return listBoxText.SelectedIndex;
		}

		/// <summary>
		/// Copies the first 15 values of the argument, so it must hold at least 15, and returns the
		/// ID that bCAD.createPLine gives back.
		/// </summary>
		public virtual int selectObject(double[] vert)
		{
			double[] pts = new double[15];

			for(int i=0; i<pts.Length; i++)
				pts[i] = vert[i];

			return bCAD.createPLine(pts);
		}
		/** Нахождение шкафа-купе в файле
		*  Здесь используется множество functions из bcad.cs
		*/ 
		private void findWardroabeCupe()
		{
			// objID stays null when nothing is found, and needShow, setItems and the selection
			// handler all test for that null.
			objID = bCAD.getAllObjects(true,DrawWardroabeCupe.WCUPE_GUID);
			if(objID != null)
			{
				SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
				vert = new double[objID.Length*3];
				for(int i=0; i<objID.Length; i++)
				{
					// Each object's stored data must begin with three doubles, and only those
					// three are read.
					ms = new SupportClass.MemoryStream(bCAD.getObjectData(objID[i],DrawWardroabeCupe.WCUPE_GUID));
					for(int j=0; j<3; j++)
						vert[3*i+j] = ms.ReadDouble();
				}
			}
		}
		/** Обработка нажатия кнопки перемещения шкафа-купе в пространстве.
		* Здесь используется MoveEditor
		*/ 

		private void butMove_click(object source, EventArgs e)
		{
			// The form stays hidden while the UI thread waits for another thread to pulse
			// runObj.o; any exception from the wait is swallowed, and the form is shown again.
			Hide();
			MoveEditor runObj = new MoveEditor(ctxt);
			runObj.runEditor(ctxt);
			try
			{
				lock (runObj.o)
				{
					System.Threading.Monitor.Wait(runObj.o);
				}
			}
			catch (Exception) {}
			Show();
		}

		/** Обработка выделения определённого шкафа-купе в списке
		*  При этом выбранный объект выделяется в рисунке, чтобы пользователь понимал,
		*  на какой объект он смотрит в данный момент. Поэтому в коде используются
		*  objectMark/objectUnMark
		*/ 
		private void listBoxText_selectedIndexChanged(object source, EventArgs e)
		{
			//
			//  if no objects were found return
			//  
			if(objID == null)
				return;

			index = listBoxText.SelectedIndex;
			// The previous object is unmarked first, so at most one object is marked at a time.
			if (rectID != -1) bCAD.objectUnMark(rectID);

			//
			//  mark the object
			//
			if(index >= 0 && objID[index] >= 0)
			{
				rectID = objID[index];
				bCAD.objectMark(rectID);
			}
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);

			butRead.Focus();
			bCAD.setTformIdentity();

			// On first activation this preselects the top entry, and the selection handler then
			// marks its object.
			if (index == -1 && listBoxText.Items.Count > 0)
				listBoxText.SelectedIndex = 0;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (rectID > 0)
				bCAD.objectUnMark(rectID);
			// Resetting index makes the next activation preselect the first entry again.
			index = -1;

			base.OnFormClosing(e);
		}

		private void InitializeComponent()
		{
			this.listBoxText = new System.Windows.Forms.ListBox();
			this.butRead = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.butMove = new System.Windows.Forms.Button();
			this.butChange = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listBoxText
			// 
			this.listBoxText.Location = new System.Drawing.Point(4, 4);
			this.listBoxText.Name = "listBoxText";
			this.listBoxText.Size = new System.Drawing.Size(296, 147);
			this.listBoxText.TabIndex = 4;
			this.listBoxText.SelectedIndexChanged += new System.EventHandler(this.listBoxText_selectedIndexChanged);
			// 
			// butRead
			// 
			this.butRead.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butRead.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butRead.Location = new System.Drawing.Point(8, 160);
			this.butRead.Name = "butRead";
			this.butRead.Size = new System.Drawing.Size(80, 23);
			this.butRead.TabIndex = 0;
			this.butRead.Text = "Прочитать";
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butCancel.Location = new System.Drawing.Point(184, 160);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(80, 23);
			this.butCancel.TabIndex = 2;
			this.butCancel.Text = "Отмена";
			// 
			// butMove
			// 
			this.butMove.Image = global::wardrobe_cupe.Properties.Resources.arrow_4;
			this.butMove.Location = new System.Drawing.Point(272, 160);
			this.butMove.Name = "butMove";
			this.butMove.Size = new System.Drawing.Size(24, 23);
			this.butMove.TabIndex = 3;
			this.butMove.Click += new System.EventHandler(this.butMove_click);
			// 
			// butChange
			// 
			this.butChange.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.butChange.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butChange.Location = new System.Drawing.Point(96, 160);
			this.butChange.Name = "butChange";
			this.butChange.Size = new System.Drawing.Size(80, 23);
			this.butChange.TabIndex = 1;
			this.butChange.Text = "Изменить";
			// 
			// FindWCupeForm
			// 
			this.AcceptButton = this.butRead;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(305, 188);
			this.Controls.Add(this.butChange);
			this.Controls.Add(this.butMove);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butRead);
			this.Controls.Add(this.listBoxText);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindWCupeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Мастер шкафов - Поиск";
			this.ResumeLayout(false);

		}
	}
}

using CyteRel.bCAD4;


using drarebex.sys;
using ContBase;
using drarebex.geom.g3D;

namespace drarebex.util.editor
{
	/// <summary>
	/// Selects and stores the collection of objects containing the curve of arbitrary shape.
	/// </summary>
	/// <remarks>The curve can not allow reflexes.
	/// Закрытая кривая не должна содержать рефлексов.
	/// Элементы кривой не должны дублироваться.
	/// Элементы кривой могут содержать дуги, которые не должны быть повернуты на угол
	/// больший Pi.
	/// Элементы кривой редактированию не подлежат.
	/// После создания кривой и её закрытия можно дополнить кривую
	/// повторным запуском этого инструмента и выбором дополняемых
	/// элементов. Для дополнения элементами необходимо выбирать первые 
	/// элементы. Таким образом создаётся замкнутый контур, для
	/// инструментов требующих замкнутых контуров с меньшим 
	/// количеством единиц памяти, чем было бы, если бы 
	/// контур создавался расчленением элементов и селекцией
	/// ребёр.
	/// </remarks>
    public class SelObjsContour : SelObjs
    {
		#region Fields
		/// <summary>	Defines the roundness of a curve.</summary>
		private bool m_mastClosed = true;
        /// <summary>
        /// The chain of curves being collected. onCancel clears it, and RemoveObject works only on
        /// its ends.
        /// </summary>
        private ContPath m_contPath;
		protected int m_addItemResult = 0;

        #endregion

        #region Properties
		/// <summary> Gets the curve defined by the collection of objects.</summary>
        public ContPath Contour { get { return this.m_contPath; } }
        
		// -- Свойства плоскости / пронанства
		public bool PlaneContour { get { return this.m_contPath.PlaneContour; } }

		/// <summary> Gets or sets the roundness of a curve. </summary>
		public bool MastClosed { get { return m_mastClosed; } set { m_mastClosed = value; } }

		/// <summary>
		/// Raw result code of the last addItem call; AddObject passes it to ContResult.getMessage
		/// when it reports a rejected item.
		/// </summary>
		public int AddItemResult { get { return m_addItemResult;}}

		/// <summary>	Сообщать о не добавлении элементов? </summary>
		protected bool m_msgOn = false;

		/// <summary>	Имя инструмента, обращающегося к объекту. </summary>
		private string m_toolName;
		/// <summary> Gets or sets the name of the tool using the object. </summary>
        public string ToolName { get { return this.m_toolName; } set { this.m_toolName = value; } }
        #endregion

        #region Constructions
		/// <summary>
		/// Class Constructor Sets three default properties.
		/// </summary>
		/// <param name="api">bCAD editor session.</param>
		/// <param name="planeContour"> Specifies the context (on the plane \ in space) of the future C </param>
		public SelObjsContour(bCADEditor api, bool planeContour):
            base(api, false)
        {

            // DontAsk, UseFrame and ObjectsType are set right after the base constructor, so they
            // override whatever it set.
            this.DontAsk = false;
            this.UseFrame = true;
            // The flags are added together as a bit mask, so each pick type must occupy its own
            // bit.
            this.ObjectsType = bCAD.pickElarc + bCAD.pickXpline;
			this.m_contPath = new ContPath(planeContour, null, false);
          
            // Имя инструмента, обращающегося к объекту.
			this.m_toolName = this.ToString();
        }
        #endregion
        
        #region SelObjs Implementation

        public override bool isCompatibleObject(int objID)
        {
            bool result = false;
            result = base.isCompatibleObject(objID);

            return result;
        }

        // Проверка на завершение курсом пути.
        public override AddingResult TestComplite()
        {
            // Checked first so a path ContPath already marked complete skips the end-point
            // comparison.
            if (this.m_contPath.Complete == true) return AddingResult.Completed;

            // Если отсутствуют добавленные элементы, то не о том и речь.
            if (this.m_contPath.Count == 0) return AddingResult.OK;
            // Проверка на совпадение крайних точек пути.
            // Эта проверка осуществляется отдельно от обычного алгоритма 
            // формирования пути, так как при обычном алгоритме этого совпадения
            // не может получиться.
            
            double[] BeginPoint = this.m_contPath.BeginPoint;
            double[] EndPoint = this.m_contPath.EndPoint;
            // The first comparison uses compareVert's default tolerance and the second allows 0.3
            // units, so ends within 0.3 count as closed.
            if (ContUtil.compareVert(BeginPoint, EndPoint))
            {
                return AddingResult.Completed;
            }
            else if (ContUtil.compareVert(BeginPoint, EndPoint,0.3))
                return AddingResult.Completed;
                
            return AddingResult.OK;
        }

		/// <summary>
		///  Attempts to add found object.
		///  <p>
		///  Объект, ID которого найден в результате селекции, 
		///  добавляется в цепочку.
		///   </p>
		///  <p>Тип объекта, ID которого найден при селекции, может быть 
		///  любого типа. Если объект принадлежит к тому типу объектов, кторые  
		///  <c>ContBase.ContPath</c> способен использовать, то объект записывается
		///  в цепочку, если не способен - объект игнорируется.
		///  </p>
		/// </summary>
		/// <param name="edt"> The object stores the currently selection. </param>
		/// <param name="objID">	</param>
		/// <returns></returns>
        public override AddingResult AddObject(util.editor.SelObjs edt, int objID)
        {
			AddingResult result = AddingResult.Error;
			
			// Добавляем элемент в путь и получаем количество элементов в пути.
			int lastIndex = this.m_contPath.Count;
			// Success is judged by comparing the count before and after the call, not by this
			// result code.
			this.m_addItemResult = this.m_contPath.addItem(ctxt, objID, false);
            // Проверяем на завершение пути и добавляем
			// выходные данные в результат работы метода.
			if (lastIndex < m_contPath.Count)
            {
				// The base selection is updated only after ContPath accepts the item, which keeps
				// the two lists in step.
				base.AddObject(edt, objID);
				result = (AddingResult)((m_contPath.Complete)?AddingResult.Completed: AddingResult.OK);
			}
			else
			{
				// A rejected item returns ContinueFirstPoint so picking continues; the message
				// appears only when m_msgOn is set.
				result = AddingResult.ContinueFirstPoint;
				if(m_msgOn)baseDir.traceErrorMessage(m_toolName, ContBase.ContResult.getMessage(m_addItemResult));
			}
            
            return result;
        }

		protected override AddingResult operateObjects(int[] obj)
		{
			// Messages are turned on only for a single pick, so a frame selection with many
			// rejected items stays silent.
			m_msgOn = (obj!=null && obj.Length<2);
			return base.operateObjects (obj);
		}
		
		/// <summary>
		///  An attempt to add numerous objects.
		///  <p>
		///  Объекты, ID которых найдены в результате селекции, добавляются в 
		///  цепочку. При добавлении каждого объекта инициируется добавление 
		///  другого объекта.
		///  </p>
		///  <p>Типы объектов, ID которых найдены при селекции, могут быть
		///  любыми. Если объект принадлежат к тому типу объектов, которые
		///  <c>ContBase.ContPath</c> способен использовать, то объекты 
		///  записываются в цепочку, если не способен - игнорируются. Объекты, 
		///  не подлежащие записи, отсеиваются в методе <c>isCompatibleObject</c>,
		///  перегруженном в этом классе.
		///  </p>
		/// </summary>
		/// <param name="objIDs">found ID objects.</param>
		/// <returns><c>AddingResult</c> if objects were added successfully;
		/// Else return absolutely value of the amount of objects defects added.</returns>
		protected override AddingResult TryAddSelected(int[] objIDs)
		{
			AddingResult result = operateObjects(objIDs);

			return result;
		}
  
		public override AddingResult RemoveObject(int objID)
		{
			AddingResult result = AddingResult.Error;
			// Only the first or last item can be removed, so the chain never gets a gap. An empty
			// contour makes the index Count - 1 invalid.
			if (m_contPath[0].m_item.ObjID == objID || 
				m_contPath[m_contPath.Count - 1].m_item.ObjID == objID)
			{
				if (m_contPath.removeItem(objID))
				{
					result = base.RemoveObject(objID);
				}
			}
			return result;
		}
        #endregion

        #region	Rad events
		/// <summary>
		/// In FirstPoint state a right click finishes an open contour that has items, and cancels
		/// otherwise; in other states the base class handles it.
		/// </summary>
		public override void onRButtonDw(int nFlags, double[] world)
		{
			if (_state == SelObjsStates.FirstPoint)
			{
				if (this.Contour.Count > 0 && this.m_mastClosed==false)
					this.onOk();
				else
					this.onCancel();
			}
			else 
				base.onRButtonDw(nFlags, world);
		}

		public override void onCancel()
        {
			// The contour is cleared before the base cancel so no partial chain remains after
			// cancelling.
			Contour.Clear();
            base.onCancel();
        }
		#endregion
	}

}

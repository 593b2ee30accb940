using System;
using drarebex.xml;

namespace xml.proj
{
    /// <summary>
    /// Класс для построения дерева XML-документа.
    /// </summary>
    public class Project:drarebex.xml.Document
    {
        public static CyteRel.bCAD4.bCADEditor ctxt;
		public const string tag = "bCADProject";

		//внутренние объекты
		internal drarebex.xml.ComplexType version;
		internal xml.base_Renamed.CommonLabelType label;
		internal xml.proj.BOM bom;

        //необходимые поля
		internal fo.util.MatBankData dataBank;//файл с описаниями материалов и мебели
		public bool bankReady;//готовность банка
        internal fo.util.ObjectCreator oc;

        public Project(CyteRel.bCAD4.bCADEditor ctxt, int objectType)
            : base(tag)
        {

            Project.ctxt = ctxt;
            //---начало блока вывода шапки
            this.addElement(version = xml.base_Renamed.Constants.getVersion(), 1);

            // The trimmed model name is used for the label; if it is blank, the name from
            // getModelName(false) is used.
            string objectName = CyteRel.bCAD4.bCAD.getModelName(true);
            objectName = objectName.Trim();
            if (objectName.Length == 0)
            {
                objectName = CyteRel.bCAD4.bCAD.getModelName(false);
            }

            // генерация меток спецификации
            this.addElement(label = new xml.base_Renamed.CommonLabelType("Label", objectName, ""), 2);
            //---конец блока вывода шапки

            init();
        }

        /// <summary>
        /// Reads the material bank and creates all furniture objects with accessories and
        /// operations before the BOM is built, so generateXML depends on this order. The numbers
        /// passed to addElement give the element order.
        /// </summary>
        public virtual void init()
        {
            //создание объектов для работы
            dataBank = new fo.util.MatBankData();
            dataBank.readData();
            oc = new fo.util.ObjectCreator(ctxt);
            //передача в objectCreator банка
            oc.setBankData(dataBank.currencyList, dataBank.materialTree, dataBank._binding, dataBank.aTree, dataBank.cTree);
            oc.ApplicationType = 2;
            oc.FillAccessoryMaterials = true;
            oc.FillOperations = true;
            oc.CreateCommentObjects = false;
            oc.CreateAllMebelObjects = true;
            oc.createObjects(1, true);

            //генерация xml-дерева
            generateXML();

        }

		private void  generateXML()
		{
			//создание тегов xml-дерева о мебели и ее материалах
			this.addElement(bom = new xml.proj.BOM(dataBank, oc), 3);
		}
    }
}

/*
******************************************************************
   Файл 'BlockItem.cs'
   Класс 'BlockItem'
******************************************************************
*/

namespace drarebex.cid3 {

    /** Класс BlockItem. Блок*/
    public class BlockItem : BlockElement {

        protected internal PropertyString Name;//Имя блока, например UDC40
        protected internal PropertyDouble OX;//Case a  handles command(OX) 
        protected internal PropertyDouble OY;//Case b  handles command(OY) 
        protected internal PropertyDouble OZ;//Case c  handles command(OZ) 
        protected internal PropertyInteger Side;// "A" = 65, "B" = 66, "C" = 67 ...
        protected internal PropertyString Color;//цвет
        protected internal PropertyBoolean Visibility;//видимость
        /// <summary>
        /// Tech is created here but is not written by writeBody.
        /// </summary>
        protected internal TechElement Tech;//Дополнительные параметры - служебные

        //Конструктор
        public BlockItem()
            : base("BLOCK") {
            Name = new PropertyString("NAME");
            OX = new PropertyDouble("OX");
            OY = new PropertyDouble("OY");
            OZ = new PropertyDouble("OZ");
            Side = new PropertyInteger("SIDE");
            Color = new PropertyString("COLOR");
            Visibility = new PropertyBoolean("VISIBILITY");
            Tech = new TechElement();
        }

        public BlockItem(System.String name)
            : this() {// вызов конструктора по умолчанию
            setName(name);
        }

        public virtual void setName(System.String name) {
            Name.setValue(name);
        }

        /** Добавить элемент*/
        public virtual void addItem(BlockElement item) {
            // m_value is assumed to hold the ArrayList of child elements that the base class
            // keeps.
            System.Collections.ArrayList items = (System.Collections.ArrayList)m_value;
            items.Add(item);
        }

        /** Список объектов в текущий */
        public virtual void addItems(System.Collections.ArrayList items)//NOSONAR
        {
            System.Collections.ArrayList its = (System.Collections.ArrayList)m_value;
            its.AddRange(items);
        }

        /** Тело секции*/
        public override void writeBody(SupportClass.DataStream stream) {
            Name.write(stream);
            OX.write(stream);
            OY.write(stream);
            OZ.write(stream);
            Side.write(stream);
            Color.write(stream);
            Visibility.write(stream);
            // The block's own properties come first, then the child elements written by the base.
            base.writeBody(stream);// тело базового класса 
        }
    }
}

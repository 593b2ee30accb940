/*
******************************************************************
   Файл 'DocCID3.cs'
   Класс  'DocCID3'
******************************************************************
*/

namespace drarebex.cid3 {

    using System;
    using System.Collections;
    using static SupportClass;
    using drarebex.exp;

    /** Класс документа DocCID3. Документ CID3*/
    public class DocCID3 : DocExport {

        /// <summary>
        /// Blocks are written in the order they were added.
        /// </summary>
        private System.Collections.ArrayList m_blocks = new System.Collections.ArrayList();// collection of BlockItem
        private BlockMainData MainData;

        /* BlockItem variables for working*/
        private BlockItem m_current;

        public DocCID3()
            : base() {

            m_x_ax = true;
            m_y_ax = true;
            m_z_ax = true;

            // The default panel sizes are 1000, 600 and 16 until setMainSizes is called.
            MainData = new BlockMainData(1000, 600, 16, null);

            //     Создаем блок WRK
            addBlock(new BlockItem("WRK"));

            // видимый
            m_current.Visibility.setValue(PropertyBoolean.Yes);
        }

        public static string tab = "    ";

        public override void write(DataStream stream) {

            // Section order is fixed: ID header, main data, parametric section, then the blocks.
            writeHeader(stream);

            MainData.write(stream);

            writeParamSec(stream);

            //записываем блоки
            for (int i = 0, len = m_blocks.Count; i < len; i++) {

                BlockItem item = (BlockItem)m_blocks[i];

                item.write(stream);
            }
        }

        // false - NEGATIVE - On the IA should normally go from right to left
        // true - POSITIVE - On the IA should normally go from left to right
        private bool m_x_ax = true;
        private bool m_y_ax = true;
        private bool m_z_ax = true;

        public virtual bool DirectionX {
            set {
                m_x_ax = value;
            }
        }

        public virtual bool DirectionY {

            set {
                m_y_ax = value;
            }
        }

        public virtual bool DirectionZ {

            set {
                m_z_ax = value;
            }
        }

        /** Устанавливает плоскость. Далее вызываем метод write*/
        public virtual void setMainSizes(double x, double y, double z) {
            MainData.setSizes(x, y, z);
        }

        /** Устанавливает плоскость. Далее вызываем метод write*/
        public virtual void setMainOrigin(double ox, double oy, double oz) {
            MainData.setOrigin(ox, oy, oz);
        }

        /** Добавляет элемент в конец списка*/
        public virtual void addBlock(BlockItem item) {
            if (item != null) {
                m_blocks.Add(item);
                // The most recently added block becomes the target of addItem and addItems; a null
                // item leaves the current block unchanged.
                m_current = item;
            }
        }

        /** Добавляет в текущий блок*/
        public virtual void addItem(BlockElement item) {

            if (item != null) {

                m_current.addItem(item);
            }
        }

        /* Список объектов в текущий */
        public virtual void addItems(System.Collections.ArrayList items)//NOSONAR
        {
            if (items != null) {
                m_current.addItems(items);
            }
        }

        /** Секцию заголовка документа*/
        private void writeHeader(DataStream stream) {
            writeln(stream, "BEGIN ID CID3");
            writeln(stream, tab + "'=");
            writeln(stream, tab + "REL= 3.10");
            String sx = (m_x_ax) ? "+" : "-";
            String sy = (m_y_ax) ? "+" : "-";
            String sz = (m_z_ax) ? "+" : "-";
            // Each axis direction is written as + (true) or -; for example "AXIS= x+,y-,z+".
            writeln(stream, tab + "AXIS= x" + sx + ",y" + sy + ",z" + sz);
            writeln(stream, "END ID");
        }

        /** Секцку BEGIN PARAMETRIC SECTION*/
        private void writeParamSec(DataStream stream) {
            writeln(stream);
            writeln(stream, "BEGIN PARAMETRIC SECTION");
            writeln(stream);
            writeln(stream, "[ 0.0 ] PROGETTO  _68 (");
            // The values come from MainData, so setMainSizes must be called before write for them
            // to take effect. ToString uses the current culture, which can produce a comma decimal
            // separator.
            writeln(stream, tab + tab + "LPX = " + MainData.LX.m_value.ToString() + " \"Width\"");
            writeln(stream, tab + tab + ", LPY = " + MainData.LY.m_value.ToString() + " \"Height\"");
            writeln(stream, tab + tab + ", LPZ = " + MainData.LZ.m_value.ToString() + " \"Thickness\"");
            writeln(stream, tab + ") EOS");
            writeln(stream);
            writeln(stream, "END PARAMETRIC SECTION");
            writeln(stream);
        }
       
    }
}

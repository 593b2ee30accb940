/*
 * Turns the shelf options for one section into a doubly linked list of positioned Shelf objects.
 * Callers set the configuration fields and then call getShelfList, which picks a builder by
 * m_type. Each builder appends shelves to a list in a fixed order: the bottom shelf first, then
 * for line sections the bread store, bread items and baskets, then regular shelves from the 600
 * size down to the 300 size. It then computes one equal vertical gap from the height table,
 * assigns Y positions upward from 179 and links the list. All inputs live in fields, and each call
 * builds new Shelf objects from the current settings.
 */
using System;
using System.Collections;
using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving {
    public class ShelfHelper {
        /// <summary>
        /// Color passed unchanged to every shelf and basket constructor except BreadShelf.
        /// </summary>
        internal int m_color;

        /// <summary>
        /// Selects the builder in getShelfList: 0 and 3 share the line builder, 5 gives no list,
        /// and only 0 and 3 allow a bread store.
        /// </summary>
        internal int m_type;
        /// <summary>
        /// Index 0 to 6 into the table in getFreeSpaceForShelfs; any other value throws when a list
        /// is built.
        /// </summary>
        internal int m_hIdx;
        /// <summary>
        /// Width index handed to shelves and baskets; bread shelves, trays and the bread store are
        /// added only when it is 1.
        /// </summary>
        internal int m_wIdx;
        /// <summary>
        /// Bottom shelf depth index, passed on plus one, so 0 becomes depth code 1, the code used
        /// for the 300 shelves.
        /// </summary>
        internal int m_dBotIdx;
        /// <summary>
        /// When true, 200 is taken off the free height before the gaps are computed.
        /// </summary>
        internal bool m_friese;

        // bottom shelf
        internal bool m_botShelf = false;
        /// <summary>
        /// These bottom flags matter only when m_botShelf is set; m_botShelf also removes one gap
        /// from the count in getShelfsDelta.
        /// </summary>
        internal bool m_botShelfFenceL = false;
        internal bool m_botShelfFenceR = false;
        internal bool m_botShelfFenceF = false;
        internal bool m_botShelfPriceHolder = false;

        /// <summary>
        /// Takes effect only together with a bottom shelf, width index 1 and type 0 or 3, as
        /// checked in isBreadStoreExist.
        /// </summary>
        internal bool m_botBreadStore = false;

        // shelf params

        internal int m_shelf300Qty = 0;
        /// <summary>
        /// Counts of regular shelves; the builders map the 600, 500, 400 and 300 counts to depth
        /// codes 4, 3, 2 and 1.
        /// </summary>
        internal int m_shelf400Qty = 0;
        internal int m_shelf500Qty = 0;
        internal int m_shelf600Qty = 0;

        /// <summary>
        /// The angle flags are read only by the line builder; the external and internal angle
        /// builders always pass false.
        /// </summary>
        internal bool m_shelf300Ang = false;
        internal bool m_shelf400Ang = false;

        internal bool m_shelf300PriceHolder = false;
        internal bool m_shelf300FenceL = false;
        internal bool m_shelf300FenceR = false;
        internal bool m_shelf300FenceF = false;

        internal bool m_shelf400PriceHolder = false;
        internal bool m_shelf400FenceL = false;
        internal bool m_shelf400FenceR = false;
        internal bool m_shelf400FenceF = false;

        internal bool m_shelf500PriceHolder = false;
        internal bool m_shelf500FenceL = false;
        internal bool m_shelf500FenceR = false;
        internal bool m_shelf500FenceF = false;

        internal bool m_shelf600PriceHolder = false;
        internal bool m_shelf600FenceL = false;
        internal bool m_shelf600FenceR = false;
        internal bool m_shelf600FenceF = false;

        // basket params

        internal int m_basket400Qty = 0;
        /// <summary>
        /// Deep baskets use depth code 3 for the 500 count and 2 for the 400 count; the plain
        /// basket always uses code 2.
        /// </summary>
        internal int m_basketDeep400Qty = 0;
        internal int m_basketDeep500Qty = 0;

        internal bool m_basket400PriceHolder = false;
        internal bool m_basketDeep400PriceHolder = false;
        internal bool m_basketDeep500PriceHolder = false;

        // bread store params

        internal int m_breadTray400Qty = 0;
        /// <summary>
        /// The 500 sizes use depth code 3 and the 400 sizes code 2; all are ignored unless m_wIdx
        /// is 1.
        /// </summary>
        internal int m_breadTray500Qty = 0;
        internal int m_breadShelf400Qty = 0;
        internal int m_breadShelf500Qty = 0;

        internal bool m_breadTray400Ang = false;
        internal bool m_breadTray500Ang = false;
        internal bool m_breadShelf400Ang = false;
        internal bool m_breadShelf500Ang = false;

        // MISC
        internal bool m_leftSec = false;

        // Deep shelf

        public int m_shelf750Qty = 0;
        /// <summary>
        /// The 750 count and price holder flag are read only by getDeepShelfList.
        /// </summary>
        public bool m_shelf750PriceHolder = false;
        public bool m_shelf750FenceL = false;
        public bool m_shelf750FenceR = false;
        public bool m_shelf750FenceF = false;



        public ShelfHelper() {
        }

        /// <summary>
        /// For example, index 2 with m_friese set gives 1680 - 200 = 1480. Index 6 maps to 1470,
        /// which lies between the values for indexes 1 and 2.
        /// </summary>
        private double getFreeSpaceForShelfs() {
            double sub = (m_friese) ? -200 : 0;
            switch(m_hIdx) {
                case 0:
                    return 1050 + sub;
                case 1:
                    return 1260 + sub;
                case 2:
                    return 1680 + sub;
                case 3:
                    return 2100 + sub;
                case 4:
                    return 2310 + sub;
                case 5:
                    return 2520 + sub;
                case 6:
                    return 1470 + sub;
                default:
                    throw new Exception("Unknown H constant");
            }
        }

        /// <summary>
        /// The same test decides whether the bread store is added, whether it is left out of the
        /// gap count, and whether it is placed directly above the bottom shelf, so these three
        /// steps stay consistent.
        /// </summary>
        private bool isBreadStoreExist() {
            return m_botBreadStore && m_wIdx == 1 && m_botShelf && (m_type == 0 || m_type == 3);
        }

        private void addBottomSimpleShelf(ArrayList storage) {
            if(!m_botShelf) {
                return;
            }

            // The bottom variant passes false for the angle flag and true as the last argument,
            // where regular shelves pass false.
            SimpleShelf shelf = new SimpleShelf(
                        m_wIdx,
                        m_dBotIdx + 1,
                        m_color,
                        m_botShelfFenceL,
                        m_botShelfFenceR,
                        m_botShelfFenceF,
                        m_botShelfPriceHolder,
                        false,
                        true);
            storage.Add(shelf);
        }

        private void addBottomSimpleShelfDeep(ArrayList storage) {
            if(!m_botShelf) {
                return;
            }

            // The four-argument SimpleShelf constructor takes no depth or fence values; the bottom
            // shelf passes true last and the regular deep shelves pass false.
            SimpleShelf shelf = new SimpleShelf(
                        m_wIdx,
                        m_color,
                        m_botShelfPriceHolder,
                        true);
            storage.Add(shelf);
        }

        private void addBottomSimpleShelfExt(ArrayList storage) {
            if(!m_botShelf) {
                return;
            }

            SimpleExtAngShelf shelf = new SimpleExtAngShelf(
                        m_dBotIdx + 1,
                        m_color,
                        m_botShelfFenceL,
                        m_botShelfFenceR,
                        m_botShelfFenceF,
                        m_botShelfPriceHolder,
                        false,
                        true);
            storage.Add(shelf);
        }

        private void addBottomSimpleShelfInt(ArrayList storage) {
            if(!m_botShelf) {
                return;
            }

            SimpleIntAngShelf shelf = new SimpleIntAngShelf(
                        m_dBotIdx + 1,
                        m_color,
                        m_botShelfFenceL,
                        m_botShelfFenceR,
                        m_botShelfFenceF,
                        m_botShelfPriceHolder,
                        false,
                        true);
            storage.Add(shelf);
        }

        private void addBottomSimpleShelfHex(ArrayList storage) {
            if(!m_botShelf) {
                return;
            }

            // Hexagon shelves take only a price holder flag plus m_leftSec, with no fences.
            HexagonShelf shelf = new HexagonShelf(
                        m_dBotIdx + 1,
                        m_color,
                        m_botShelfPriceHolder,
                        true,
                        m_leftSec);
            storage.Add(shelf);
        }

        private void addBreadStore(ArrayList storage) {
            if(!isBreadStoreExist()) {
                return;
            }
            // The second BreadShelf argument separates the kinds here: 3 for the store, 1 for
            // bread shelves, 2 for trays. The store is fixed at depth code 3 and is never angled.
            BreadShelf bShelf = new BreadShelf(3, 3, false);
            storage.Add(bShelf);
        }

        private void addBreadShelfs(ArrayList storage, int qty, int d, bool ang) {
            // Uses the same width rule as the bread store, so bread items never appear unless
            // m_wIdx is 1.
            if(qty == 0 || m_wIdx != 1) {
                return;
            }
            BreadShelf bShelf;
            for(int i = 0; i < qty; i++) {
                bShelf = new BreadShelf(d, 1, ang);
                storage.Add(bShelf);
            }
        }

        private void addBreadTrays(ArrayList storage, int qty, int d, bool ang) {
            if(qty == 0 || m_wIdx != 1) {
                return;
            }

            BreadShelf bShelf;
            for(int i = 0; i < qty; i++) {
                bShelf = new BreadShelf(d, 2, ang);
                storage.Add(bShelf);
            }
        }

        /// <summary>
        /// Deep baskets take the given depth and pass true; addBasket fixes depth code 2 and passes
        /// false.
        /// </summary>
        private void addDeepBasket(ArrayList storage, int qty, int w, int d, bool priceHolder) {
            if(qty == 0) {
                return;
            }
            BasketShelf bsSh;
            for(int i = 0; i < qty; i++) {
                bsSh = new BasketShelf(w, d, m_color, true, priceHolder);
                storage.Add(bsSh);
            }
        }

        private void addBasket(ArrayList storage, int qty, int w, bool priceHolder) {
            if(qty == 0) {
                return;
            }
            BasketShelf bsSh;
            for(int i = 0; i < qty; i++) {
                bsSh = new BasketShelf(w, 2, m_color, false, priceHolder);
                storage.Add(bsSh);
            }
        }

        /// <summary>
        /// No zero check is needed, because a quantity of 0 or less leaves the loop empty.
        /// </summary>
        private void addSimpleShelfDeep(ArrayList storage, int qty, bool priceHolder) {
            SimpleShelf shelf;
            for(int i = 0; i < qty; i++) {
                shelf = new SimpleShelf(m_wIdx, m_color, priceHolder, false);
                storage.Add(shelf);
            }
        }

        private void addSimpleShelf(
                    ArrayList storage,
                    int qty,
                    int d,
                    bool fenceL,
                    bool fenceR,
                    bool fenceB,
                    bool priceHolder,
                    bool ang) {

            SimpleShelf shelf;
            for(int i = 0; i < qty; i++) {
                shelf =
                            new SimpleShelf(m_wIdx, d, m_color, fenceL, fenceR, fenceB, priceHolder, ang, false);
                storage.Add(shelf);
            }

        }

        private void addSimpleShelfExt(ArrayList storage,
                    int qty,
                    int d,
                    bool fenceL,
                    bool fenceR,
                    bool fenceB,
                    bool priceHolder,
                    bool ang) {
            SimpleExtAngShelf shelf;

            for(int i = 0; i < qty; i++) {
                shelf = new SimpleExtAngShelf(d, m_color, fenceL, fenceR, fenceB, priceHolder, ang, false);
                storage.Add(shelf);
            }
        }

        private void addSimpleShelfInt(ArrayList storage, int qty, int d, bool fenceL, bool fenceR, bool fenceB, bool priceHolder, bool ang) {
            SimpleIntAngShelf shelf;

            for(int i = 0; i < qty; i++) {
                shelf = new SimpleIntAngShelf(d, m_color, fenceL, fenceR, fenceB, priceHolder, ang, false);
                storage.Add(shelf);
            }
        }

        private void addSimpleShelfHex(ArrayList storage, int qty, int d, bool priceHolder) {
            HexagonShelf shelf;
            for(int i = 0; i < qty; i++) {
                shelf = new HexagonShelf(d, m_color, priceHolder, false, m_leftSec);
                storage.Add(shelf);
            }
        }

        /// <summary>
        /// Spreads the height left after all shelf heights over the gaps. Suppose hIdx 1 (1260), no
        /// m_friese, a bottom shelf and two shelves, each 30 high. Then 1260 - 90 = 1170, the
        /// divisor is 3 + 1 - 1 = 3, and the gap is 390.
        /// </summary>
        private double getShelfsDelta(ArrayList storage, int freeZoneQty) {
            double sum = 0;
            int i;
            for(i = 0; i < storage.Count; i++) {
                sum += ((Shelf)storage[i]).getH();
            }
            double freeSpace = getFreeSpaceForShelfs() - sum;
            // The bottom shelf and bread store sit at fixed positions with no gap below them, so
            // they are subtracted. freeZoneQty adds that many gaps above the top shelf. With a
            // deep list holding only a bottom shelf the divisor is 0, so the double result is
            // Infinity or NaN, but setShelfsYPos then has no shelf left to apply it to.
            return freeSpace / (storage.Count + freeZoneQty - ((m_botShelf) ? 1 : 0) - ((isBreadStoreExist()) ? 1 : 0));
        }

        private double getShelfsDelta(ArrayList storage) {
            return getShelfsDelta(storage, 1);
        }

        /// <summary>
        /// Rounds halves up for non-negative values, for example 12.5 gives 13 and 12.4 gives 12.
        /// </summary>
        private int getIntValue(double val) {
            return (int)(val + 0.5);
        }

        private Shelf getShelfWithIdx(ArrayList vec, int idx) {
            return (Shelf)vec[idx];
        }

        /// <summary>
        /// Relies on the builders' order: when present, the bottom shelf is at index 0 and the
        /// bread store comes next, and both are stacked directly from 179 with no gap.
        /// </summary>
        private void setShelfsYPos(ArrayList storage, double delta) {
            int idx = 0;

            double currentY = 179;
            Shelf current;
            if(m_botShelf) {
                current = getShelfWithIdx(storage, idx++);
                current.setYPos(getIntValue(currentY));
                currentY += current.getH();
            }

            if(isBreadStoreExist()) {
                current = getShelfWithIdx(storage, idx++);
                current.setYPos(getIntValue(currentY));
                currentY += current.getH();
            }

            for(int i = idx; i < storage.Count; i++) {
                current = getShelfWithIdx(storage, i);
                // currentY tracks the top of the latest shelf. Continuing the example, the bottom
                // shelf sits at 179 and brings currentY to 209. A next shelf 30 high with
                // getAboveZeroVal 10 brings currentY to 209 + 390 + 30 = 629, so its Y is 619.
                currentY += delta + current.getH();
                current.setYPos(getIntValue(currentY - current.getAboveZeroVal()));
            }
        }

        /// <summary>
        /// Links neighbours both ways in list order, which is bottom-up, and returns the first
        /// shelf; storage must not be empty.
        /// </summary>
        private Shelf tieObjects(ArrayList storage) {
            Shelf toReturn = getShelfWithIdx(storage, 0);
            Shelf current = toReturn;

            for(int i = 1; i < storage.Count; i++) {
                current.setNext(getShelfWithIdx(storage, i));
                current.getNext().setPrev(current);
                current = current.getNext();
            }
            return toReturn;
        }

        /// <summary>
        /// The bottom shelf and bread store must be added before anything else, because
        /// setShelfsYPos reads them from the first indexes.
        /// </summary>
        private Shelf getSecLineShelfList() {
            ArrayList storage = ArrayList.Synchronized(new ArrayList(10));

            // Проставтяем полку
            addBottomSimpleShelf(storage);


            // Добавляем полки под хлебобулочные изделия
            addBreadStore(storage);
            addBreadShelfs(storage, m_breadShelf500Qty, 3, m_breadShelf500Ang);
            addBreadShelfs(storage, m_breadShelf400Qty, 2, m_breadShelf400Ang);
            addBreadTrays(storage, m_breadTray500Qty, 3, m_breadTray500Ang);
            addBreadTrays(storage, m_breadTray400Qty, 2, m_breadTray400Ang);
            addDeepBasket(storage, m_basketDeep500Qty, m_wIdx, 3, m_basketDeep500PriceHolder);
            addDeepBasket(storage, m_basketDeep400Qty, m_wIdx, 2, m_basketDeep400PriceHolder);
            addBasket(storage, m_basket400Qty, m_wIdx, m_basket400PriceHolder);

            // добавляем обычные полки
            addSimpleShelf(
                        storage,
                        m_shelf600Qty,
                        4,
                        m_shelf600FenceL,
                        m_shelf600FenceR,
                        m_shelf600FenceF,
                        m_shelf600PriceHolder,
                        false);
            addSimpleShelf(
                        storage,
                        m_shelf500Qty,
                        3,
                        m_shelf500FenceL,
                        m_shelf500FenceR,
                        m_shelf500FenceF,
                        m_shelf500PriceHolder,
                        false);
            addSimpleShelf(
                        storage,
                        m_shelf400Qty,
                        2,
                        m_shelf400FenceL,
                        m_shelf400FenceR,
                        m_shelf400FenceF,
                        m_shelf400PriceHolder,
                        m_shelf400Ang);
            addSimpleShelf(
                        storage,
                        m_shelf300Qty,
                        1,
                        m_shelf300FenceL,
                        m_shelf300FenceR,
                        m_shelf300FenceF,
                        m_shelf300PriceHolder,
                        m_shelf300Ang);

            // With nothing configured the builder returns null, because tieObjects would fail on
            // index 0.
            if(storage.Count == 0) {
                return null;
            }

            double delta = getShelfsDelta(storage);
            setShelfsYPos(storage, delta);

            return tieObjects(storage);
        }

        /// <summary>
        /// Same as the line builder minus bread items and baskets, with the angle flag always
        /// false.
        /// </summary>
        private Shelf getSecAngExtShelfList() {
            ArrayList storage = ArrayList.Synchronized(new ArrayList(10));

            addBottomSimpleShelfExt(storage);
            addSimpleShelfExt(
                        storage,
                        m_shelf600Qty,
                        4,
                        m_shelf600FenceL,
                        m_shelf600FenceR,
                        m_shelf600FenceF,
                        m_shelf600PriceHolder,
                        false);
            addSimpleShelfExt(
                        storage,
                        m_shelf500Qty,
                        3,
                        m_shelf500FenceL,
                        m_shelf500FenceR,
                        m_shelf500FenceF,
                        m_shelf500PriceHolder,
                        false);
            addSimpleShelfExt(
                        storage,
                        m_shelf400Qty,
                        2,
                        m_shelf400FenceL,
                        m_shelf400FenceR,
                        m_shelf400FenceF,
                        m_shelf400PriceHolder,
                        false);
            addSimpleShelfExt(
                        storage,
                        m_shelf300Qty,
                        1,
                        m_shelf300FenceL,
                        m_shelf300FenceR,
                        m_shelf300FenceF,
                        m_shelf300PriceHolder,
                        false);

            if(storage.Count == 0) {
                return null;
            }

            double delta = getShelfsDelta(storage);
            setShelfsYPos(storage, delta);
            return tieObjects(storage);
        }

        private Shelf getSecAngIntShelfList() {
            ArrayList storage = ArrayList.Synchronized(new ArrayList(10));

            addBottomSimpleShelfInt(storage);
            addSimpleShelfInt(
                        storage,
                        m_shelf600Qty,
                        4,
                        m_shelf600FenceL,
                        m_shelf600FenceR,
                        m_shelf600FenceF,
                        m_shelf600PriceHolder,
                        false);
            addSimpleShelfInt(
                        storage,
                        m_shelf500Qty,
                        3,
                        m_shelf500FenceL,
                        m_shelf500FenceR,
                        m_shelf500FenceF,
                        m_shelf500PriceHolder,
                        false);
            addSimpleShelfInt(
                        storage,
                        m_shelf400Qty,
                        2,
                        m_shelf400FenceL,
                        m_shelf400FenceR,
                        m_shelf400FenceF,
                        m_shelf400PriceHolder,
                        false);
            addSimpleShelfInt(
                        storage,
                        m_shelf300Qty,
                        1,
                        m_shelf300FenceL,
                        m_shelf300FenceR,
                        m_shelf300FenceF,
                        m_shelf300PriceHolder,
                        false);

            if(storage.Count == 0) {
                return null;
            }

            double delta = getShelfsDelta(storage);
            setShelfsYPos(storage, delta);
            return tieObjects(storage);
        }

        /// <summary>
        /// Adds the same four size counts as hexagon shelves, using only their price holder flags.
        /// </summary>
        private Shelf getHexagonShelfList() {
            ArrayList storage = ArrayList.Synchronized(new ArrayList(10));

            // Проставтяем полку
            addBottomSimpleShelfHex(storage);

            // добавляем полки
            addSimpleShelfHex(storage, m_shelf600Qty, 4, m_shelf600PriceHolder);
            addSimpleShelfHex(storage, m_shelf500Qty, 3, m_shelf500PriceHolder);
            addSimpleShelfHex(storage, m_shelf400Qty, 2, m_shelf400PriceHolder);
            addSimpleShelfHex(storage, m_shelf300Qty, 1, m_shelf300PriceHolder);

            if(storage.Count == 0) {
                return null;
            }

            double delta = getShelfsDelta(storage);
            setShelfsYPos(storage, delta);
            return tieObjects(storage);
        }

        private Shelf getDeepShelfList() {
            ArrayList storage = ArrayList.Synchronized(new ArrayList(10));

            // Проставтяем полку
            addBottomSimpleShelfDeep(storage);

            addSimpleShelfDeep(storage, m_shelf750Qty, m_shelf750PriceHolder);

            if(storage.Count == 0) {
                return null;
            }

            // Passing 0 leaves no gap above the top deep shelf, so that shelf ends exactly at the
            // free height.
            double delta = getShelfsDelta(storage, 0);
            setShelfsYPos(storage, delta);

            return tieObjects(storage);
        }

        /// <summary>
        /// Types 0 and 3 build the same list, type 5 returns null, and other unlisted values throw
        /// ApplicationException. A builder returns null when no shelf is configured, and an unknown
        /// m_hIdx throws from getFreeSpaceForShelfs.
        /// </summary>
        public virtual Shelf getShelfList() {
            switch(m_type) {
                case 0:
                    return getSecLineShelfList();
                case 1:
                    return getSecAngExtShelfList();
                case 2:
                    return getSecAngIntShelfList();
                case 3:
                    return getSecLineShelfList();
                case 4:
                    return getHexagonShelfList();
                case 5:
                    return null;
                case 6:
                    return getDeepShelfList();
                default:
                    throw new ApplicationException("Unknown section type");
            }
        }
    }
}

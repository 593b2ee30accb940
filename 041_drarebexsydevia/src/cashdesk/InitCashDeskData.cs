/*
 * Builds a fixed catalogue of preconfigured cash desk models and collects them into one
 * CashDeskData object. The constructor creates the container and then calls six virtual methods in
 * a fixed order, one per model family. Each method builds a fresh desk object per entry, sets its
 * name and numeric settings, and passes it to addCashDesk. Callers read the finished catalogue
 * through the public _data field. Entries reach addCashDesk in source order, family by family,
 * with 77 calls in all: 4 M, 17 L, 17 XL, 9 Dual, 15 L Max and 15 XL Max.
 */
namespace drarebex.sydevia.cashdesk
{
    /// <summary>
    /// Holds no logic beyond construction; all state lives in _data, which the add methods fill and
    /// outside code reads after the constructor returns.
    /// </summary>
    public class InitCashDeskData
    {
        /// <summary>
        /// The public field is both the target of every add method and the result that callers
        /// consume, so it must be assigned before any add method runs; reassigning it from outside
        /// after construction drops every entry added so far.
        /// </summary>
        public CashDeskData _data;
        /// <summary>
        /// The call order fixes the order in which families reach addCashDesk: M, then L, XL, Dual,
        /// L Max and XL Max. Because these methods are virtual and are called from the base
        /// constructor, an override in a derived class runs before that derived class's own
        /// constructor body, so an override must not depend on state that body sets up.
        /// </summary>
        public InitCashDeskData()
        {
            // Created first because every add method below writes into it; moving this line after
            // any add call would make that call dereference a null field.
            _data = new CashDeskData();
            // Each family method is self-contained and can be overridden to replace or extend one
            // family without touching the others; removing a call removes that whole family from
            // the catalogue.
            addStreamM();
            addStreamL();
            addStreamXL();
            addStreamDual();
            addStreamLMax();
            addStreamXLMax();
        }

        /// <summary>
        /// Adds four M desks that differ only in their CashDeskType value, set through properties
        /// rather than the raw fields used by the other families. The name suffix follows the enum
        /// member: SIMPLE gets no suffix, while E, EN and N appear as -E, -EN and -N after the
        /// shared Stream-M-150 stem.
        /// </summary>
        public virtual void addStreamM()
        {
            // A new object is built for every entry, and the local variable is only rebound to the
            // next one, so each added desk keeps the values set for it.
            StreamM cashdesk = new StreamM();
            // The type is set before Name, but the two are independent assignments; what the type
            // changes inside the desk is up to StreamM.
            cashdesk.CashDeskType = EnumStreamMTypes.SIMPLE;
            cashdesk.Name = "Stream-M-150";
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamM();
            cashdesk.CashDeskType = EnumStreamMTypes.E;
            cashdesk.Name = "Stream-M-150-E";
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamM();
            cashdesk.CashDeskType = EnumStreamMTypes.EN;
            cashdesk.Name = "Stream-M-150-EN";
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamM();
            cashdesk.CashDeskType = EnumStreamMTypes.N;
            cashdesk.Name = "Stream-M-150-N";
            _data.addCashDesk(cashdesk);
        }
        /// <summary>
        /// Adds seventeen L desks by writing five fields per entry. Across this list the values
        /// follow the names: an S in the name gives m_scannerCaseSize 1, otherwise 2; a T suffix
        /// gives m_buyerPlane 2, otherwise 1; T90, T120 and T150 carry m_buyerPlaneH 1000, 1300 and
        /// 1600; and m_setExtraSupport is true exactly for the entries whose m_buyerPlaneH is 1300
        /// or 1600.
        /// </summary>
        public virtual void addStreamL()
        {
            // The first four entries have no T suffix, so m_buyerPlane is 1; their m_storageH and
            // m_buyerPlaneH pairs run 660/770, 770/770, 770/1000 and 1000/1000.
            StreamL cashdesk = new StreamL();
            cashdesk._name = "Stream-L-200";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 1;
            cashdesk.m_storageH = 660;
            cashdesk.m_buyerPlaneH = 770;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-210";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 1;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 770;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-230";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 1;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-260";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 1;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            // From here on m_buyerPlane is 2. The three T90 entries keep m_buyerPlaneH at 1000 and
            // step m_storageH through 660, 770 and 1000, with extra support still off.
            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-220-T90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 660;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-230-T90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-260-T90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            // First entry with m_setExtraSupport true; it coincides with the first m_buyerPlaneH
            // of 1300. Every later entry in this method with 1300 or 1600 sets the flag, and every
            // entry with 770 or 1000 leaves it false.
            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-260-T120";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-290-T120";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);

            // The T150 pair pairs m_buyerPlaneH 1600 with m_storageH 770 and then 1000, the same
            // storage steps as the T120 pair above.
            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-290-T150";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-320-T150";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);

            // Start of the six S entries: they repeat the T90, T120 and T150 storage and height
            // pairs used above but set m_scannerCaseSize to 1 instead of 2.
            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-200S-T90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 660;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-210S-T90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            // The S variants of T120 and T150 follow the same extra support rule as the others:
            // true here because m_buyerPlaneH is 1300.
            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-230S-T120";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-260S-T120";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-260S-T150";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);    

            // Last L entry; m_storageH 1000 with m_buyerPlaneH 1600 matches Stream-L-320-T150
            // except for the scanner case size of 1.
            cashdesk = new StreamL();
            cashdesk._name = "Stream-L-290S-T150";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);
        }
        /// <summary>
        /// Adds seventeen XL desks whose names and all five field values match the L list entry for
        /// entry; only the object type differs, so any difference in behaviour between the two
        /// families comes from StreamXL itself, and a change to one list does not carry over to the
        /// other.
        /// </summary>
        public virtual void addStreamXL()
        {
            // Same 660/770 pair, scanner case size 2 and single m_buyerPlane as Stream-L-200.
            StreamXL cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-200";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 1;
            cashdesk.m_storageH = 660;
            cashdesk.m_buyerPlaneH = 770;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-210";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 1;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 770;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-230";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 1;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-260";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 1;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            // The T90 block again sets m_buyerPlane to 2 and m_buyerPlaneH to 1000 while
            // m_storageH steps 660, 770, 1000.
            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-220-T90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 660;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-230-T90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-260-T90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            // As in the L list, m_setExtraSupport turns true together with m_buyerPlaneH reaching
            // 1300.
            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-260-T120";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-290-T120";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-290-T150";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-320-T150";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);

            // The S entries, with m_scannerCaseSize 1, again mirror the T90, T120 and T150 pairs
            // above them.
            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-200S-T90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 660;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-210S-T90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-230S-T120";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-260S-T120";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-260S-T150";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);

            // Final XL entry, identical in values to Stream-L-290S-T150.
            cashdesk = new StreamXL();
            cashdesk._name = "Stream-XL-290S-T150";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);
        }
        /// <summary>
        /// Adds nine Dual desks, which set two more fields than L and XL: m_storageHDual and
        /// m_buyerPlaneHDual alongside m_storageH and m_buyerPlaneH. The first four entries have
        /// m_buyerPlane 1 and no T suffix; the rest use 2. Extra support is on only for the T90/120
        /// entry, the single one whose m_buyerPlaneH reaches 1200.
        /// </summary>
        public virtual void addStreamDual()
        {
            // For Stream-Dual-330 the two height pairs are 770/770 and 660/770; only the second
            // storage value differs from Stream-Dual-340 below.
            StreamDual cashdesk = new StreamDual();
            cashdesk._name = "Stream-Dual-330";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 1;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 770;
            // The Dual fields are written after the shared ones and are set explicitly for every
            // entry in this method.
            cashdesk.m_storageHDual = 660;
            cashdesk.m_buyerPlaneHDual = 770;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamDual();
            cashdesk._name = "Stream-Dual-340";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 1;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 770;
            cashdesk.m_storageHDual = 770;
            cashdesk.m_buyerPlaneHDual = 770;
            _data.addCashDesk(cashdesk);
            // Stream-Dual-400 and Stream-Dual-420 raise the first pair to 1000/1000; the second
            // storage value, 770 or 1000, is again the only difference between them.
            cashdesk = new StreamDual();
            cashdesk._name = "Stream-Dual-400";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 1;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1000;
            cashdesk.m_storageHDual = 770;
            cashdesk.m_buyerPlaneHDual = 1000;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamDual();
            cashdesk._name = "Stream-Dual-420";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 1;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1000;
            cashdesk.m_storageHDual = 1000;
            cashdesk.m_buyerPlaneHDual = 1000;
            _data.addCashDesk(cashdesk);
            // The T90/90 entries use m_buyerPlaneH and m_buyerPlaneHDual of 900, unlike the T90
            // entries of the L and XL lists, which use 1000.
            cashdesk = new StreamDual();
            cashdesk._name = "Stream-Dual-400-T90/90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 900;
            cashdesk.m_storageHDual = 770;
            cashdesk.m_buyerPlaneHDual = 900;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamDual();
            cashdesk._name = "Stream-Dual-420-T90/90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 900;
            cashdesk.m_storageHDual = 1000;
            cashdesk.m_buyerPlaneHDual = 900;
            _data.addCashDesk(cashdesk);
            // The two halves differ here: the first pair is 1000/1200, the dual pair 770/900, and
            // m_setExtraSupport is true.
            cashdesk = new StreamDual();
            cashdesk._name = "Stream-Dual-420-T90/120";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1200;
            cashdesk.m_storageHDual = 770;
            cashdesk.m_buyerPlaneHDual = 900;
            _data.addCashDesk(cashdesk);

            // The two S entries use scanner case size 1 and equal pairs on both halves, 660/1000
            // and then 770/1000. The letter before 90/90 in these two names is the Cyrillic Т,
            // while the three T90 names above use the Latin T, so code that matches entries by
            // name has to use the matching character.
            cashdesk = new StreamDual();
            cashdesk._name = "Stream-Dual-330S-Т90/90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 660;
            cashdesk.m_buyerPlaneH = 1000;
            cashdesk.m_storageHDual = 660;
            cashdesk.m_buyerPlaneHDual = 1000;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamDual();
            cashdesk._name = "Stream-Dual-340S-Т90/90";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 1;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1000;
            cashdesk.m_storageHDual = 770;
            cashdesk.m_buyerPlaneHDual = 1000;
            _data.addCashDesk(cashdesk);
        }
        /// <summary>
        /// Adds fifteen L Max desks, all with scanner case size 2 and m_buyerPlane 2. The suffix
        /// number maps to m_buyerPlaneH as T90 1000, T120 1300, T150 1600, T180 1900, T210 2200 and
        /// T240 2500. Unlike the L list, m_setExtraSupport stays false for T120 and turns true only
        /// from T150 upward. All names use the Cyrillic Т and end in max.
        /// </summary>
        public virtual void addStreamLMax()
        {
            // Within each of the T90, T120 and T150 groups, m_storageH steps 770, 1000, 1300 as
            // the first number in the name rises by 30.
            StreamLMax cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-230-Т90 max";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-260-Т90 max";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);
            // First use of m_storageH 1300, a value that appears only in the Max families.
            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-290-Т90 max";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1300;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);
            // T120 group: m_buyerPlaneH 1300 as in the L list, but m_setExtraSupport is false for
            // all three entries.
            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-260-Т120 max";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-290-Т120 max";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-320-Т120 max";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1300;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);
            // From this T150 entry onward every L Max entry sets m_setExtraSupport true.
            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-290-Т150 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-320-Т150 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-350-Т150 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1300;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);

            // The T180, T210 and T240 groups have only two entries each, with m_storageH 1000 and
            // 1300; 770 is not used above T150.
            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-350-Т180 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1900;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-380-Т180 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1300;
            cashdesk.m_buyerPlaneH = 1900;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-380-Т210 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 2200;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-410-Т210 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1300;
            cashdesk.m_buyerPlaneH = 2200;
            _data.addCashDesk(cashdesk);

            // Last group: m_buyerPlaneH 2500, the largest value set in this file, with storage
            // 1000 and then 1300.
            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-410-Т240 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 2500;
            _data.addCashDesk(cashdesk);

            cashdesk = new StreamLMax();
            cashdesk._name = "Stream-L-440-Т240 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1300;
            cashdesk.m_buyerPlaneH = 2500;
            _data.addCashDesk(cashdesk);
        }
        /// <summary>
        /// Adds fifteen XL Max desks whose names follow the L Max pattern with XL in place of L and
        /// whose field values match it entry for entry, including extra support starting at T150.
        /// </summary>
        public virtual void addStreamXLMax()
        {
            // Same 770/1000 pair and flags as Stream-L-230-Т90 max.
            StreamXLMax cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-230-Т90 max";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-260-Т90 max";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);
            // Storage 1300 with m_buyerPlaneH 1000, matching Stream-L-290-Т90 max.
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-290-Т90 max";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1300;
            cashdesk.m_buyerPlaneH = 1000;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-260-Т120 max";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-290-Т120 max";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-320-Т120 max";
            cashdesk.m_setExtraSupport = false;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1300;
            cashdesk.m_buyerPlaneH = 1300;
            _data.addCashDesk(cashdesk);
            // As in L Max, extra support switches on with the first T150 entry.
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-290-Т150 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 770;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-320-Т150 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-350-Т150 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1300;
            cashdesk.m_buyerPlaneH = 1600;
            _data.addCashDesk(cashdesk);

            // The T180 and T210 pairs each use storage 1000 then 1300 with m_buyerPlaneH 1900 and
            // 2200.
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-350-Т180 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 1900;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-380-Т180 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1300;
            cashdesk.m_buyerPlaneH = 1900;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-380-Т210 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 2200;
            _data.addCashDesk(cashdesk);
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-410-Т210 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1300;
            cashdesk.m_buyerPlaneH = 2200;
            _data.addCashDesk(cashdesk);

            // T240 entries close the list with m_buyerPlaneH 2500.
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-410-Т240 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1000;
            cashdesk.m_buyerPlaneH = 2500;
            _data.addCashDesk(cashdesk);

            // Final call to addCashDesk in the constructor sequence, so this desk is the last one
            // handed to _data.
            cashdesk = new StreamXLMax();
            cashdesk._name = "Stream-XL-440-Т240 max";
            cashdesk.m_setExtraSupport = true;
            cashdesk.m_scannerCaseSize = 2;
            cashdesk.m_buyerPlane = 2;
            cashdesk.m_storageH = 1300;
            cashdesk.m_buyerPlaneH = 2500;
            _data.addCashDesk(cashdesk);
        }
    }
}

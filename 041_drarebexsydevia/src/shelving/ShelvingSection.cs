/*
 * Holds the settings for one shelving section and moves them between the Windows registry, a
 * tagged binary stream and the ShelfHelper that builds its shelf list. Sections form a doubly
 * linked chain through Next and Prev, and each one keeps a placement transform built from the
 * previous section's transform. read() checks a two-long header and a name and type header,
 * creates the matching subclass, and lets readSection consume tag and value pairs until it meets
 * an unknown tag, which must be the -1 that write() appends. The geometry helpers turn height and
 * depth indices into lengths and block names, then place support, plug and back panel blocks
 * through BlocksAlias.LOADER. Call setInitialLoadParams before placing blocks, and call getShelf
 * on neighbouring sections before setShelfNeighbor links their shelves.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving {
    /// <summary>
    /// Base section: it owns every shared option field and the serialization, while read() creates
    /// one of the derived section classes according to the SEC_* value in the stream header.
    /// </summary>
    public class ShelvingSection {
        private const int TFORM_BEG = 10000;
        /// <summary>
        /// read() switches on these values, using the number that follows header tag 2, to pick the
        /// subclass to create, so each value has to stay unique and match the case list there.
        /// </summary>
        public const int SEC_LINE = 0;
        public const int SEC_ANG_EXT = 1;
        public const int SEC_ANG_INT = 2;
        public const int SEC_INSULAR = 3;
        public const int SEC_HEXAGON = 4;
        public const int SEC_SNAKE = 5;
        public const int SEC_DEEP = 6;
        /// <summary>
        /// These strings are the registry value names used by toRegistry and fromRegistry, so they
        /// are stored keys: changing a string makes values saved under the old name unreadable, and
        /// fromRegistry then falls back to the field defaults.
        /// </summary>
        protected internal const string TYPE = "Type";
        protected internal const string H = "H";
        protected internal const string W = "W";
        protected internal const string COLOR = "Color";
        protected internal const string SETHORZSUPPORT = "SetHorzSupport";
        protected internal const string BOTD = "BotDepth";
        protected internal const string BOTPLINTH = "BotPlinth";
        protected internal const string BOTSHELF = "BotShelf";
        protected internal const string BOTPRICEHOLDER = "BotPriceHolder";
        protected internal const string BOTFENCELEFT = "BotFrnceLeft";
        protected internal const string BOTFENCERIGHT = "BotFrnceRught";
        protected internal const string BOTFENCEFRONT = "BotFrnceFront";
        protected internal const string BOTBREADSTORE = "BotBreadStore";
        protected internal const string TOPPLUG = "TopPlug";
        protected internal const string FRIEZE = "Frieze";
        protected internal const string FRIEZED = "FriezeDepth";
        protected internal const string FRIEZETYPE = "FriezeType";
        protected internal const string FRIEZELAMP = "FriezeLamp";
        protected internal const string BACKSOLID420QTY = "BackSolidPlane420Qty";
        protected internal const string BACKSOLID210QTY = "BackSolidPlane210Qty";
        protected internal const string BACKPERFORATED420QTY = "BackPerforatedPlane420Qty";
        protected internal const string BACKPERFORATED210QTY = "BackPerforatedPlane210Qty";
        protected internal const string SHELF300QTY = "Shelf300Qty";
        protected internal const string SHELF300PRICEHOLDER = "Shelf300PriceHolder";
        protected internal const string SHELF300FENCEL = "Shelf300FenceLeft";
        protected internal const string SHELF300FENCER = "Shelf300FenceRight";
        protected internal const string SHELF300FENCEF = "Shelf300FenceFront";
        protected internal const string SHELFWITHANG300 = "InstallShelf300WithAng";
        protected internal const string SHELF400QTY = "Shelf400Qty";
        protected internal const string SHELF400PRICEHOLDER = "Shelf400PriceHolder";
        protected internal const string SHELF400FENCEL = "Shelf400FenceL";
        protected internal const string SHELF400FENCER = "Shelf400FenceR";
        protected internal const string SHELF400FENCEF = "Shelf400FenceF";
        protected internal const string SHELFWITHANG400 = "InstallShelf400WithAng";
        protected internal const string SHELF500QTY = "Shelf500Qty";
        protected internal const string SHELF500PRICEHOLDER = "Shelf500PriceHolder";
        protected internal const string SHELF500FENCEL = "Shelf500FenceL";
        protected internal const string SHELF500FENCER = "Shelf500FenceR";
        protected internal const string SHELF500FENCEF = "Shelf500FenceF";
        protected internal const string SHELF600QTY = "Shelf600Qty";
        protected internal const string SHELF600PRICEHOLDER = "Shelf600PriceHolder";
        protected internal const string SHELF600FENCEL = "Shelf600FenceL";
        protected internal const string SHELF600FENCER = "Shelf600FenceR";
        protected internal const string SHELF600FENCEF = "Shelf600FenceF";
        protected internal const string BASKET400QTY = "Basket400Qty";
        protected internal const string BASKET400PRICEHOLDER = "BASKET400PRICEHOLDER";
        protected internal const string BASKETDEEP400QTY = "BasketDeep400Qty";
        protected internal const string BASKETDEEP400PRICEHOLDER = "BasketDeep400PriceHolder";
        protected internal const string BASKETDEEP500QTY = "BasketDeep500Qty";
        protected internal const string BASKETDEEP500PRICEHOLDER = "BasketDeep500PriceHolder";
        protected internal const string BREADTRAY400QTY = "BreadTray400Qty";
        protected internal const string BREADTRAYWITHANG400 = "InstallBreadTray400WithAng";
        protected internal const string BREADTRAY500QTY = "BreadTray500Qty";
        protected internal const string BREADTRAYWITHANG500 = "InstallBreadTray500WithAng";
        protected internal const string BREADSHELF400QTY = "BreadShelf400Qty";
        protected internal const string BREADSHELFWITHANG400 = "InstallBreadShelf400WithAng";
        protected internal const string BREADSHELF500QTY = "BreadShelf500Qty";
        protected internal const string BREADSHELFWITHANG500 = "InstallBreadShelf500WithAng";
        /// <summary>
        /// Chain links to the neighbouring sections. The Next and Prev setters change only this
        /// side, so callers must set both ends to keep the chain consistent.
        /// </summary>
        private ShelvingSection m_next;
        private ShelvingSection m_prev;
        /// <summary>
        /// Head of the Shelf list that getShelf builds. The list is walked with getNext, and
        /// setShelfNeighbor needs it filled on this section and the next one.
        /// </summary>
        protected internal Shelf m_shelf;
        /// <summary>
        /// Placement of this section. It stays null until setTform runs or a stream supplies tag
        /// 10000, and writeBaseSection writes it only when it is non-null.
        /// </summary>
        private Tform m_secTf;
        public string m_name = string.Empty;
        /// <summary>
        /// Written under stream tag 10001 and copied into the static BlockLoader.SECTIONNUMBER by
        /// setInitialLoadParams. It stays -1 until it is assigned or read.
        /// </summary>
        protected internal int m_sectionNumber = -1;
        public int m_type;
        /// <summary>
        /// Height index from 0 to 6, as used by getVertSupportLen and getVertSupportBlockName. Any
        /// other value makes those helpers throw.
        /// </summary>
        public int m_h;
        public int m_w;
        public int m_color;
        public bool m_setHorzSupport;
        /// <summary>
        /// Depth index from 0 to 4, as accepted by getHorzSupportLen and getHorzSupportBlockName.
        /// </summary>
        public int m_botD;
        public bool m_botPlinth;
        public bool m_botShelf;
        public bool m_botPriceHolder;
        public bool m_botFenceL;
        public bool m_botFenceR;
        public bool m_botFenceF;
        public bool m_botBreadStore;
        public bool m_topPlug;
        public bool m_frieze;
        /// <summary>
        /// Depth index from 0 to 3 for the frieze helpers. Outside that range
        /// getFriezeHolderBlockName returns null and getHolderSize throws.
        /// </summary>
        public int m_friezeD;
        public int m_friezeType;
        public bool m_friezeLamp;
        /// <summary>
        /// The back panel counts default to -1, and loadBackSide loads nothing for any count of
        /// zero or less.
        /// </summary>
        public int m_backSolid420Qty;
        public int m_backSolid210Qty;
        public int m_backPerforated420Qty;
        public int m_backPerforated210Qty;
        public int m_shelf300Qty;
        public bool m_shelf300PriceHolder;
        public bool m_shelf300FenceL;
        public bool m_shelf300FenceR;
        public bool m_shelf300FenceF;
        public bool m_shelfWithAng300;
        public int m_shelf400Qty;
        public bool m_shelf400PriceHolder;
        public bool m_shelf400FenceL;
        public bool m_shelf400FenceR;
        public bool m_shelf400FenceF;
        public bool m_shelfWithAng400;
        public int m_shelf500Qty;
        public bool m_shelf500PriceHolder;
        public bool m_shelf500FenceL;
        public bool m_shelf500FenceR;
        public bool m_shelf500FenceF;
        public int m_shelf600Qty;
        public bool m_shelf600PriceHolder;
        public bool m_shelf600FenceL;
        public bool m_shelf600FenceR;
        public bool m_shelf600FenceF;
        public int m_basket400Qty;
        public bool m_basket400PriceHolder;
        public int m_basketDeep400Qty;
        public bool m_basketDeep400PriceHolder;
        public int m_basketDeep500Qty;
        public bool m_basketDeep500PriceHolder;
        public int m_breadTray400Qty;
        public bool m_breadTrayWithAng400;
        public int m_breadTray500Qty;
        public bool m_breadTrayWithAng500;
        public int m_breadShelf400Qty;
        public bool m_breadShelfWithAng400;
        public int m_breadShelf500Qty;
        public bool m_breadShelfWithAng500;

        /// <summary>
        /// Sets the defaults, and fromRegistry and readSection keep each default for any value the
        /// source lacks. Most fence and price holder flags start true, while the frieze, bread
        /// store and "with angle" options start false.
        /// </summary>
        public ShelvingSection() {
            m_next = null;
            m_prev = null;
            m_secTf = null;
            m_name = string.Empty;
            m_sectionNumber = -1;
            // Type -1 is none of the SEC_* values, so a section that has not been configured
            // cannot be taken for a real type.
            m_type = -1;
            m_h = 0;
            m_w = 0;
            m_color = 0;
            // getShelfHelper ANDs this flag with the bottom shelf and the bread store, so while it
            // is true those two options take effect as set.
            m_setHorzSupport = true;
            m_botD = 0;
            m_botPlinth = true;
            m_botShelf = true;
            m_botPriceHolder = true;
            m_botFenceL = true;
            m_botFenceR = true;
            m_botFenceF = true;
            m_botBreadStore = false;
            m_topPlug = true;
            m_frieze = false;
            m_friezeD = 0;
            m_friezeType = 1;
            m_friezeLamp = true;
            // -1 back panel quantities are carried through the registry and the stream unchanged.
            m_backSolid420Qty = -1;
            m_backSolid210Qty = -1;
            m_backPerforated420Qty = -1;
            m_backPerforated210Qty = -1;
            m_shelf300Qty = 0;
            m_shelf300FenceL = true;
            m_shelf300FenceR = true;
            m_shelf300FenceF = true;
            m_shelf300PriceHolder = true;
            m_shelfWithAng300 = false;
            m_shelf400Qty = 0;
            m_shelf400FenceL = true;
            m_shelf400FenceR = true;
            m_shelf400FenceF = true;
            m_shelf400PriceHolder = true;
            m_shelfWithAng400 = false;
            m_shelf500Qty = 0;
            m_shelf500FenceL = true;
            m_shelf500FenceR = true;
            m_shelf500FenceF = true;
            m_shelf500PriceHolder = true;
            m_shelf600Qty = 0;
            m_shelf600FenceL = true;
            m_shelf600FenceR = true;
            m_shelf600FenceF = true;
            m_shelf600PriceHolder = true;
            m_basket400Qty = 0;
            m_basket400PriceHolder = true;
            m_basketDeep400Qty = 0;
            m_basketDeep400PriceHolder = true;
            m_basketDeep500Qty = 0;
            m_basketDeep500PriceHolder = true;
            m_breadTray400Qty = 0;
            m_breadTrayWithAng400 = false;
            m_breadTray500Qty = 0;
            m_breadTrayWithAng500 = false;
            m_breadShelf400Qty = 0;
            m_breadShelfWithAng400 = false;
            m_breadShelf500Qty = 0;
            m_breadShelfWithAng500 = false;
        }

        /// <summary>
        /// Copies the configuration fields only. Chain links, m_name, m_sectionNumber, the
        /// transform and the shelf list stay as they are, so a copy can take another section's
        /// options without changing its position in the chain. A null argument throws on the first
        /// access.
        /// </summary>
        public virtual void copyFrom(ShelvingSection sec) {
            m_type = sec.m_type;
            m_h = sec.m_h;
            m_w = sec.m_w;
            m_color = sec.m_color;
            m_setHorzSupport = sec.m_setHorzSupport;
            m_botD = sec.m_botD;
            m_botPlinth = sec.m_botPlinth;
            m_botShelf = sec.m_botShelf;
            m_botPriceHolder = sec.m_botPriceHolder;
            m_botFenceL = sec.m_botFenceL;
            m_botFenceR = sec.m_botFenceR;
            m_botFenceF = sec.m_botFenceF;
            m_botBreadStore = sec.m_botBreadStore;
            m_topPlug = sec.m_topPlug;
            m_frieze = sec.m_frieze;
            m_friezeD = sec.m_friezeD;
            m_friezeType = sec.m_friezeType;
            m_friezeLamp = sec.m_friezeLamp;
            m_backSolid420Qty = sec.m_backSolid420Qty;
            m_backSolid210Qty = sec.m_backSolid210Qty;
            m_backPerforated420Qty = sec.m_backPerforated420Qty;
            m_backPerforated210Qty = sec.m_backPerforated210Qty;
            m_shelf300Qty = sec.m_shelf300Qty;
            m_shelf300FenceL = sec.m_shelf300FenceL;
            m_shelf300FenceR = sec.m_shelf300FenceR;
            m_shelf300FenceF = sec.m_shelf300FenceF;
            m_shelf300PriceHolder = sec.m_shelf300PriceHolder;
            m_shelfWithAng300 = sec.m_shelfWithAng300;
            m_shelf400Qty = sec.m_shelf400Qty;
            m_shelf400FenceL = sec.m_shelf400FenceL;
            m_shelf400FenceR = sec.m_shelf400FenceR;
            m_shelf400FenceF = sec.m_shelf400FenceF;
            m_shelf400PriceHolder = sec.m_shelf400PriceHolder;
            m_shelfWithAng400 = sec.m_shelfWithAng400;
            m_shelf500Qty = sec.m_shelf500Qty;
            m_shelf500FenceL = sec.m_shelf500FenceL;
            m_shelf500FenceR = sec.m_shelf500FenceR;
            m_shelf500FenceF = sec.m_shelf500FenceF;
            m_shelf500PriceHolder = sec.m_shelf500PriceHolder;
            m_shelf600Qty = sec.m_shelf600Qty;
            m_shelf600FenceL = sec.m_shelf600FenceL;
            m_shelf600FenceR = sec.m_shelf600FenceR;
            m_shelf600FenceF = sec.m_shelf600FenceF;
            m_shelf600PriceHolder = sec.m_shelf600PriceHolder;
            m_basket400Qty = sec.m_basket400Qty;
            m_basket400PriceHolder = sec.m_basket400PriceHolder;
            m_basketDeep400Qty = sec.m_basketDeep400Qty;
            m_basketDeep400PriceHolder = sec.m_basketDeep400PriceHolder;
            m_basketDeep500Qty = sec.m_basketDeep500Qty;
            m_basketDeep500PriceHolder = sec.m_basketDeep500PriceHolder;
            m_breadTray400Qty = sec.m_breadTray400Qty;
            m_breadTrayWithAng400 = sec.m_breadTrayWithAng400;
            m_breadTray500Qty = sec.m_breadTray500Qty;
            m_breadTrayWithAng500 = sec.m_breadTrayWithAng500;
            m_breadShelf400Qty = sec.m_breadShelf400Qty;
            m_breadShelfWithAng400 = sec.m_breadShelfWithAng400;
            m_breadShelf500Qty = sec.m_breadShelf500Qty;
            m_breadShelfWithAng500 = sec.m_breadShelfWithAng500;
        }

        /// <summary>
        /// Saves the current settings under the key that Utils.getParietalShelvingKey returns.
        /// fromRegistry() reads from the same key.
        /// </summary>
        public virtual void toRegistry() {
            Microsoft.Win32.RegistryKey registryKey = Utils.getParietalShelvingKey();
            toRegistry(registryKey);
        }

        /// <summary>
        /// Writes each option field as an int or boolean value under its constant name. The name,
        /// section number, transform and links are not stored, so the registry holds only the
        /// options.
        /// </summary>
        protected internal virtual void toRegistry(Microsoft.Win32.RegistryKey key) {
            drarebex.sys.reg.setInt(key, TYPE, m_type);
            drarebex.sys.reg.setInt(key, H, m_h);
            drarebex.sys.reg.setInt(key, W, m_w);
            drarebex.sys.reg.setInt(key, COLOR, m_color);
            drarebex.sys.reg.setBoolean(key, SETHORZSUPPORT, m_setHorzSupport);
            drarebex.sys.reg.setInt(key, BOTD, m_botD);
            drarebex.sys.reg.setBoolean(key, BOTPLINTH, m_botPlinth);
            drarebex.sys.reg.setBoolean(key, BOTSHELF, m_botShelf);
            drarebex.sys.reg.setBoolean(key, BOTPRICEHOLDER, m_botPriceHolder);
            drarebex.sys.reg.setBoolean(key, BOTFENCELEFT, m_botFenceL);
            drarebex.sys.reg.setBoolean(key, BOTFENCERIGHT, m_botFenceR);
            drarebex.sys.reg.setBoolean(key, BOTFENCEFRONT, m_botFenceF);
            drarebex.sys.reg.setBoolean(key, BOTBREADSTORE, m_botBreadStore);
            drarebex.sys.reg.setBoolean(key, TOPPLUG, m_topPlug);
            drarebex.sys.reg.setBoolean(key, FRIEZE, m_frieze);
            drarebex.sys.reg.setInt(key, FRIEZED, m_friezeD);
            drarebex.sys.reg.setInt(key, FRIEZETYPE, m_friezeType);
            drarebex.sys.reg.setBoolean(key, FRIEZELAMP, m_friezeLamp);
            drarebex.sys.reg.setInt(key, BACKSOLID420QTY, m_backSolid420Qty);
            drarebex.sys.reg.setInt(key, BACKSOLID210QTY, m_backSolid210Qty);
            drarebex.sys.reg.setInt(key, BACKPERFORATED420QTY, m_backPerforated420Qty);
            drarebex.sys.reg.setInt(key, BACKPERFORATED210QTY, m_backPerforated210Qty);
            drarebex.sys.reg.setInt(key, SHELF300QTY, m_shelf300Qty);
            drarebex.sys.reg.setBoolean(key, SHELF300PRICEHOLDER, m_shelf300PriceHolder);
            drarebex.sys.reg.setBoolean(key, SHELF300FENCEL, m_shelf300FenceL);
            drarebex.sys.reg.setBoolean(key, SHELF300FENCER, m_shelf300FenceR);
            drarebex.sys.reg.setBoolean(key, SHELF300FENCEF, m_shelf300FenceF);
            drarebex.sys.reg.setBoolean(key, SHELFWITHANG300, m_shelfWithAng300);
            drarebex.sys.reg.setInt(key, SHELF400QTY, m_shelf400Qty);
            drarebex.sys.reg.setBoolean(key, SHELF400PRICEHOLDER, m_shelf400PriceHolder);
            drarebex.sys.reg.setBoolean(key, SHELF400FENCEL, m_shelf400FenceL);
            drarebex.sys.reg.setBoolean(key, SHELF400FENCER, m_shelf400FenceR);
            drarebex.sys.reg.setBoolean(key, SHELF400FENCEF, m_shelf400FenceF);
            drarebex.sys.reg.setBoolean(key, SHELFWITHANG400, m_shelfWithAng400);
            drarebex.sys.reg.setInt(key, SHELF500QTY, m_shelf500Qty);
            drarebex.sys.reg.setBoolean(key, SHELF500PRICEHOLDER, m_shelf500PriceHolder);
            drarebex.sys.reg.setBoolean(key, SHELF500FENCEL, m_shelf500FenceL);
            drarebex.sys.reg.setBoolean(key, SHELF500FENCER, m_shelf500FenceR);
            drarebex.sys.reg.setBoolean(key, SHELF500FENCEF, m_shelf500FenceF);
            drarebex.sys.reg.setInt(key, SHELF600QTY, m_shelf600Qty);
            drarebex.sys.reg.setBoolean(key, SHELF600PRICEHOLDER, m_shelf600PriceHolder);
            drarebex.sys.reg.setBoolean(key, SHELF600FENCEL, m_shelf600FenceL);
            drarebex.sys.reg.setBoolean(key, SHELF600FENCER, m_shelf600FenceR);
            drarebex.sys.reg.setBoolean(key, SHELF600FENCEF, m_shelf600FenceF);
            drarebex.sys.reg.setInt(key, BASKET400QTY, m_basket400Qty);
            drarebex.sys.reg.setBoolean(key, BASKET400PRICEHOLDER, m_basket400PriceHolder);
            drarebex.sys.reg.setInt(key, BASKETDEEP400QTY, m_basketDeep400Qty);
            drarebex.sys.reg.setBoolean(key, BASKETDEEP400PRICEHOLDER, m_basketDeep400PriceHolder);
            drarebex.sys.reg.setInt(key, BASKETDEEP500QTY, m_basketDeep500Qty);
            drarebex.sys.reg.setBoolean(key, BASKETDEEP500PRICEHOLDER, m_basketDeep500PriceHolder);
            drarebex.sys.reg.setInt(key, BREADTRAY400QTY, m_breadTray400Qty);
            drarebex.sys.reg.setBoolean(key, BREADTRAYWITHANG400, m_breadTrayWithAng400);
            drarebex.sys.reg.setInt(key, BREADTRAY500QTY, m_breadTray500Qty);
            drarebex.sys.reg.setBoolean(key, BREADTRAYWITHANG500, m_breadTrayWithAng500);
            drarebex.sys.reg.setInt(key, BREADSHELF400QTY, m_breadShelf400Qty);
            drarebex.sys.reg.setBoolean(key, BREADSHELFWITHANG400, m_breadShelfWithAng400);
            drarebex.sys.reg.setInt(key, BREADSHELF500QTY, m_breadShelf500Qty);
            drarebex.sys.reg.setBoolean(key, BREADSHELFWITHANG500, m_breadShelfWithAng500);
        }

        /// <summary>
        /// Builds a section with constructor defaults and then overlays whatever the registry
        /// holds. The result is always the base type and never one of the subclasses that read()
        /// creates.
        /// </summary>
        public static ShelvingSection fromRegistry() {
            ShelvingSection res = new ShelvingSection();
            Microsoft.Win32.RegistryKey registryKey = Utils.getParietalShelvingKey();
            ShelvingSection.fromRegistry(res, registryKey);
            return res;
        }

        /// <summary>
        /// Each getter receives the field's current value as its fallback, so a missing registry
        /// value leaves that field unchanged. Reading into a freshly constructed section therefore
        /// yields constructor defaults for every absent entry.
        /// </summary>
        protected internal static void fromRegistry(ShelvingSection res, Microsoft.Win32.RegistryKey key) {
            res.m_type = drarebex.sys.reg.getInt(key, TYPE, res.m_type);
            res.m_h = drarebex.sys.reg.getInt(key, H, res.m_h);
            res.m_w = drarebex.sys.reg.getInt(key, W, res.m_w);
            res.m_color = drarebex.sys.reg.getInt(key, COLOR, res.m_color);
            res.m_setHorzSupport = drarebex.sys.reg.getBoolean(key, SETHORZSUPPORT, res.m_setHorzSupport);
            res.m_botD = drarebex.sys.reg.getInt(key, BOTD, res.m_botD);
            res.m_botPlinth = drarebex.sys.reg.getBoolean(key, BOTPLINTH, res.m_botPlinth);
            res.m_botShelf = drarebex.sys.reg.getBoolean(key, BOTSHELF, res.m_botShelf);
            res.m_botPriceHolder = drarebex.sys.reg.getBoolean(key, BOTPRICEHOLDER, res.m_botPriceHolder);
            res.m_botFenceL = drarebex.sys.reg.getBoolean(key, BOTFENCELEFT, res.m_botFenceL);
            res.m_botFenceR = drarebex.sys.reg.getBoolean(key, BOTFENCERIGHT, res.m_botFenceR);
            res.m_botFenceF = drarebex.sys.reg.getBoolean(key, BOTFENCEFRONT, res.m_botFenceF);
            res.m_botBreadStore = drarebex.sys.reg.getBoolean(key, BOTBREADSTORE, res.m_botBreadStore);
            res.m_topPlug = drarebex.sys.reg.getBoolean(key, TOPPLUG, res.m_topPlug);
            res.m_frieze = drarebex.sys.reg.getBoolean(key, FRIEZE, res.m_frieze);
            res.m_friezeD = drarebex.sys.reg.getInt(key, FRIEZED, res.m_friezeD);
            res.m_friezeType = drarebex.sys.reg.getInt(key, FRIEZETYPE, res.m_friezeType);
            res.m_friezeLamp = drarebex.sys.reg.getBoolean(key, FRIEZELAMP, res.m_friezeLamp);
            res.m_backSolid420Qty = drarebex.sys.reg.getInt(key, BACKSOLID420QTY, res.m_backSolid420Qty);
            res.m_backSolid210Qty = drarebex.sys.reg.getInt(key, BACKSOLID210QTY, res.m_backSolid210Qty);
            res.m_backPerforated420Qty = drarebex.sys.reg.getInt(key, BACKPERFORATED420QTY, res.m_backPerforated420Qty);
            res.m_backPerforated210Qty = drarebex.sys.reg.getInt(key, BACKPERFORATED210QTY, res.m_backPerforated210Qty);
            res.m_shelf300Qty = drarebex.sys.reg.getInt(key, SHELF300QTY, res.m_shelf300Qty);
            res.m_shelf300PriceHolder = drarebex.sys.reg.getBoolean(key, SHELF300PRICEHOLDER, res.m_shelf300PriceHolder);
            res.m_shelf300FenceL = drarebex.sys.reg.getBoolean(key, SHELF300FENCEL, res.m_shelf300FenceL);
            res.m_shelf300FenceR = drarebex.sys.reg.getBoolean(key, SHELF300FENCER, res.m_shelf300FenceR);
            res.m_shelf300FenceF = drarebex.sys.reg.getBoolean(key, SHELF300FENCEF, res.m_shelf300FenceF);
            res.m_shelfWithAng300 = drarebex.sys.reg.getBoolean(key, SHELFWITHANG300, res.m_shelfWithAng300);
            res.m_shelf400Qty = drarebex.sys.reg.getInt(key, SHELF400QTY, res.m_shelf400Qty);
            res.m_shelf400PriceHolder = drarebex.sys.reg.getBoolean(key, SHELF400PRICEHOLDER, res.m_shelf400PriceHolder);
            res.m_shelf400FenceL = drarebex.sys.reg.getBoolean(key, SHELF400FENCEL, res.m_shelf400FenceL);
            res.m_shelf400FenceR = drarebex.sys.reg.getBoolean(key, SHELF400FENCER, res.m_shelf400FenceR);
            res.m_shelf400FenceF = drarebex.sys.reg.getBoolean(key, SHELF400FENCEF, res.m_shelf400FenceF);
            res.m_shelfWithAng400 = drarebex.sys.reg.getBoolean(key, SHELFWITHANG400, res.m_shelfWithAng400);
            res.m_shelf500Qty = drarebex.sys.reg.getInt(key, SHELF500QTY, res.m_shelf500Qty);
            res.m_shelf500PriceHolder = drarebex.sys.reg.getBoolean(key, SHELF500PRICEHOLDER, res.m_shelf500PriceHolder);
            res.m_shelf500FenceL = drarebex.sys.reg.getBoolean(key, SHELF500FENCEL, res.m_shelf500FenceL);
            res.m_shelf500FenceR = drarebex.sys.reg.getBoolean(key, SHELF500FENCER, res.m_shelf500FenceR);
            res.m_shelf500FenceF = drarebex.sys.reg.getBoolean(key, SHELF500FENCEF, res.m_shelf500FenceF);
            res.m_shelf600Qty = drarebex.sys.reg.getInt(key, SHELF600QTY, res.m_shelf600Qty);
            res.m_shelf600PriceHolder = drarebex.sys.reg.getBoolean(key, SHELF600PRICEHOLDER, res.m_shelf600PriceHolder);
            res.m_shelf600FenceL = drarebex.sys.reg.getBoolean(key, SHELF600FENCEL, res.m_shelf600FenceL);
            res.m_shelf600FenceR = drarebex.sys.reg.getBoolean(key, SHELF600FENCER, res.m_shelf600FenceR);
            res.m_shelf600FenceF = drarebex.sys.reg.getBoolean(key, SHELF600FENCEF, res.m_shelf600FenceF);
            res.m_basket400Qty = drarebex.sys.reg.getInt(key, BASKET400QTY, res.m_basket400Qty);
            res.m_basket400PriceHolder = drarebex.sys.reg.getBoolean(key, BASKET400PRICEHOLDER, res.m_basket400PriceHolder);
            res.m_basketDeep400Qty = drarebex.sys.reg.getInt(key, BASKETDEEP400QTY, res.m_basketDeep400Qty);
            res.m_basketDeep400PriceHolder = drarebex.sys.reg.getBoolean(key, BASKETDEEP400PRICEHOLDER, res.m_basketDeep400PriceHolder);
            res.m_basketDeep500Qty = drarebex.sys.reg.getInt(key, BASKETDEEP500QTY, res.m_basketDeep500Qty);
            res.m_basketDeep500PriceHolder = drarebex.sys.reg.getBoolean(key, BASKETDEEP500PRICEHOLDER, res.m_basketDeep500PriceHolder);
            res.m_breadTray400Qty = drarebex.sys.reg.getInt(key, BREADTRAY400QTY, res.m_breadTray400Qty);
            res.m_breadTrayWithAng400 = drarebex.sys.reg.getBoolean(key, BREADTRAYWITHANG400, res.m_breadTrayWithAng400);
            res.m_breadTray500Qty = drarebex.sys.reg.getInt(key, BREADTRAY500QTY, res.m_breadTray500Qty);
            res.m_breadTrayWithAng500 = drarebex.sys.reg.getBoolean(key, BREADTRAYWITHANG500, res.m_breadTrayWithAng500);
            res.m_breadShelf400Qty = drarebex.sys.reg.getInt(key, BREADSHELF400QTY, res.m_breadShelf400Qty);
            res.m_breadShelfWithAng400 = drarebex.sys.reg.getBoolean(key, BREADSHELFWITHANG400, res.m_breadShelfWithAng400);
            res.m_breadShelf500Qty = drarebex.sys.reg.getInt(key, BREADSHELF500QTY, res.m_breadShelf500Qty);
            res.m_breadShelfWithAng500 = drarebex.sys.reg.getBoolean(key, BREADSHELFWITHANG500, res.m_breadShelfWithAng500);
        }

        /// <summary>
        /// Writes the two GUID longs, then one tag and value pair per field. The tag numbers are a
        /// stored format that readSection matches case by case, so an existing tag must never be
        /// renumbered or reused for another field.
        /// </summary>
        protected internal virtual void writeBaseSection(SupportClass.MemoryStream stream) {
            // read() checks these two longs first and gives up with the position restored when
            // either of them differs.
            stream.WriteLong((long)ShelvingConst.GUID_SHELVING[0]);
            stream.WriteLong((long)ShelvingConst.GUID_SHELVING[1]);
            // Tags 1 and 2 form the fixed header that read() consumes itself, so readSection has
            // no cases for them. The value after tag 2 comes from m_type, and read() uses it to
            // choose the subclass.
            Utils.writeString(stream, 1, m_name);
            Utils.writeInt(stream, 2, m_type);
            Utils.writeInt(stream, 3, m_h);
            Utils.writeInt(stream, 4, m_w);
            Utils.writeInt(stream, 5, m_color);
            Utils.writeInt(stream, 6, m_botD);
            Utils.writeBoolean(stream, 7, m_botPlinth);
            Utils.writeBoolean(stream, 8, m_botShelf);
            Utils.writeBoolean(stream, 9, m_botPriceHolder);
            // Tag 10 is skipped here: the three bottom fence flags go out separately as tags 40 to
            // 42. readSection still accepts tag 10 when a stream contains it.
            Utils.writeBoolean(stream, 11, m_botBreadStore);
            Utils.writeBoolean(stream, 12, m_topPlug);
            Utils.writeBoolean(stream, 13, m_frieze);
            Utils.writeInt(stream, 14, m_friezeD);
            Utils.writeInt(stream, 15, m_friezeType);
            Utils.writeBoolean(stream, 16, m_friezeLamp);
            Utils.writeInt(stream, 17, m_backSolid420Qty);
            Utils.writeInt(stream, 18, m_backSolid210Qty);
            Utils.writeInt(stream, 19, m_backPerforated420Qty);
            Utils.writeInt(stream, 20, m_backPerforated210Qty);
            Utils.writeInt(stream, 21, m_shelf300Qty);
            Utils.writeBoolean(stream, 22, m_shelfWithAng300);
            Utils.writeInt(stream, 23, m_shelf400Qty);
            Utils.writeBoolean(stream, 24, m_shelfWithAng400);
            Utils.writeInt(stream, 25, m_shelf500Qty);
            Utils.writeInt(stream, 26, m_shelf600Qty);
            Utils.writeInt(stream, 27, m_basket400Qty);
            Utils.writeInt(stream, 28, m_basketDeep400Qty);
            Utils.writeInt(stream, 29, m_basketDeep500Qty);
            Utils.writeInt(stream, 32, m_breadTray400Qty);
            Utils.writeBoolean(stream, 33, m_breadTrayWithAng400);
            Utils.writeInt(stream, 34, m_breadTray500Qty);
            Utils.writeBoolean(stream, 35, m_breadTrayWithAng500);
            Utils.writeInt(stream, 36, m_breadShelf400Qty);
            Utils.writeBoolean(stream, 37, m_breadShelfWithAng400);
            Utils.writeInt(stream, 38, m_breadShelf500Qty);
            Utils.writeBoolean(stream, 39, m_breadShelfWithAng500);
            Utils.writeBoolean(stream, 40, m_botFenceL);
            Utils.writeBoolean(stream, 41, m_botFenceR);
            Utils.writeBoolean(stream, 42, m_botFenceF);
            Utils.writeBoolean(stream, 43, m_shelf300PriceHolder);
            Utils.writeBoolean(stream, 44, m_shelf300FenceL);
            Utils.writeBoolean(stream, 45, m_shelf300FenceR);
            Utils.writeBoolean(stream, 46, m_shelf300FenceF);
            Utils.writeBoolean(stream, 47, m_shelf400PriceHolder);
            Utils.writeBoolean(stream, 48, m_shelf400FenceL);
            Utils.writeBoolean(stream, 49, m_shelf400FenceR);
            Utils.writeBoolean(stream, 50, m_shelf400FenceF);
            Utils.writeBoolean(stream, 51, m_shelf500PriceHolder);
            Utils.writeBoolean(stream, 52, m_shelf500FenceL);
            Utils.writeBoolean(stream, 53, m_shelf500FenceR);
            Utils.writeBoolean(stream, 54, m_shelf500FenceF);
            Utils.writeBoolean(stream, 55, m_shelf600PriceHolder);
            Utils.writeBoolean(stream, 56, m_shelf600FenceL);
            Utils.writeBoolean(stream, 57, m_shelf600FenceR);
            Utils.writeBoolean(stream, 58, m_shelf600FenceF);
            Utils.writeBoolean(stream, 59, m_basket400PriceHolder);
            Utils.writeBoolean(stream, 60, m_basketDeep400PriceHolder);
            Utils.writeBoolean(stream, 61, m_basketDeep500PriceHolder);
            // Tag 300 is far from the other numbers, so it cannot collide with new field tags
            // added after 61.
            Utils.writeBoolean(stream, 300, m_setHorzSupport);
            // The transform has no Utils helper: it goes out as a raw 10000 tag followed by the
            // dir and inv arrays. readSection reads back the same number of doubles as a new
            // Tform's arrays hold.
            if (m_secTf != null) {
                stream.WriteInt(10000);
                stream.WriteDoubles(m_secTf.dir);
                stream.WriteDoubles(m_secTf.inv);
            }
            // Written last, after the optional transform block, so readSection can take tags 10000
            // and 10001 in either order.
            Utils.writeInt(stream, 10001, m_sectionNumber);
        }

        /// <summary>
        /// The -1 after the base fields is the terminator that read() requires: readSection stops
        /// on it because it matches no tag, and read() then checks that the next int is -1.
        /// </summary>
        public virtual void write(SupportClass.MemoryStream stream) {
            writeBaseSection(stream);
            stream.WriteInt(-1);
        }

        /// <summary>
        /// Loops over tag and value pairs in any order. A later tag overwrites an earlier one,
        /// which lets the per-item tags 40 to 61 refine values already set by the group tags 10, 30
        /// and 31.
        /// </summary>
        protected internal virtual void readSection(SupportClass.MemoryStream stream, ShelvingSection res) {
            bool isEnd = false;
            int idx;
            while (!isEnd) {
                // Each pass reads a 4-byte tag, and its case decides how many value bytes follow:
                // an int, a boolean, or two double arrays for tag 10000.
                idx = stream.ReadInt();
                switch (idx) {
                    case 3:
                        res.m_h = stream.ReadInt();
                        break;
                    case 4:
                        res.m_w = stream.ReadInt();
                        break;
                    case 5:
                        res.m_color = stream.ReadInt();
                        break;
                    case 6:
                        res.m_botD = stream.ReadInt();
                        break;
                    case 7:
                        res.m_botPlinth = stream.ReadBoolean();
                        break;
                    case 8:
                        res.m_botShelf = stream.ReadBoolean();
                        break;
                    case 9:
                        res.m_botPriceHolder = stream.ReadBoolean();
                        break;
                    // A single boolean sets all three bottom fence flags. writeBaseSection never
                    // writes this tag, but it still has to be accepted when a stream contains it.
                    case 10:
                        res.m_botFenceL = (res.m_botFenceR = (res.m_botFenceF = stream.ReadBoolean()));
                        break;
                    case 11:
                        res.m_botBreadStore = stream.ReadBoolean();
                        break;
                    case 12:
                        res.m_topPlug = stream.ReadBoolean();
                        break;
                    case 13:
                        res.m_frieze = stream.ReadBoolean();
                        break;
                    case 14:
                        res.m_friezeD = stream.ReadInt();
                        break;
                    case 15:
                        res.m_friezeType = stream.ReadInt();
                        break;
                    case 16:
                        res.m_friezeLamp = stream.ReadBoolean();
                        break;
                    case 17:
                        res.m_backSolid420Qty = stream.ReadInt();
                        break;
                    case 18:
                        res.m_backSolid210Qty = stream.ReadInt();
                        break;
                    case 19:
                        res.m_backPerforated420Qty = stream.ReadInt();
                        break;
                    case 20:
                        res.m_backPerforated210Qty = stream.ReadInt();
                        break;
                    case 21:
                        res.m_shelf300Qty = stream.ReadInt();
                        break;
                    case 22:
                        res.m_shelfWithAng300 = stream.ReadBoolean();
                        break;
                    case 23:
                        res.m_shelf400Qty = stream.ReadInt();
                        break;
                    case 24:
                        res.m_shelfWithAng400 = stream.ReadBoolean();
                        break;
                    case 25:
                        res.m_shelf500Qty = stream.ReadInt();
                        break;
                    case 26:
                        res.m_shelf600Qty = stream.ReadInt();
                        break;
                    case 27:
                        res.m_basket400Qty = stream.ReadInt();
                        break;
                    case 28:
                        res.m_basketDeep400Qty = stream.ReadInt();
                        break;
                    case 29:
                        res.m_basketDeep500Qty = stream.ReadInt();
                        break;
                    // A single boolean is copied into every shelf and basket price holder flag.
                    // Individual tags 43, 47, 51, 55 and 59 to 61 that appear later in the stream
                    // override it per item.
                    case 30:
                        res.m_shelf300PriceHolder = stream.ReadBoolean();
                        res.m_shelf400PriceHolder = res.m_shelf300PriceHolder;
                        res.m_shelf500PriceHolder = res.m_shelf300PriceHolder;
                        res.m_shelf600PriceHolder = res.m_shelf300PriceHolder;
                        res.m_basket400PriceHolder = res.m_shelf300PriceHolder;
                        res.m_basketDeep400PriceHolder = res.m_shelf300PriceHolder;
                        res.m_basketDeep500PriceHolder = res.m_shelf300PriceHolder;
                        break;
                    // A single boolean sets all twelve shelf fence flags for depths 300 to 600.
                    // Tags 44 to 58 can override single flags afterwards.
                    case 31:
                        res.m_shelf300FenceL = stream.ReadBoolean();
                        res.m_shelf300FenceR = res.m_shelf300FenceL;
                        res.m_shelf300FenceF = res.m_shelf300FenceL;
                        res.m_shelf400FenceL = res.m_shelf300FenceL;
                        res.m_shelf400FenceR = res.m_shelf300FenceL;
                        res.m_shelf400FenceF = res.m_shelf300FenceL;
                        res.m_shelf500FenceL = res.m_shelf300FenceL;
                        res.m_shelf500FenceR = res.m_shelf300FenceL;
                        res.m_shelf500FenceF = res.m_shelf300FenceL;
                        res.m_shelf600FenceL = res.m_shelf300FenceL;
                        res.m_shelf600FenceR = res.m_shelf300FenceL;
                        res.m_shelf600FenceF = res.m_shelf300FenceL;
                        break;
                    case 32:
                        res.m_breadTray400Qty = stream.ReadInt();
                        break;
                    case 33:
                        res.m_breadTrayWithAng400 = stream.ReadBoolean();
                        break;
                    case 34:
                        res.m_breadTray500Qty = stream.ReadInt();
                        break;
                    case 35:
                        res.m_breadTrayWithAng500 = stream.ReadBoolean();
                        break;
                    case 36:
                        res.m_breadShelf400Qty = stream.ReadInt();
                        break;
                    case 37:
                        res.m_breadShelfWithAng400 = stream.ReadBoolean();
                        break;
                    case 38:
                        res.m_breadShelf500Qty = stream.ReadInt();
                        break;
                    case 39:
                        res.m_breadShelfWithAng500 = stream.ReadBoolean();
                        break;
                    // From here on each fence and price holder flag has its own tag, and the
                    // writer always emits them after the group tags.
                    case 40:
                        res.m_botFenceL = stream.ReadBoolean();
                        break;
                    case 41:
                        res.m_botFenceR = stream.ReadBoolean();
                        break;
                    case 42:
                        res.m_botFenceF = stream.ReadBoolean();
                        break;
                    case 43:
                        res.m_shelf300PriceHolder = stream.ReadBoolean();
                        break;
                    case 44:
                        res.m_shelf300FenceL = stream.ReadBoolean();
                        break;
                    case 45:
                        res.m_shelf300FenceR = stream.ReadBoolean();
                        break;
                    case 46:
                        res.m_shelf300FenceF = stream.ReadBoolean();
                        break;
                    case 47:
                        res.m_shelf400PriceHolder = stream.ReadBoolean();
                        break;
                    case 48:
                        res.m_shelf400FenceL = stream.ReadBoolean();
                        break;
                    case 49:
                        res.m_shelf400FenceR = stream.ReadBoolean();
                        break;
                    case 50:
                        res.m_shelf400FenceF = stream.ReadBoolean();
                        break;
                    case 51:
                        res.m_shelf500PriceHolder = stream.ReadBoolean();
                        break;
                    case 52:
                        res.m_shelf500FenceL = stream.ReadBoolean();
                        break;
                    case 53:
                        res.m_shelf500FenceR = stream.ReadBoolean();
                        break;
                    case 54:
                        res.m_shelf500FenceF = stream.ReadBoolean();
                        break;
                    case 55:
                        res.m_shelf600PriceHolder = stream.ReadBoolean();
                        break;
                    case 56:
                        res.m_shelf600FenceL = stream.ReadBoolean();
                        break;
                    case 57:
                        res.m_shelf600FenceR = stream.ReadBoolean();
                        break;
                    case 58:
                        res.m_shelf600FenceF = stream.ReadBoolean();
                        break;
                    case 59:
                        res.m_basket400PriceHolder = stream.ReadBoolean();
                        break;
                    case 60:
                        res.m_basketDeep400PriceHolder = stream.ReadBoolean();
                        break;
                    case 61:
                        res.m_basketDeep500PriceHolder = stream.ReadBoolean();
                        break;
                    case 300:
                        res.m_setHorzSupport = stream.ReadBoolean();
                        break;
                    // Replaces any earlier transform with a new Tform and fills its dir and inv
                    // arrays in place, using each array's own length.
                    case 10000:
                        res.m_secTf = new Tform();
                        stream.ReadDoubles(res.m_secTf.dir, 0, res.m_secTf.dir.Length);
                        stream.ReadDoubles(res.m_secTf.inv, 0, res.m_secTf.inv.Length);
                        break;
                    case 10001:
                        res.m_sectionNumber = stream.ReadInt();
                        break;
                    // An unknown tag ends the loop. Moving back 4 bytes leaves that tag unread, so
                    // read() sees it as the terminator. For example, -1 is rewound and then
                    // accepted, while a tag such as 62 is rewound and then rejected.
                    default:
                        stream.Position -= 4L;
                        isEnd = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null with the stream position restored whenever the header or the terminator
        /// does not match, so a caller can try another reader at the same offset. An unknown type
        /// value throws instead.
        /// </summary>
        public static ShelvingSection read(SupportClass.MemoryStream stream) {
            // Saved so every failure path can rewind to the start of this record.
            long positionBeg = stream.Position;
            string name = "";
            int sectionNumber = -1;
            bool isRead = true;
            // The non-short-circuit | makes both ReadLong calls run, so the stream always moves
            // past both GUID longs before the comparison result is used.
            if (stream.ReadLong() != (long)ShelvingConst.GUID_SHELVING[0] | stream.ReadLong() != (long)ShelvingConst.GUID_SHELVING[1]) {
                isRead = false;
            }
            else if (stream.ReadInt() == 1) {
                name = stream.ReadString();
                // The value after tag 2 is what writeBaseSection writes from m_type, and here it
                // selects the subclass.
                if (stream.ReadInt() == 2) {
                    sectionNumber = stream.ReadInt();
                }
                else {
                    isRead = false;
                }
            }
            else {
                isRead = false;
            }

            // On any header mismatch nothing is created, and the position returns to the record
            // start.
            if (!isRead) {
                stream.Position = positionBeg;
                return null;
            }
            ShelvingSection res;
            // Each SEC_* value maps to one concrete section class. readSection then runs
            // virtually, so a subclass override can read its own extra tags.
            switch (sectionNumber) {
                case SEC_LINE:
                    res = new SectionParietalLine();
                    break;
                case SEC_ANG_EXT:
                    res = new SectionParietalExt();
                    break;
                case SEC_ANG_INT:
                    res = new SectionParietalInt();
                    break;
                case SEC_INSULAR:
                    res = new SectionInsularLine();
                    break;
                case SEC_HEXAGON:
                    res = new SectionInsularHexagon();
                    break;
                case SEC_SNAKE:
                    res = new SectionSnake();
                    break;
                case SEC_DEEP:
                    res = new SectionDeep();
                    break;
                default:
                    // Throws without rewinding the stream, so a caller that catches this finds the
                    // position past the header.
                    throw new System.ApplicationException("This section is not supported in this applet");
            }
            // The same object is both the receiver and the target, so an override can fill base
            // fields and subclass fields in one pass.
            res.readSection(stream, res);
            // readSection stops on an unknown tag and rewinds it. Anything other than -1 here
            // makes the whole record invalid, so the reader rewinds and returns null.
            if (stream.ReadInt() != -1) {
                stream.Position = positionBeg;
                return null;
            }
            // The name is applied only after the terminator check succeeds, so a rejected record
            // never produces a partly filled section.
            res.m_name = name;
            return res;
        }

        /// <summary>
        /// Returns the name: empty for a new section and set by read() after a successful stream
        /// load.
        /// </summary>
        public override string ToString() {
            return m_name;
        }

        /// <summary>
        /// Virtual wrapper over m_sectionNumber, which setInitialLoadParams later publishes to
        /// BlockLoader.
        /// </summary>
        public virtual int SectionNumber {
            get {
                return m_sectionNumber;
            }
            set {
                m_sectionNumber = value;
            }
        }

        /// <summary>
        /// Plain accessors for the chain links. Neither setter updates the other section's opposite
        /// link.
        /// </summary>
        public virtual ShelvingSection Next {
            get {
                return m_next;
            }
            set {
                m_next = value;
            }
        }

        public virtual ShelvingSection Prev {
            get {
                return m_prev;
            }
            set {
                m_prev = value;
            }
        }

        /// <summary>
        /// Always gives this section a new Tform, even without a previous section. Otherwise prev's
        /// transform fills m_secTf through tformTform, with tf as the other operand, so placements
        /// build up along the chain.
        /// </summary>
        protected internal virtual void setTform(ShelvingSection prev, Tform tf) {
            m_secTf = new Tform();
            // The first section of a chain keeps the new Tform as its placement.
            if (prev == null) {
                return;
            }
            // Any exception, including a null prev.m_secTf, is swallowed and leaves m_secTf as the
            // new Tform created above.
            try {
                prev.m_secTf.tformTform(m_secTf, tf);
            }
            catch (System.Exception) {
            }
        }

        /// <summary>
        /// Returns an element-by-element copy, so a caller that changes the result leaves m_secTf
        /// untouched. It returns null while no transform has been set.
        /// </summary>
        public virtual Tform getTform() {
            if (m_secTf == null) {
                return null;
            }
            Tform res = new Tform();
            // One index runs over both arrays and is bounded by dir's length, so inv must be at
            // least that long, as it is in the stream reader.
            for (int i = 0; i < m_secTf.dir.Length; i++) {
                res.dir[i] = m_secTf.dir[i];
                res.inv[i] = m_secTf.inv[i];
            }
            return res;
        }

        /// <summary>
        /// Copies the section options into a new ShelfHelper. The height, width and bottom depth
        /// values are passed as indices, not as lengths.
        /// </summary>
        protected internal virtual ShelfHelper getShelfHelper() {
            ShelfHelper sh = new ShelfHelper();
            sh.m_color = m_color;
            sh.m_type = m_type;
            sh.m_hIdx = m_h;
            sh.m_wIdx = m_w;
            sh.m_dBotIdx = m_botD;
            sh.m_friese = m_frieze;
            // The bottom shelf and bread store depend on the horizontal support: for example,
            // m_botShelf true with m_setHorzSupport false gives the helper no bottom shelf. The
            // bottom price holder is not gated this way.
            sh.m_botShelf = m_botShelf & m_setHorzSupport;
            sh.m_botShelfPriceHolder = m_botPriceHolder;
            sh.m_botBreadStore = m_botBreadStore & m_setHorzSupport;
            sh.m_shelf300Qty = m_shelf300Qty;
            sh.m_shelf400Qty = m_shelf400Qty;
            sh.m_shelf500Qty = m_shelf500Qty;
            sh.m_shelf600Qty = m_shelf600Qty;
            sh.m_shelf300Ang = m_shelfWithAng300;
            sh.m_shelf400Ang = m_shelfWithAng400;
            sh.m_basket400Qty = m_basket400Qty;
            sh.m_basketDeep400Qty = m_basketDeep400Qty;
            sh.m_basketDeep500Qty = m_basketDeep500Qty;
            sh.m_breadTray400Qty = m_breadTray400Qty;
            sh.m_breadTray500Qty = m_breadTray500Qty;
            sh.m_breadShelf400Qty = m_breadShelf400Qty;
            sh.m_breadShelf500Qty = m_breadShelf500Qty;
            sh.m_breadTray400Ang = m_breadTrayWithAng400;
            sh.m_breadTray500Ang = m_breadTrayWithAng500;
            sh.m_breadShelf400Ang = m_breadShelfWithAng400;
            sh.m_breadShelf500Ang = m_breadShelfWithAng500;
            sh.m_botShelfFenceL = m_botFenceL;
            sh.m_botShelfFenceR = m_botFenceR;
            sh.m_botShelfFenceF = m_botFenceF;
            sh.m_botShelfPriceHolder = m_botPriceHolder;
            sh.m_shelf300PriceHolder = m_shelf300PriceHolder;
            sh.m_shelf300FenceL = m_shelf300FenceL;
            sh.m_shelf300FenceR = m_shelf300FenceR;
            sh.m_shelf300FenceF = m_shelf300FenceF;
            sh.m_shelf400PriceHolder = m_shelf400PriceHolder;
            sh.m_shelf400FenceL = m_shelf400FenceL;
            sh.m_shelf400FenceR = m_shelf400FenceR;
            sh.m_shelf400FenceF = m_shelf400FenceF;
            sh.m_shelf500PriceHolder = m_shelf500PriceHolder;
            sh.m_shelf500FenceL = m_shelf500FenceL;
            sh.m_shelf500FenceR = m_shelf500FenceR;
            sh.m_shelf500FenceF = m_shelf500FenceF;
            sh.m_shelf600PriceHolder = m_shelf600PriceHolder;
            sh.m_shelf600FenceL = m_shelf600FenceL;
            sh.m_shelf600FenceR = m_shelf600FenceR;
            sh.m_shelf600FenceF = m_shelf600FenceF;
            sh.m_basket400PriceHolder = m_basket400PriceHolder;
            sh.m_basketDeep400PriceHolder = m_basketDeep400PriceHolder;
            sh.m_basketDeep500PriceHolder = m_basketDeep500PriceHolder;
            sh.m_breadTray400Ang = m_breadTrayWithAng400;
            sh.m_breadTray500Ang = m_breadTrayWithAng500;
            sh.m_breadShelf400Ang = m_breadShelfWithAng400;
            sh.m_breadShelf500Ang = m_breadShelfWithAng500;
            return sh;
        }

        /// <summary>
        /// Replaces m_shelf with a new list from the helper. Run it on both neighbouring sections
        /// before setShelfNeighbor so the level matching has lists to compare.
        /// </summary>
        protected internal virtual void getShelf() {
            ShelfHelper sh = getShelfHelper();
            m_shelf = sh.getShelfList();
        }

        /// <summary>
        /// Walks the list from sh and returns the first shelf whose height is within 0.01 of level,
        /// or null. A null start simply returns null.
        /// </summary>
        protected internal virtual Shelf findLevelShelf(Shelf sh, double level) {
            for (Shelf cur = sh; cur != null; cur = cur.getNext()) {
                // The tolerance absorbs rounding in computed heights: a level of 300.0 matches
                // 300.004 but not 300.02.
                if (System.Math.Abs(cur.m_yPos - level) < 0.01) {
                    return cur;
                }
            }
            return null;
        }

        /// <summary>
        /// For each shelf in cur, searches the whole next list for one at the same height and links
        /// the two both ways. Shelves without a match keep the neighbour values they already had.
        /// The cost is the product of the two list lengths.
        /// </summary>
        protected internal virtual void setShelfNeighbor(Shelf cur, Shelf next) {
            for (Shelf item = cur; item != null; item = item.getNext()) {
                Shelf nextTemp = findLevelShelf(next, item.m_yPos);
                if (nextTemp != null) {
                    // The right link and the left link are set together, so linking only forward
                    // along the chain still fills the previous section's side.
                    item.m_rightNeighbor = nextTemp;
                    nextTemp.m_leftNeighbor = item;
                }
            }
        }

        /// <summary>
        /// Links only toward the next section. The last section returns at once, and the next
        /// section's left links are set by the symmetric assignment.
        /// </summary>
        protected internal virtual void setShelfNeighbor() {
            if (m_next == null) {
                return;
            }
            setShelfNeighbor(m_shelf, m_next.m_shelf);
        }

        /// <summary>
        /// Returns the height index of the longer vertical support of this section and the previous
        /// one, and on a tie it returns the previous section's index. The comparison uses lengths
        /// because the indices are not in length order: for this at 6 (1609.5) and prev at 2
        /// (1819.5) it returns 2.
        /// </summary>
        protected internal virtual int getShelvingVertSupportIdx() {
            if (m_prev == null) {
                return m_h;
            }
            if (getVertSupportLen(m_h) > getVertSupportLen(m_prev.m_h)) {
                return m_h;
            }
            return m_prev.m_h;
        }

        /// <summary>
        /// Maps a height index to a support length and throws for anything outside 0 to 6. Index 6
        /// lies between 1 and 2 in length, so code must compare these lengths, not the indices.
        /// </summary>
        protected internal virtual double getVertSupportLen(int idx) {
            switch (idx) {
                case 0:
                    return 1189.5;
                case 1:
                    return 1399.5;
                case 2:
                    return 1819.5;
                case 3:
                    return 2239.5;
                case 4:
                    return 2449.5;
                case 5:
                    return 2659.5;
                // Out of order by length: index 6 is longer than index 1 and shorter than index 2.
                case 6:
                    return 1609.5;
                default:
                    throw new System.ApplicationException("Unknown height index");
            }
        }

        protected internal virtual double getVertSupportLen() {
            return getVertSupportLen(m_h);
        }

        /// <summary>
        /// Appends a suffix chosen by height index to blockBeg. For example, blockBeg "V" with idx
        /// 3 gives "V_2250" before the lookup. An unknown index throws before any lookup.
        /// </summary>
        protected internal virtual string getVertSupportBlockName(int idx, string blockBeg) {
            string len = "";
            switch (idx) {
                case 0:
                    len = blockBeg + "_1250";
                    break;
                case 1:
                    len = blockBeg + "_1450";
                    break;
                case 2:
                    len = blockBeg + "_1850";
                    break;
                case 3:
                    len = blockBeg + "_2250";
                    break;
                case 4:
                    len = blockBeg + "_2450";
                    break;
                case 5:
                    len = blockBeg + "_2650";
                    break;
                case 6:
                    len = blockBeg + "_1650";
                    break;
                default:
                    throw new System.ApplicationException("Unknown height index");
            }
            // The composed name goes through ShelvingConst.getBlocksNameFieldValue. The horizontal
            // support names below skip this step.
            return ShelvingConst.getBlocksNameFieldValue(len);
        }

        /// <summary>
        /// Depth index from 0 to 4, sharing its numbering with getHorzSupportLen: index 2 gives
        /// "SUPPORT_500" here and 500.0 there.
        /// </summary>
        protected internal virtual string getHorzSupportBlockName(int botD) {
            switch (botD) {
                case 0:
                    return "SUPPORT_300";
                case 1:
                    return "SUPPORT_400";
                case 2:
                    return "SUPPORT_500";
                case 3:
                    return "SUPPORT_600";
                case 4:
                    return "SUPPORT_750";
                default:
                    throw new System.ApplicationException("Unknown depth index");
            }
        }

        /// <summary>
        /// Returns the horizontal support length for the same depth index, and it throws for the
        /// same out-of-range values as the name lookup.
        /// </summary>
        protected internal virtual double getHorzSupportLen(int botD) {
            switch (botD) {
                case 0:
                    return 300.0;
                case 1:
                    return 400.0;
                case 2:
                    return 500.0;
                case 3:
                    return 600.0;
                case 4:
                    return 750.0;
                default:
                    throw new System.ApplicationException("Unknown depth index");
            }
        }

        /// <summary>
        /// Places a vertical support and, when m_topPlug is set, a "PLUG" block. Both offsets are
        /// expressed in the section's local frame and mapped through tf. It returns the values from
        /// loadBlock in placement order: one entry without a plug and two with one.
        /// </summary>
        protected internal virtual System.Collections.Generic.List<int> loadVertSupport(bCADEditor ctxt, Tform tf, int supIdx, string blockBeg) {
            Tform fromSupIdx;
            fromSupIdx = new Tform();
            // The support starts 39.5 up the local Y axis. The plug offset adds the support length
            // to the same 39.5.
            fromSupIdx.shift(0.0, 39.5, 0.0);
            Tform toSupIdx;
            toSupIdx = new Tform();
            tf.tformTform(toSupIdx, fromSupIdx);
            System.Collections.Generic.List<int> sa = new System.Collections.Generic.List<int>();
            sa.Add(BlocksAlias.LOADER.loadBlock(ctxt, getVertSupportBlockName(supIdx, blockBeg), toSupIdx));
            // The plug position depends on the support length, so an unknown supIdx throws while
            // the support block is being named, before any block is loaded.
            if (m_topPlug) {
                fromSupIdx.shift(0.0, getVertSupportLen(supIdx) + 39.5, 0.0);
                tf.tformTform(toSupIdx, fromSupIdx);
                sa.Add(BlocksAlias.LOADER.loadBlock(ctxt, "PLUG", toSupIdx));
            }
            return sa;
        }

        /// <summary>
        /// Places one horizontal support block, offset in the local frame by 39.5 on Y and 30 on Z,
        /// and returns the single value from loadBlock.
        /// </summary>
        protected internal virtual int loadHorzSupport(bCADEditor ctxt, int botD, Tform tf) {
            Tform fromBlockTf;
            fromBlockTf = new Tform();
            fromBlockTf.shift(0.0, 39.5, 30.0);
            Tform toBlockTf;
            toBlockTf = new Tform();
            tf.tformTform(toBlockTf, fromBlockTf);
            int n;
            n = BlocksAlias.LOADER.loadBlock(ctxt, getHorzSupportBlockName(botD), toBlockTf);
            return n;
        }

        /// <summary>
        /// Places qty copies of blockName, each stepped by -h along Y. Each result goes into the
        /// caller's list. tf is updated in place, so after the call the caller's tf holds the last
        /// panel's placement, and a following call continues from there.
        /// </summary>
        protected internal virtual void loadBackSide(bCADEditor ctxt, Tform tf, string blockName, double h, int qty, System.Collections.Generic.List<int> list) {
            // Zero and negative counts, including the -1 default quantities, load nothing and
            // leave tf unchanged.
            if (qty <= 0) {
                return;
            }
            Tform fromBlockTf;
            fromBlockTf = new Tform();
            for (int i = 0; i < qty; i++) {
                fromBlockTf.shift(0.0, -h, 0.0);
                // tf is both the source and the destination, so every panel's position builds on
                // the previous one instead of on the original frame.
                tf.tformTform(tf, fromBlockTf);
                list.Add(BlocksAlias.LOADER.loadBlock(ctxt, blockName, tf));
            }
        }

        /// <summary>
        /// Maps the frieze depth index from 0 to 3 to a holder block name, returning null instead
        /// of throwing for other values, so callers must check the result.
        /// </summary>
        protected internal virtual string getFriezeHolderBlockName() {
            switch (m_friezeD) {
                case 0:
                    return "HOLDER_300";
                case 1:
                    return "HOLDER_400";
                case 2:
                    return "HOLDER_500";
                case 3:
                    return "HOLDER_600";
                // The other frieze helpers differ here: getHolderSize throws for this case and
                // getFriezeSideBlockName leaves the depth suffix off.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Same index as the holder name: each size is that name's number plus 28, for example
        /// 428.0 for index 1.
        /// </summary>
        protected internal virtual double getHolderSize() {
            switch (m_friezeD) {
                case 0:
                    return 328.0;
                case 1:
                    return 428.0;
                case 2:
                    return 528.0;
                case 3:
                    return 628.0;
                default:
                    throw new System.ApplicationException("Unknown depth index");
            }
        }

        /// <summary>
        /// Builds the side block name from the side, an optional mirror marker and the depth. For
        /// example, mirror true, right false and m_friezeD 2 give "FRIEZE_SIDE_LEFT_M_500" before
        /// the lookup.
        /// </summary>
        protected internal virtual string getFriezeSideBlockName(bool mirror, bool right) {
            string res = "FRIEZE_SIDE_" + (right ? "RIGHT_" : "LEFT_") + (mirror ? "M_" : "");
            switch (m_friezeD) {
                case 0:
                    res = res + "300";
                    break;
                case 1:
                    res = res + "400";
                    break;
                case 2:
                    res = res + "500";
                    break;
                case 3:
                    res = res + "600";
                    break;
            }
            // Like the vertical support names, the composed side name goes through
            // ShelvingConst.getBlocksNameFieldValue.
            return ShelvingConst.getBlocksNameFieldValue(res);
        }

        /// <summary>
        /// Must run before any blocks are placed for this section. BlockLoader.SECTIONNUMBER is
        /// static and shared, so it always holds the number of the section whose setup ran last.
        /// </summary>
        protected internal virtual void setInitialLoadParams() {
            // Published before loading so blocks placed next can read the current section number.
            BlockLoader.SECTIONNUMBER = m_sectionNumber;
            if (Prev == null) {
                setTform(null, null);
            }
        }

        /// <summary>
        /// The base version only performs the setup and returns null, so any caller expecting block
        /// handles needs an override that places blocks and builds the array.
        /// </summary>
        public virtual int[] load(bCADEditor ctxt, int sign, Tform tf) {
            setInitialLoadParams();
            return null;
        }
    }
}

/*
 * Models a two-sided (insular) shelving section. Its near side comes from SectionParietalLine, and
 * its far side is described by the m_l_ settings declared here. Those settings travel four ways:
 * copyFrom clones them, write and readSection round-trip them as tagged stream records 62 to 110,
 * fromRegistry and toRegistry keep them under fixed value names, and getLeftSideShelf turns them
 * into a shelf chain. The expected call order is getShelf to build both chains, then
 * setShelfNeighbor to link them to the next section, then load. load draws the far side turned
 * half a turn about the Y axis while the section number is temporarily negated.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using CyteRel.bCAD4;

namespace drarebex.sydevia.shelving
{
  /// <summary>
  /// Each m_l_ setting field appears in the constructor, copyFrom, writeInsularLineSection,
  /// readSection, fromRegistry and toRegistry. Adding a setting therefore means touching all six
  /// places, or clones, files and stored defaults drift apart.
  /// </summary>
  public class SectionInsularLine : SectionParietalLine
  {
    /// <summary>
    /// This holds the head of the far-side shelf chain, which getShelf builds and load walks.
    /// </summary>
    protected internal Shelf m_l_shelf;

    // UI
    public bool m_addCover;

    /// <summary>
    /// Gates the far side's horizontal supports in load. It also gates the bottom shelf and bread
    /// store in getLeftSideShelf: with it false, m_l_botShelf and m_l_botBreadStore are ignored.
    /// </summary>
    public bool m_l_setHorzSupport;

    /// <summary>
    /// An index rather than a length: getLeftSideShelf hands it to the helper as m_dBotIdx, and
    /// load passes it to loadHorzSupport.
    /// </summary>
    public int m_l_botD;
    public bool m_l_botPlinth;
    public bool m_l_botShelf;
    public bool m_l_botPriceHolder;

    /// <summary>
    /// Left and right are as seen from the far side. getLeftSideShelf crosses them over, so
    /// m_l_botFenceL becomes the helper's right fence.
    /// </summary>
    public bool m_l_botFenceL;
    public bool m_l_botFenceR;
    public bool m_l_botFenceF;

    public bool m_l_botBreadStore;

    /// <summary>
    /// These counts start at -1 rather than 0. The -1 is passed unchanged to loadBackSide, stored
    /// by write and toRegistry, and used as the registry fallback.
    /// </summary>
    public int m_l_backSolid420Qty;
    public int m_l_backSolid210Qty;
    public int m_l_backPerforated420Qty;
    public int m_l_backPerforated210Qty;

    /// <summary>
    /// Each shelf size has a quantity plus price holder and fence flags. Only sizes 300 and 400
    /// also carry an angle flag.
    /// </summary>
    public int m_l_shelf300Qty;
    public bool m_l_shelf300PriceHolder;
    public bool m_l_shelf300FenceL;
    public bool m_l_shelf300FenceR;
    public bool m_l_shelf300FenceF;
    public bool m_l_shelfWithAng300;

    public int m_l_shelf400Qty;
    public bool m_l_shelf400PriceHolder;
    public bool m_l_shelf400FenceL;
    public bool m_l_shelf400FenceR;
    public bool m_l_shelf400FenceF;
    public bool m_l_shelfWithAng400;

    public int m_l_shelf500Qty;
    public bool m_l_shelf500PriceHolder;
    public bool m_l_shelf500FenceL;
    public bool m_l_shelf500FenceR;
    public bool m_l_shelf500FenceF;

    public int m_l_shelf600Qty;
    public bool m_l_shelf600PriceHolder;
    public bool m_l_shelf600FenceL;
    public bool m_l_shelf600FenceR;
    public bool m_l_shelf600FenceF;

    public int m_l_basket400Qty;
    public bool m_l_basket400PriceHolder;

    public int m_l_basketDeep400Qty;
    public bool m_l_basketDeep400PriceHolder;

    public int m_l_basketDeep500Qty;
    public bool m_l_basketDeep500PriceHolder;

    public int m_l_breadTray400Qty;
    public bool m_l_breadTrayWithAng400;

    public int m_l_breadTray500Qty;
    public bool m_l_breadTrayWithAng500;

    public int m_l_breadShelf400Qty;
    public bool m_l_breadShelfWithAng400;

    public int m_l_breadShelf500Qty;
    public bool m_l_breadShelfWithAng500;

    /// <summary>
    /// Sets the type to SEC_INSULAR and the frieze off, then gives the far side its defaults.
    /// Shelf, basket and bread quantities start at 0 and back panels at -1. Plinth, bottom shelf,
    /// price holders and every fence start on, while angle and bread-store options start off.
    /// fromRegistry relies on these values as fallbacks, since it reads over a freshly constructed
    /// section.
    /// </summary>
    public SectionInsularLine()
    {
      m_type = ShelvingSection.SEC_INSULAR;
      m_frieze = false;

      m_addCover = true;

      m_l_setHorzSupport = true;

      m_l_botD = 0;
      m_l_botPlinth = true;
      m_l_botShelf = true;
      m_l_botPriceHolder = true;

      m_l_botFenceL = true;
      m_l_botFenceR = true;
      m_l_botFenceF = true;

      m_l_botBreadStore = false;

      m_l_backSolid420Qty = -1;
      m_l_backSolid210Qty = -1;
      m_l_backPerforated420Qty = -1;
      m_l_backPerforated210Qty = -1;

      m_l_shelf300Qty = 0;
      m_l_shelf300FenceL = true;
      m_l_shelf300FenceR = true;
      m_l_shelf300FenceF = true;
      m_l_shelf300PriceHolder = true;
      m_l_shelfWithAng300 = false;

      m_l_shelf400Qty = 0;
      m_l_shelf400FenceL = true;
      m_l_shelf400FenceR = true;
      m_l_shelf400FenceF = true;
      m_l_shelf400PriceHolder = true;
      m_l_shelfWithAng400 = false;

      m_l_shelf500Qty = 0;
      m_l_shelf500FenceL = true;
      m_l_shelf500FenceR = true;
      m_l_shelf500FenceF = true;
      m_l_shelf500PriceHolder = true;

      m_l_shelf600Qty = 0;
      m_l_shelf600FenceL = true;
      m_l_shelf600FenceR = true;
      m_l_shelf600FenceF = true;
      m_l_shelf600PriceHolder = true;

      m_l_basket400Qty = 0;
      m_l_basket400PriceHolder = true;

      m_l_basketDeep400Qty = 0;
      m_l_basketDeep400PriceHolder = true;

      m_l_basketDeep500Qty = 0;
      m_l_basketDeep500PriceHolder = true;

      m_l_breadTray400Qty = 0;
      m_l_breadTrayWithAng400 = false;

      m_l_breadTray500Qty = 0;
      m_l_breadTrayWithAng500 = false;

      m_l_breadShelf400Qty = 0;
      m_l_breadShelfWithAng400 = false;

      m_l_breadShelf500Qty = 0;
      m_l_breadShelfWithAng500 = false;
    }

    /// <summary>
    /// The cast throws InvalidCastException when sec is not a SectionInsularLine, and by then
    /// base.copyFrom has already run. m_frieze is forced false rather than copied, as in the
    /// constructor. The m_l_shelf chain is not copied, so getShelf must run on the copy before it
    /// is linked or loaded.
    /// </summary>
    public override void copyFrom(ShelvingSection sec)
    {
      base.copyFrom(sec);

      SectionInsularLine left = (SectionInsularLine)sec;

      m_frieze = false;

      m_addCover = left.m_addCover;

      m_l_setHorzSupport = left.m_l_setHorzSupport;

      m_l_botD = left.m_l_botD;
      m_l_botPlinth = left.m_l_botPlinth;
      m_l_botShelf = left.m_l_botShelf;
      m_l_botPriceHolder = left.m_l_botPriceHolder;

      m_l_botFenceL = left.m_l_botFenceL;
      m_l_botFenceR = left.m_l_botFenceR;
      m_l_botFenceF = left.m_l_botFenceF;

      m_l_botBreadStore = left.m_l_botBreadStore;

      m_l_backSolid420Qty = left.m_l_backSolid420Qty;
      m_l_backSolid210Qty = left.m_l_backSolid210Qty;
      m_l_backPerforated420Qty = left.m_l_backPerforated420Qty;
      m_l_backPerforated210Qty = left.m_l_backPerforated210Qty;

      m_l_shelf300Qty = left.m_l_shelf300Qty;
      m_l_shelf300FenceL = left.m_l_shelf300FenceL;
      m_l_shelf300FenceR = left.m_l_shelf300FenceR;
      m_l_shelf300FenceF = left.m_l_shelf300FenceF;
      m_l_shelf300PriceHolder = left.m_l_shelf300PriceHolder;
      m_l_shelfWithAng300 = left.m_l_shelfWithAng300;

      m_l_shelf400Qty = left.m_l_shelf400Qty;
      m_l_shelf400FenceL = left.m_l_shelf400FenceL;
      m_l_shelf400FenceR = left.m_l_shelf400FenceR;
      m_l_shelf400FenceF = left.m_l_shelf400FenceF;
      m_l_shelf400PriceHolder = left.m_l_shelf400PriceHolder;
      m_l_shelfWithAng400 = left.m_l_shelfWithAng400;

      m_l_shelf500Qty = left.m_l_shelf500Qty;
      m_l_shelf500FenceL = left.m_l_shelf500FenceL;
      m_l_shelf500FenceR = left.m_l_shelf500FenceR;
      m_l_shelf500FenceF = left.m_l_shelf500FenceF;
      m_l_shelf500PriceHolder = left.m_l_shelf500PriceHolder;

      m_l_shelf600Qty = left.m_l_shelf600Qty;
      m_l_shelf600FenceL = left.m_l_shelf600FenceL;
      m_l_shelf600FenceR = left.m_l_shelf600FenceR;
      m_l_shelf600FenceF = left.m_l_shelf600FenceF;
      m_l_shelf600PriceHolder = left.m_l_shelf600PriceHolder;

      m_l_basket400Qty = left.m_l_basket400Qty;
      m_l_basket400PriceHolder = left.m_l_basket400PriceHolder;

      m_l_basketDeep400Qty = left.m_l_basketDeep400Qty;
      m_l_basketDeep400PriceHolder = left.m_l_basketDeep400PriceHolder;

      m_l_basketDeep500Qty = left.m_l_basketDeep500Qty;
      m_l_basketDeep500PriceHolder = left.m_l_basketDeep500PriceHolder;

      m_l_breadTray400Qty = left.m_l_breadTray400Qty;
      m_l_breadTrayWithAng400 = left.m_l_breadTrayWithAng400;

      m_l_breadTray500Qty = left.m_l_breadTray500Qty;
      m_l_breadTrayWithAng500 = left.m_l_breadTrayWithAng500;

      m_l_breadShelf400Qty = left.m_l_breadShelf400Qty;
      m_l_breadShelfWithAng400 = left.m_l_breadShelfWithAng400;

      m_l_breadShelf500Qty = left.m_l_breadShelf500Qty;
      m_l_breadShelfWithAng500 = left.m_l_breadShelfWithAng500;
    }

    /// <summary>
    /// Writes each far-side setting as a tagged record with Utils.writeInt or Utils.writeBoolean.
    /// The tag numbers are the file format: readSection matches them one to one. A tag must never
    /// be renumbered or reused, and a new setting needs a new tag here and a matching case there.
    /// </summary>
    protected internal virtual void writeInsularLineSection(SupportClass.MemoryStream stream)
    {
      Utils.writeInt(stream, 62, m_l_botD);
      Utils.writeBoolean(stream, 63, m_l_botPlinth);
      Utils.writeBoolean(stream, 64, m_l_botShelf);
      Utils.writeBoolean(stream, 65,
                         m_l_botPriceHolder);

      Utils.writeBoolean(stream, 66, m_l_botFenceL);
      Utils.writeBoolean(stream, 67, m_l_botFenceR);
      Utils.writeBoolean(stream, 68, m_l_botFenceF);

      Utils.writeBoolean(stream, 69,
                         m_l_botBreadStore);

      Utils.writeInt(stream, 70,
                     m_l_backSolid420Qty);
      Utils.writeInt(stream, 71,
                     m_l_backSolid210Qty);
      Utils.writeInt(stream, 72,
                     m_l_backPerforated420Qty);
      Utils.writeInt(stream, 73,
                     m_l_backPerforated210Qty);

      Utils.writeInt(stream, 74, m_l_shelf300Qty);
      Utils.writeBoolean(stream, 75,
                         m_l_shelf300FenceL);
      Utils.writeBoolean(stream, 76,
                         m_l_shelf300FenceR);
      Utils.writeBoolean(stream, 77,
                         m_l_shelf300FenceF);
      Utils.writeBoolean(stream, 78,
                         m_l_shelf300PriceHolder);
      Utils.writeBoolean(stream, 79,
                         m_l_shelfWithAng300);

      Utils.writeInt(stream, 80, m_l_shelf400Qty);
      Utils.writeBoolean(stream, 81,
                         m_l_shelf400FenceL);
      Utils.writeBoolean(stream, 82,
                         m_l_shelf400FenceR);
      Utils.writeBoolean(stream, 83,
                         m_l_shelf400FenceF);
      Utils.writeBoolean(stream, 84,
                         m_l_shelf400PriceHolder);
      Utils.writeBoolean(stream, 85,
                         m_l_shelfWithAng400);

      Utils.writeInt(stream, 86, m_l_shelf500Qty);
      Utils.writeBoolean(stream, 87,
                         m_l_shelf500FenceL);
      Utils.writeBoolean(stream, 88,
                         m_l_shelf500FenceR);
      Utils.writeBoolean(stream, 89,
                         m_l_shelf500FenceF);
      Utils.writeBoolean(stream, 90,
                         m_l_shelf500PriceHolder);

      Utils.writeInt(stream, 91, m_l_shelf600Qty);
      Utils.writeBoolean(stream, 92,
                         m_l_shelf600FenceL);
      Utils.writeBoolean(stream, 93,
                         m_l_shelf600FenceR);
      Utils.writeBoolean(stream, 94,
                         m_l_shelf600FenceF);
      Utils.writeBoolean(stream, 95,
                         m_l_shelf600PriceHolder);

      Utils.writeInt(stream, 96, m_l_basket400Qty);
      Utils.writeBoolean(stream, 97,
                         m_l_basket400PriceHolder);
      Utils.writeInt(stream, 98,
                     m_l_basketDeep400Qty);
      Utils.writeBoolean(stream, 99,
                         m_l_basketDeep400PriceHolder);
      Utils.writeInt(stream, 100,
                     m_l_basketDeep500Qty);
      Utils.writeBoolean(stream, 101,
                         m_l_basketDeep500PriceHolder);

      Utils.writeInt(stream, 102,
                     m_l_breadTray400Qty);
      Utils.writeBoolean(stream, 103,
                         m_l_breadTrayWithAng400);
      Utils.writeInt(stream, 104,
                     m_l_breadTray500Qty);
      Utils.writeBoolean(stream, 105,
                         m_l_breadTrayWithAng500);

      Utils.writeInt(stream, 106,
                     m_l_breadShelf400Qty);
      Utils.writeBoolean(stream, 107,
                         m_l_breadShelfWithAng400);
      Utils.writeInt(stream, 108,
                     m_l_breadShelf500Qty);
      Utils.writeBoolean(stream, 109,
                         m_l_breadShelfWithAng500);
      // The last tag, 110, belongs to m_l_setHorzSupport. Because readSection dispatches by tag,
      // the order of records here does not affect reading.
      Utils.writeBoolean(stream, 110,
                         m_l_setHorzSupport);
    }

    /// <summary>
    /// Base records come first, then far-side records, then an int -1. readSection has no case for
    /// -1, so it stops there and rewinds, leaving the -1 unread in the stream.
    /// </summary>
    public override void write(SupportClass.MemoryStream stream)
    {
      writeBaseSection(stream);
      writeInsularLineSection(stream);
      stream.WriteInt(-1);
    }

    /// <summary>
    /// Fills sec, not this. The base reader runs first, then tagged records are read in any order
    /// until a tag without a case appears. For example, a stream holding 62, 3, 110, true, -1 sets
    /// m_l_botD to 3 and m_l_setHorzSupport to true, then reads -1, steps back and returns.
    /// Settings whose tag is absent keep whatever value sec already held.
    /// </summary>
    protected internal override void readSection(SupportClass.MemoryStream stream,
                                                 ShelvingSection sec)
    {
      base.readSection(stream, sec);
      SectionInsularLine ss = (SectionInsularLine)sec;

      while (true)
      {
        int tag = stream.ReadInt();

        switch (tag)
        {
          default:
            // The tag was read as an int of 4 bytes, so stepping back 4 leaves it for the next
            // reader instead of consuming it.
            stream.Position -= 4;
            return;
          case 62:
            ss.m_l_botD = stream.ReadInt();
            break;
          case 63:
            ss.m_l_botPlinth = stream.ReadBoolean();
            break;
          case 64:
            ss.m_l_botShelf = stream.ReadBoolean();
            break;
          case 65:
            ss.m_l_botPriceHolder = stream.ReadBoolean();
            break;
          case 66:
            ss.m_l_botFenceL = stream.ReadBoolean();
            break;
          case 67:
            ss.m_l_botFenceR = stream.ReadBoolean();
            break;
          case 68:
            ss.m_l_botFenceF = stream.ReadBoolean();
            break;
          case 69:
            ss.m_l_botBreadStore = stream.ReadBoolean();
            break;
          case 70:
            ss.m_l_backSolid420Qty = stream.ReadInt();
            break;
          case 71:
            ss.m_l_backSolid210Qty = stream.ReadInt();
            break;
          case 72:
            ss.m_l_backPerforated420Qty = stream.ReadInt();
            break;
          case 73:
            ss.m_l_backPerforated210Qty = stream.ReadInt();
            break;
          case 74:
            ss.m_l_shelf300Qty = stream.ReadInt();
            break;
          case 75:
            ss.m_l_shelf300FenceL = stream.ReadBoolean();
            break;
          case 76:
            ss.m_l_shelf300FenceR = stream.ReadBoolean();
            break;
          case 77:
            ss.m_l_shelf300FenceF = stream.ReadBoolean();
            break;
          case 78:
            ss.m_l_shelf300PriceHolder = stream.ReadBoolean();
            break;
          case 79:
            ss.m_l_shelfWithAng300 = stream.ReadBoolean();
            break;
          case 80:
            ss.m_l_shelf400Qty = stream.ReadInt();
            break;
          case 81:
            ss.m_l_shelf400FenceL = stream.ReadBoolean();
            break;
          case 82:
            ss.m_l_shelf400FenceR = stream.ReadBoolean();
            break;
          case 83:
            ss.m_l_shelf400FenceF = stream.ReadBoolean();
            break;
          case 84:
            ss.m_l_shelf400PriceHolder = stream.ReadBoolean();
            break;
          case 85:
            ss.m_l_shelfWithAng400 = stream.ReadBoolean();
            break;
          case 86:
            ss.m_l_shelf500Qty = stream.ReadInt();
            break;
          case 87:
            ss.m_l_shelf500FenceL = stream.ReadBoolean();
            break;
          case 88:
            ss.m_l_shelf500FenceR = stream.ReadBoolean();
            break;
          case 89:
            ss.m_l_shelf500FenceF = stream.ReadBoolean();
            break;
          case 90:
            ss.m_l_shelf500PriceHolder = stream.ReadBoolean();
            break;
          case 91:
            ss.m_l_shelf600Qty = stream.ReadInt();
            break;
          case 92:
            ss.m_l_shelf600FenceL = stream.ReadBoolean();
            break;
          case 93:
            ss.m_l_shelf600FenceR = stream.ReadBoolean();
            break;
          case 94:
            ss.m_l_shelf600FenceF = stream.ReadBoolean();
            break;
          case 95:
            ss.m_l_shelf600PriceHolder = stream.ReadBoolean();
            break;
          case 96:
            ss.m_l_basket400Qty = stream.ReadInt();
            break;
          case 97:
            ss.m_l_basket400PriceHolder = stream.ReadBoolean();
            break;
          case 98:
            ss.m_l_basketDeep400Qty = stream.ReadInt();
            break;
          case 99:
            ss.m_l_basketDeep400PriceHolder = stream.ReadBoolean();
            break;
          case 100:
            ss.m_l_basketDeep500Qty = stream.ReadInt();
            break;
          case 101:
            ss.m_l_basketDeep500PriceHolder = stream.ReadBoolean();
            break;
          case 102:
            ss.m_l_breadTray400Qty = stream.ReadInt();
            break;
          case 103:
            ss.m_l_breadTrayWithAng400 = stream.ReadBoolean();
            break;
          case 104:
            ss.m_l_breadTray500Qty = stream.ReadInt();
            break;
          case 105:
            ss.m_l_breadTrayWithAng500 = stream.ReadBoolean();
            break;
          case 106:
            ss.m_l_breadShelf400Qty = stream.ReadInt();
            break;
          case 107:
            ss.m_l_breadShelfWithAng400 = stream.ReadBoolean();
            break;
          case 108:
            ss.m_l_breadShelf500Qty = stream.ReadInt();
            break;
          case 109:
            ss.m_l_breadShelfWithAng500 = stream.ReadBoolean();
            break;
          case 110:
            ss.m_l_setHorzSupport = stream.ReadBoolean();
            break;
        }
      }
    }

    /// <summary>
    /// Hides the base factory with new. A fresh section supplies the constructor defaults, and the
    /// insular shelving key is then read over them.
    /// </summary>
    public new static ShelvingSection fromRegistry()
    {
      ShelvingSection ss = new SectionInsularLine();
      RegistryKey key = Utils.getInsularShelvingKey();
      fromRegistry(ss, key);
      return ss;
    }

    /// <summary>
    /// Reads the common values through ShelvingSection.fromRegistry, then each far-side value under
    /// its _LEFT name, passing the field's current value as the default argument. Value names must
    /// stay identical to those in toRegistry, including spellings such as BotFrnceRught_LEFT and
    /// the upper-case BASKET400PRICEHOLDER_LEFT. Otherwise stored settings are no longer matched to
    /// their fields.
    /// </summary>
    protected internal static void fromRegistry(ShelvingSection ss,
                                                RegistryKey key)
    {
      SectionInsularLine left = (SectionInsularLine)ss;

      ShelvingSection.fromRegistry(left, key);

      left.m_l_setHorzSupport = drarebex.sys.reg.getBoolean(key,
                                                       "SetHorzSupport_LEFT",
                                                       left.m_l_setHorzSupport);
      left.m_l_botD = drarebex.sys.reg.getInt(key, "BotDepth_LEFT",
                                         left.m_l_botD);
      left.m_l_botPlinth = drarebex.sys.reg.getBoolean(key, "BotPlinth_LEFT",
                                                  left.m_l_botPlinth);
      left.m_l_botShelf = drarebex.sys.reg.getBoolean(key, "BotShelf_LEFT",
                                                 left.m_l_botShelf);
      left.m_l_botPriceHolder = drarebex.sys.reg.getBoolean(key,
                                                       "BotPriceHolder_LEFT",
                                                       left.
                                                         m_l_botPriceHolder);
      left.m_l_botFenceL = drarebex.sys.reg.getBoolean(key,
                                                  "BotFrnceLeft_LEFT",
                                                  left.m_l_botFenceL);
      left.m_l_botFenceR = drarebex.sys.reg.getBoolean(key,
                                                  "BotFrnceRught_LEFT",
                                                  left.m_l_botFenceR);
      left.m_l_botFenceF = drarebex.sys.reg.getBoolean(key,
                                                  "BotFrnceFront_LEFT",
                                                  left.m_l_botFenceF);

      left.m_l_botBreadStore = drarebex.sys.reg.getBoolean(key,
                                                      "BotBreadStore_LEFT",
                                                      left.m_l_botBreadStore);

      left.m_l_backSolid420Qty = drarebex.sys.reg.getInt(key,
                                                    "BackSolidPlane420Qty_LEFT",
                                                    left.m_l_backSolid420Qty);
      left.m_l_backSolid210Qty = drarebex.sys.reg.getInt(key,
                                                    "BackSolidPlane210Qty_LEFT",
                                                    left.m_l_backSolid210Qty);
      left.m_l_backPerforated420Qty = drarebex.sys.reg.getInt(key,
                                                         "BackPerforatedPlane420Qty_LEFT",
                                                         left.
                                                           m_l_backPerforated420Qty);
      left.m_l_backPerforated210Qty = drarebex.sys.reg.getInt(key,
                                                         "BackPerforatedPlane210Qty_LEFT",
                                                         left.
                                                           m_l_backPerforated210Qty);

      left.m_l_shelf300Qty = drarebex.sys.reg.getInt(key, "Shelf300Qty_LEFT",
                                                left.m_l_shelf300Qty);
      left.m_l_shelf300PriceHolder = drarebex.sys.reg.getBoolean(key,
                                                            "Shelf300PriceHolder_LEFT",
                                                            left.
                                                              m_l_shelf300PriceHolder);
      left.m_l_shelf300FenceL = drarebex.sys.reg.getBoolean(key,
                                                       "Shelf300FenceLeft_LEFT",
                                                       left.m_l_shelf300FenceL);
      left.m_l_shelf300FenceR = drarebex.sys.reg.getBoolean(key,
                                                       "Shelf300FenceRight_LEFT",
                                                       left.m_l_shelf300FenceR);
      left.m_l_shelf300FenceF = drarebex.sys.reg.getBoolean(key,
                                                       "Shelf300FenceFront_LEFT",
                                                       left.m_l_shelf300FenceF);
      left.m_l_shelfWithAng300 = drarebex.sys.reg.getBoolean(key,
                                                        "InstallShelf300WithAng_LEFT",
                                                        left.m_l_shelfWithAng300);

      left.m_l_shelf400Qty = drarebex.sys.reg.getInt(key, "Shelf400Qty_LEFT",
                                                left.m_l_shelf400Qty);
      left.m_l_shelf400PriceHolder = drarebex.sys.reg.getBoolean(key,
                                                            "Shelf400PriceHolder_LEFT",
                                                            left.
                                                              m_l_shelf400PriceHolder);
      left.m_l_shelf400FenceL = drarebex.sys.reg.getBoolean(key,
                                                       "Shelf400FenceL_LEFT",
                                                       left.m_l_shelf400FenceL);
      left.m_l_shelf400FenceR = drarebex.sys.reg.getBoolean(key,
                                                       "Shelf400FenceR_LEFT",
                                                       left.m_l_shelf400FenceR);
      left.m_l_shelf400FenceF = drarebex.sys.reg.getBoolean(key,
                                                       "Shelf400FenceF_LEFT",
                                                       left.m_l_shelf400FenceF);
      left.m_l_shelfWithAng400 = drarebex.sys.reg.getBoolean(key,
                                                        "InstallShelf400WithAng_LEFT",
                                                        left.m_l_shelfWithAng400);

      left.m_l_shelf500Qty = drarebex.sys.reg.getInt(key, "Shelf500Qty_LEFT",
                                                left.m_l_shelf500Qty);
      left.m_l_shelf500PriceHolder = drarebex.sys.reg.getBoolean(key,
                                                            "Shelf500PriceHolder_LEFT",
                                                            left.
                                                              m_l_shelf500PriceHolder);
      left.m_l_shelf500FenceL = drarebex.sys.reg.getBoolean(key,
                                                       "Shelf500FenceL_LEFT",
                                                       left.m_l_shelf500FenceL);
      left.m_l_shelf500FenceR = drarebex.sys.reg.getBoolean(key,
                                                       "Shelf500FenceR_LEFT",
                                                       left.m_l_shelf500FenceR);
      left.m_l_shelf500FenceF = drarebex.sys.reg.getBoolean(key,
                                                       "Shelf500FenceF_LEFT",
                                                       left.m_l_shelf500FenceF);

      left.m_l_shelf600Qty = drarebex.sys.reg.getInt(key, "Shelf600Qty_LEFT",
                                                left.m_l_shelf600Qty);
      left.m_l_shelf600PriceHolder = drarebex.sys.reg.getBoolean(key,
                                                            "Shelf600PriceHolder_LEFT",
                                                            left.
                                                              m_l_shelf600PriceHolder);
      left.m_l_shelf600FenceL = drarebex.sys.reg.getBoolean(key,
                                                       "Shelf600FenceL_LEFT",
                                                       left.m_l_shelf600FenceL);
      left.m_l_shelf600FenceR = drarebex.sys.reg.getBoolean(key,
                                                       "Shelf600FenceR_LEFT",
                                                       left.m_l_shelf600FenceR);
      left.m_l_shelf600FenceF = drarebex.sys.reg.getBoolean(key,
                                                       "Shelf600FenceF_LEFT",
                                                       left.m_l_shelf600FenceF);

      left.m_l_basket400Qty = drarebex.sys.reg.getInt(key, "Basket400Qty_LEFT",
                                                 left.m_l_basket400Qty);
      left.m_l_basket400PriceHolder = drarebex.sys.reg.getBoolean(key,
                                                             "BASKET400PRICEHOLDER_LEFT",
                                                             left.
                                                               m_l_basket400PriceHolder);

      left.m_l_basketDeep400Qty = drarebex.sys.reg.getInt(key,
                                                     "BasketDeep400Qty_LEFT",
                                                     left.m_l_basketDeep400Qty);
      left.m_l_basketDeep400PriceHolder = drarebex.sys.reg.getBoolean(key,
                                                                 "BasketDeep400PriceHolder_LEFT",
                                                                 left.
                                                                   m_l_basketDeep400PriceHolder);

      left.m_l_basketDeep500Qty = drarebex.sys.reg.getInt(key,
                                                     "BasketDeep500Qty_LEFT",
                                                     left.m_l_basketDeep500Qty);
      left.m_l_basketDeep500PriceHolder = drarebex.sys.reg.getBoolean(key,
                                                                 "BasketDeep500PriceHolder_LEFT",
                                                                 left.
                                                                   m_l_basketDeep500PriceHolder);

      left.m_l_breadTray400Qty = drarebex.sys.reg.getInt(key,
                                                    "BreadTray400Qty_LEFT",
                                                    left.m_l_breadTray400Qty);
      left.m_l_breadTrayWithAng400 = drarebex.sys.reg.getBoolean(key,
                                                            "InstallBreadTray400WithAng_LEFT",
                                                            left.
                                                              m_l_breadTrayWithAng400);

      left.m_l_breadTray500Qty = drarebex.sys.reg.getInt(key,
                                                    "BreadTray500Qty_LEFT",
                                                    left.m_l_breadTray500Qty);
      left.m_l_breadTrayWithAng500 = drarebex.sys.reg.getBoolean(key,
                                                            "InstallBreadTray500WithAng_LEFT",
                                                            left.
                                                              m_l_breadTrayWithAng500);

      left.m_l_breadShelf400Qty = drarebex.sys.reg.getInt(key,
                                                     "BreadShelf400Qty_LEFT",
                                                     left.m_l_breadShelf400Qty);
      left.m_l_breadShelfWithAng400 = drarebex.sys.reg.getBoolean(key,
                                                             "InstallBreadShelf400WithAng_LEFT",
                                                             left.
                                                               m_l_breadShelfWithAng400);

      left.m_l_breadShelf500Qty = drarebex.sys.reg.getInt(key,
                                                     "BreadShelf500Qty_LEFT",
                                                     left.m_l_breadShelf500Qty);
      left.m_l_breadShelfWithAng500 = drarebex.sys.reg.getBoolean(key,
                                                             "InstallBreadShelf500WithAng_LEFT",
                                                             left.
                                                               m_l_breadShelfWithAng500);

      // Set after the common read, so m_type ends as SEC_INSULAR whatever that read left there.
      left.m_type = ShelvingSection.SEC_INSULAR;
    }

    /// <summary>
    /// Writes to the same insular shelving key that the static fromRegistry reads.
    /// </summary>
    public override void toRegistry()
    {
      RegistryKey key = Utils.getInsularShelvingKey();
      toRegistry(key);
    }

    /// <summary>
    /// m_type is set before base.toRegistry so the base call sees SEC_INSULAR. The _LEFT names
    /// below must match fromRegistry's exactly.
    /// </summary>
    protected internal override void toRegistry(RegistryKey key)
    {
      m_type = ShelvingSection.SEC_INSULAR;
      base.toRegistry(key);

      drarebex.sys.reg.setBoolean(key, "SetHorzSupport_LEFT",
                             m_l_setHorzSupport);
      drarebex.sys.reg.setInt(key, "BotDepth_LEFT", m_l_botD);
      drarebex.sys.reg.setBoolean(key, "BotPlinth_LEFT", m_l_botPlinth);
      drarebex.sys.reg.setBoolean(key, "BotShelf_LEFT", m_l_botShelf);
      drarebex.sys.reg.setBoolean(key, "BotPriceHolder_LEFT",
                             m_l_botPriceHolder);
      drarebex.sys.reg.setBoolean(key, "BotFrnceLeft_LEFT", m_l_botFenceL);
      drarebex.sys.reg.setBoolean(key, "BotFrnceRught_LEFT", m_l_botFenceR);
      drarebex.sys.reg.setBoolean(key, "BotFrnceFront_LEFT", m_l_botFenceF);

      drarebex.sys.reg.setBoolean(key, "BotBreadStore_LEFT",
                             m_l_botBreadStore);

      drarebex.sys.reg.setInt(key, "BackSolidPlane420Qty_LEFT", m_l_backSolid420Qty);
      drarebex.sys.reg.setInt(key, "BackSolidPlane210Qty_LEFT", m_l_backSolid210Qty);
      drarebex.sys.reg.setInt(key, "BackPerforatedPlane420Qty_LEFT",
                         m_l_backPerforated420Qty);
      drarebex.sys.reg.setInt(key, "BackPerforatedPlane210Qty_LEFT",
                         m_l_backPerforated210Qty);

      drarebex.sys.reg.setInt(key, "Shelf300Qty_LEFT", m_l_shelf300Qty);
      drarebex.sys.reg.setBoolean(key, "Shelf300PriceHolder_LEFT",
                             m_l_shelf300PriceHolder);
      drarebex.sys.reg.setBoolean(key, "Shelf300FenceLeft_LEFT",
                             m_l_shelf300FenceL);
      drarebex.sys.reg.setBoolean(key, "Shelf300FenceRight_LEFT",
                             m_l_shelf300FenceR);
      drarebex.sys.reg.setBoolean(key, "Shelf300FenceFront_LEFT",
                             m_l_shelf300FenceF);
      drarebex.sys.reg.setBoolean(key, "InstallShelf300WithAng_LEFT",
                             m_l_shelfWithAng300);

      drarebex.sys.reg.setInt(key, "Shelf400Qty_LEFT", m_l_shelf400Qty);
      drarebex.sys.reg.setBoolean(key, "Shelf400PriceHolder_LEFT",
                             m_l_shelf400PriceHolder);
      drarebex.sys.reg.setBoolean(key, "Shelf400FenceL_LEFT",
                             m_l_shelf400FenceL);
      drarebex.sys.reg.setBoolean(key, "Shelf400FenceR_LEFT",
                             m_l_shelf400FenceR);
      drarebex.sys.reg.setBoolean(key, "Shelf400FenceF_LEFT",
                             m_l_shelf400FenceF);
      drarebex.sys.reg.setBoolean(key, "InstallShelf400WithAng_LEFT",
                             m_l_shelfWithAng400);

      drarebex.sys.reg.setInt(key, "Shelf500Qty_LEFT", m_l_shelf500Qty);
      drarebex.sys.reg.setBoolean(key, "Shelf500PriceHolder_LEFT",
                             m_l_shelf500PriceHolder);
      drarebex.sys.reg.setBoolean(key, "Shelf500FenceL_LEFT",
                             m_l_shelf500FenceL);
      drarebex.sys.reg.setBoolean(key, "Shelf500FenceR_LEFT",
                             m_l_shelf500FenceR);
      drarebex.sys.reg.setBoolean(key, "Shelf500FenceF_LEFT",
                             m_l_shelf500FenceF);

      drarebex.sys.reg.setInt(key, "Shelf600Qty_LEFT", m_l_shelf600Qty);
      drarebex.sys.reg.setBoolean(key, "Shelf600PriceHolder_LEFT",
                             m_l_shelf600PriceHolder);
      drarebex.sys.reg.setBoolean(key, "Shelf600FenceL_LEFT",
                             m_l_shelf600FenceL);
      drarebex.sys.reg.setBoolean(key, "Shelf600FenceR_LEFT",
                             m_l_shelf600FenceR);
      drarebex.sys.reg.setBoolean(key, "Shelf600FenceF_LEFT",
                             m_l_shelf600FenceF);

      drarebex.sys.reg.setInt(key, "Basket400Qty_LEFT", m_l_basket400Qty);
      drarebex.sys.reg.setBoolean(key, "BASKET400PRICEHOLDER_LEFT",
                             m_l_basket400PriceHolder);

      drarebex.sys.reg.setInt(key, "BasketDeep400Qty_LEFT",
                         m_l_basketDeep400Qty);
      drarebex.sys.reg.setBoolean(key, "BasketDeep400PriceHolder_LEFT",
                             m_l_basketDeep400PriceHolder);

      drarebex.sys.reg.setInt(key, "BasketDeep500Qty_LEFT",
                         m_l_basketDeep500Qty);
      drarebex.sys.reg.setBoolean(key, "BasketDeep500PriceHolder_LEFT",
                             m_l_basketDeep500PriceHolder);

      drarebex.sys.reg.setInt(key, "BreadTray400Qty_LEFT",
                         m_l_breadTray400Qty);
      drarebex.sys.reg.setBoolean(key, "InstallBreadTray400WithAng_LEFT",
                             m_l_breadTrayWithAng400);

      drarebex.sys.reg.setInt(key, "BreadTray500Qty_LEFT",
                         m_l_breadTray500Qty);
      drarebex.sys.reg.setBoolean(key, "InstallBreadTray500WithAng_LEFT",
                             m_l_breadTrayWithAng500);

      drarebex.sys.reg.setInt(key, "BreadShelf400Qty_LEFT",
                         m_l_breadShelf400Qty);
      drarebex.sys.reg.setBoolean(key, "InstallBreadShelf400WithAng_LEFT",
                             m_l_breadShelfWithAng400);

      drarebex.sys.reg.setInt(key, "BreadShelf500Qty_LEFT",
                         m_l_breadShelf500Qty);
      drarebex.sys.reg.setBoolean(key, "InstallBreadShelf500WithAng_LEFT",
                             m_l_breadShelfWithAng500);
    }

    /// <summary>
    /// Builds the far-side shelf chain by copying the m_l_ settings into a ShelfHelper, and returns
    /// the chain head from getShelfList. Color, type, and height and width indices are shared with
    /// the near side, and the frieze is always off. Left and right fences are crossed over, which
    /// matches load turning the far side half a turn so that its left lies on the section's right.
    /// </summary>
    protected internal virtual Shelf getLeftSideShelf()
    {
      ShelfHelper h = new ShelfHelper();

      h.m_color = m_color;
      h.m_type = m_type;
      h.m_hIdx = m_h;
      h.m_wIdx = m_w;

      h.m_dBotIdx = m_l_botD;
      h.m_friese = false;
      // Both the bottom shelf and the bread store require m_l_setHorzSupport. With it false, both
      // are off even if requested.
      h.m_botShelf = m_l_botShelf && m_l_setHorzSupport;
      h.m_botShelfPriceHolder = m_l_botPriceHolder;
      h.m_botBreadStore = m_l_botBreadStore && this.m_l_setHorzSupport;

      h.m_shelf300Qty = m_l_shelf300Qty;
      h.m_shelf400Qty = m_l_shelf400Qty;
      h.m_shelf500Qty = m_l_shelf500Qty;
      h.m_shelf600Qty = m_l_shelf600Qty;

      h.m_shelf300Ang = m_l_shelfWithAng300;
      h.m_shelf400Ang = m_l_shelfWithAng400;

      h.m_basket400Qty = m_l_basket400Qty;
      h.m_basketDeep400Qty = m_l_basketDeep400Qty;
      h.m_basketDeep500Qty = m_l_basketDeep500Qty;

      h.m_breadTray400Qty = m_l_breadTray400Qty;
      h.m_breadTray500Qty = m_l_breadTray500Qty;

      h.m_breadShelf400Qty = m_l_breadShelf400Qty;
      h.m_breadShelf500Qty = m_l_breadShelf500Qty;

      h.m_breadTray400Ang = m_l_breadTrayWithAng400;
      h.m_breadTray500Ang = m_l_breadTrayWithAng500;

      h.m_breadShelf400Ang = m_l_breadShelfWithAng400;
      h.m_breadShelf500Ang = m_l_breadShelfWithAng500;

      // Crossed: the helper's left fence takes the far side's right flag and the reverse. The same
      // swap repeats below for shelf sizes 300, 400, 500 and 600.
      h.m_botShelfFenceL = m_l_botFenceR;
      h.m_botShelfFenceR = m_l_botFenceL;
      h.m_botShelfFenceF = m_l_botFenceF;
      h.m_botShelfPriceHolder = m_l_botPriceHolder;

      h.m_shelf300PriceHolder = m_l_shelf300PriceHolder;
      h.m_shelf300FenceL = m_l_shelf300FenceR;
      h.m_shelf300FenceR = m_l_shelf300FenceL;
      h.m_shelf300FenceF = m_l_shelf300FenceF;

      h.m_shelf400PriceHolder = m_l_shelf400PriceHolder;
      h.m_shelf400FenceL = m_l_shelf400FenceR;
      h.m_shelf400FenceR = m_l_shelf400FenceL;
      h.m_shelf400FenceF = m_l_shelf400FenceF;

      h.m_shelf500PriceHolder = m_l_shelf500PriceHolder;
      h.m_shelf500FenceL = m_l_shelf500FenceR;
      h.m_shelf500FenceR = m_l_shelf500FenceL;
      h.m_shelf500FenceF = m_l_shelf500FenceF;

      h.m_shelf600PriceHolder = m_l_shelf600PriceHolder;
      h.m_shelf600FenceL = m_l_shelf600FenceR;
      h.m_shelf600FenceR = m_l_shelf600FenceL;
      h.m_shelf600FenceF = m_l_shelf600FenceF;

      h.m_basket400PriceHolder = m_l_basket400PriceHolder;
      h.m_basketDeep400PriceHolder = m_l_basketDeep400PriceHolder;
      h.m_basketDeep500PriceHolder = m_l_basketDeep500PriceHolder;

      h.m_breadTray400Ang = m_l_breadTrayWithAng400;
      h.m_breadTray500Ang = m_l_breadTrayWithAng500;

      h.m_breadShelf400Ang = m_l_breadShelfWithAng400;
      h.m_breadShelf500Ang = m_l_breadShelfWithAng500;

      return h.getShelfList();
    }

    /// <summary>
    /// The base call builds the near-side chain first. The far-side chain is then rebuilt from
    /// scratch, replacing any earlier m_l_shelf.
    /// </summary>
    protected internal override void getShelf()
    {
      base.getShelf();
      m_l_shelf = getLeftSideShelf();
    }

    /// <summary>
    /// Walks the far-side chain and, for each shelf, asks findLevelShelf for the shelf in the
    /// hexagon chain at the same m_yPos. On a match the link is written both ways: the hexagon
    /// shelf becomes cur's m_rightNeighbor, and cur becomes that shelf's m_l_leftNeighbor. Shelves
    /// with no level match stay unlinked. The cast expects findLevelShelf to return a HexagonShelf
    /// or null for this chain.
    /// </summary>
    private void set_L_ShelfNeighbor(Shelf cur, HexagonShelf next)
    {
      for (; cur != null; cur = cur.getNext())
      {
        HexagonShelf neighbor = (HexagonShelf)findLevelShelf(next, cur.m_yPos);
        if (neighbor != null)
        {
          cur.m_rightNeighbor = neighbor;
          neighbor.m_l_leftNeighbor = cur;
        }
      }
    }

    /// <summary>
    /// Needs both chains built, so getShelf must run first. The near-side chain always links to the
    /// next section's m_shelf. The far side links into that same m_shelf when the next section is a
    /// hexagon, and otherwise into the next section's far-side chain. The last section, with Next
    /// null, gets no links.
    /// </summary>
    protected internal override void setShelfNeighbor()
    {
      if (Next == null)
        return;

      setShelfNeighbor(this.m_shelf, Next.m_shelf);

      if (Next is SectionInsularHexagon)
      {
        set_L_ShelfNeighbor(this.m_l_shelf, (HexagonShelf)Next.m_shelf);
        return;
      }

      // Any next section that is not a SectionInsularHexagon is cast to SectionInsularLine. A next
      // section of any other kind throws InvalidCastException here.
      setShelfNeighbor(this.m_l_shelf, ((SectionInsularLine)Next).m_l_shelf);
    }

    /// <summary>
    /// Maps the width index to one of three cover block names. Any other width gives null, which
    /// loadTopCover passes on to loadBlock unchanged.
    /// </summary>
    private string getCoverBlockName()
    {
      switch (m_w)
      {
        case (int)LineShelvingWidth.FAR_MIN:
          return "INSULAR_COVER_750";
        case (int)LineShelvingWidth.FAR_MIDDLE:
          return "INSULAR_COVER_970";
        case (int)LineShelvingWidth.FAR_MAX:
          return "INSULAR_COVER_1250";
      }
      return null;
    }

    /// <summary>
    /// Places the far-side back panels from one origin: half the section width across, 39.5 above
    /// the vertical support length and 30 along Z, taken through tf. The four kinds load in a fixed
    /// order, perforated 210 and 420 then solid 210 and 420, each with its part width, and
    /// loadBackSide appends their ids to list. For example, secW of -1000 puts the origin at x =
    /// -500.
    /// </summary>
    protected internal virtual void loadLeftBackSide(bCADEditor ctxt, double secW,
      Tform tf, List<int> list)
    {
      string blockName210Solid = getBackSide210SolidBlockName();
      string blockName420Solid = getBackSide420SolidBlockName();

      string blockName210Perf = getBackSide210PerfBlockName();
      string blockName420Perf = getBackSide420PerfBlockName();

      double part210Wid = 210;
      double part420Wid = 420;

      Tform tform = new Tform();
      tform.shift(secW / 2, getVertSupportLen() + 39.5, 30);
      tf.tformTform(tform, tform);

      loadBackSide(ctxt, tform, blockName210Perf, part210Wid,
          m_l_backPerforated210Qty, list);
      loadBackSide(ctxt, tform, blockName420Perf, part420Wid,
          m_l_backPerforated420Qty, list);

      loadBackSide(ctxt, tform, blockName210Solid, part210Wid,
          m_l_backSolid210Qty, list);
      loadBackSide(ctxt, tform, blockName420Solid, part420Wid,
          m_l_backSolid420Qty, list);
    }

    /// <summary>
    /// Returns -1 without loading when a next section exists with a different height index m_h.
    /// Otherwise it loads the width's cover block half the section width across and 39.5 above the
    /// vertical support length for m_h. For example, a next section with m_h 2 beside this one with
    /// m_h 3 gives -1, and load still appends that -1 to its id list.
    /// </summary>
    private int loadTopCover(bCADEditor ctxt, double secW, Tform tf)
    {
      if (Next != null && Next.m_h != m_h)
      {
        return -1;
      }

      double secHalfW = secW / 2;

      Tform tform = new Tform();
      tform.shift(secHalfW, getVertSupportLen(m_h) + 39.5, 0);
      tf.tformTform(tform, tform);

      return BlocksAlias.LOADER.loadBlock(ctxt, getCoverBlockName(), tform);
    }

    /// <summary>
    /// Loads the near side through the base with the SUPPORT_INSULAR support block. The far side is
    /// then loaded under a transform turned half a turn about the Y axis and passed through tf. Ids
    /// come back in load order: base ids, each far-side shelf, plinth, cover, first support, back
    /// panels and second support, each part only when its condition allows.
    /// </summary>
    public override int[] load(bCADEditor ctxt, int sign, Tform tf)
    {
      int[] blockIds = base.load(ctxt, sign, tf, "SUPPORT_INSULAR");

      List<int> list = new List<int>();
      // A null result from the base load counts as no near-side ids rather than failing.
      if (blockIds != null)
        list.AddRange(blockIds);

      int id;
      // sign scales the width, so a negative sign flips every x offset used below. For example, a
      // section width of 970 with sign -1 gives -970.
      double secWid = getSectionW() * sign;

      Tform tform = new Tform();
      // reflect refers to the same object as tform, not a copy, so the rotation below changes
      // tform itself.
      Tform reflect = tform;

      double[] c = { 0, 0, 0 };
      double[] r = { 0, 1, 0 };

      // Half a turn about the Y axis through the origin. This turn is what getLeftSideShelf's
      // crossed fences account for.
      reflect.rotate(c, r, Math.PI);

      tf.tformTform(tform, tform);

      // Negated while the far-side parts load, so every far-side shelf gets the negative number.
      // The second negation at the end restores it, and anything that returned between the two
      // would leave it negative.
      this.m_sectionNumber = -this.m_sectionNumber;
      // This walks m_l_shelf through a local reference, so the field stays in place for later
      // loads.
      var shelf = m_l_shelf;
      while (shelf != null)
      {
        // Each far-side shelf takes the negated section number before loading, and ids are
        // appended in chain order.
        shelf.setSectionNumber(this.m_sectionNumber);
        list.Add(shelf.load(ctxt, sign, tform));
        shelf = shelf.getNext();
      }

      if (m_l_botPlinth)
      {
        // loadPlinth receives the far side's signed width and the "m_l_" prefix that
        // needSetHorzSupport also receives below.
        id = loadPlinth(ctxt, secWid, "m_l_", tform);
        list.Add(id);
      }

      if (m_addCover)
      {
        id = loadTopCover(ctxt, secWid, tform);
        list.Add(id);
      }

      // A support at this edge loads only for the last section in the run (Next null), and only
      // when m_l_setHorzSupport is on.
      if (Next == null && m_l_setHorzSupport)
      {
        id = loadHorzSupport(ctxt, m_l_botD, tform);
        list.Add(id);
      }

      loadLeftBackSide(ctxt, secWid, tform, list);

      // Moves tform across by secWid, so the support check that follows works at the section's
      // other edge.
      Tform rightSide = new Tform();
      rightSide.shift(secWid, 0, 0);
      tform.tformTform(tform, rightSide);

      // needSetHorzSupport, given the same "m_l_" prefix, decides whether this far edge also gets
      // a support loaded at m_l_botD.
      if (needSetHorzSupport("m_l_"))
      {
        id = loadHorzSupport(ctxt, m_l_botD, tform);
        list.Add(id);
      }

      this.m_sectionNumber = -this.m_sectionNumber;

      return list.ToArray();
    }
  }
}

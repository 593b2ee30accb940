/*
 * Converts a furniture model object graph to and from a tagged binary byte array, and to and from
 * files. Writing happens in two phases: writeData first collects every material the model refers
 * to into the shared MaterialsList, then writes a version integer, the material list, and a
 * sequence of tag/value pairs in which materials appear only as list indices. Nested arrays
 * (sections with their shelves, drawers and ribs, doors, bindings) are written as a count tag,
 * then a block opened by a positive marker and closed by the matching negative marker. readData
 * walks the same tags in a switch loop until the -1 terminator, and the nested read helpers loop
 * until their closing markers. All methods share one static stream, one material list and the
 * static result object, so each public call must finish before another begins.
 */
using System;
using System.Windows.Forms;

using fo;

namespace CyteRel.Plugins.Furniture
{
  /// <summary>
  /// Static-only serializer. All state sits in the static fields at the end of the class, and each
  /// public entry point resets the parts it uses before starting.
  /// </summary>
  public class ReadWriteWardroabe
  {
    /// <summary>
    /// First integer of every written buffer. readData refuses any buffer whose leading integer is
    /// greater than this value and accepts equal or smaller ones.
    /// </summary>
    private const int VERSION = 101720065;

    /// <summary>
    /// The private constructor stops anyone creating an instance, because every member is static.
    /// </summary>
    private ReadWriteWardroabe()
    {
    }

    /// <summary>
    /// Returns whatever the shared list holds at the moment of the call. After a successful
    /// readData that is the material table just loaded, since readData does not clear it at the
    /// end. After writeData the list has been emptied.
    /// </summary>
    public static Material[] getMaterials()
    {
      return m_list.getArray();
    }

    // Пишем полки
    private static void writeShelf(ShelfFur[] shelf)
    {
      // Writes the shelves of one section. A null or empty array produces only tag 10004 with
      // count 0 and no block, and readSection turns that count into a null shelf array.
      if (shelf == null || shelf.Length == 0)
        SimpleData.writeSimpleData(ms, 10004, 0);
      else
      {
        // The count must come before block 20000, because the reader allocates the shelf array
        // when it sees tag 10004 and readShelf then stores items into it by index.
        SimpleData.writeSimpleData(ms, 10004, shelf.Length);
        ms.WriteInt(20000);

        // Material indices are looked up once, from the first shelf only, so every shelf record in
        // this section carries the same four indices. writeData registers exactly these shelf[0]
        // materials in the list beforehand, which is why the lookups here can find them.
        Int32 m_1_Index = m_list.getIndex(shelf[0].material);
        Int32 m_2_Index = m_list.getIndex(shelf[0].faceMaterial);
        Int32 m_3_Index = m_list.getIndex(shelf[0].backMaterial);
        Int32 m_4_Index = m_list.getIndex(shelf[0].edgeMaterial);

        // Each shelf is written as thirteen tag/value pairs and starts with 20001. The reader uses
        // that stored number as the array index, so the numbers have to fall in 0 to Length-1, or
        // readShelf fails with an index error and readData returns null.
        for (int j = 0; j < shelf.Length; ++j)
        {
          SimpleData.writeSimpleData(ms, 20001, shelf[j].number);
          SimpleData.writeSimpleData(ms, 20002, shelf[j]._thickness);
          SimpleData.writeSimpleData(ms, 20003, shelf[j]._depth);
          SimpleData.writeSimpleData(ms, 20004, shelf[j]._width);
          SimpleData.writeSimpleData(ms, 20005, shelf[j]._height);
          SimpleData.writeSimpleData(ms, 20006, shelf[j]._rearDelta);
          SimpleData.writeSimpleData(ms, 20007, m_1_Index);
          SimpleData.writeSimpleData(ms, 20008, shelf[j]._texture);
          SimpleData.writeSimpleData(ms, 20009, shelf[j].edge);
          SimpleData.writeSimpleData(ms, 20010, m_2_Index);
          SimpleData.writeSimpleData(ms, 20011, m_3_Index);
          SimpleData.writeSimpleData(ms, 20012, m_4_Index);
          SimpleData.writeSimpleData(ms, 20013, shelf[j]._eMatType);
        }

        // Closing marker. readShelf keeps reading tags until it sees -20000, so this marker has to
        // be present even when every field is written.
        ms.WriteInt(-20000);
      }
    }

    // Пишем ящики
    private static void writeDrawer(DrawerFur[] drawer)
    {
      // Writes the drawers of one section in the same count-then-block layout as shelves, using
      // tag 10005 for the count and 30000/-30000 as block markers. A null or empty array writes
      // count 0 and no block.
      if (drawer == null || drawer.Length == 0)
        SimpleData.writeSimpleData(ms, 10005, 0);
      else
      {
        // The count tag precedes the block so that readSection can allocate the drawer array
        // before readDrawer fills it.
        SimpleData.writeSimpleData(ms, 10005, drawer.Length);
        ms.WriteInt(30000);

        // Twelve material indices (front, box wall and box bottom, each with a main, face, back
        // and edge material) are taken from the first drawer and reused for every drawer in the
        // loop. writeData registers the same twelve drawer[0] materials before writing.
        Int32 dr_f_material = m_list.getIndex(drawer[0].f_material);
        Int32 dr_faceF_material = m_list.getIndex(drawer[0].faceF_material);
        Int32 dr_backF_material = m_list.getIndex(drawer[0].backF_material);
        Int32 dr_edgeF_material = m_list.getIndex(drawer[0].edgeF_material);

        Int32 dr_b_wallmaterial = m_list.getIndex(drawer[0].b_wallmaterial);
        Int32 dr_faceB_wallmaterial = m_list.getIndex(drawer[0].faceB_wallmaterial);
        Int32 dr_backB_wallmaterial = m_list.getIndex(drawer[0].backB_wallmaterial);
        Int32 dr_edgeB_wallmaterial = m_list.getIndex(drawer[0].edgeB_wallmaterial);

        Int32 dr_b_botmaterial = m_list.getIndex(drawer[0].b_botmaterial);
        Int32 dr_faceB_botmaterial = m_list.getIndex(drawer[0].faceB_botmaterial);
        Int32 dr_backB_botmaterial = m_list.getIndex(drawer[0].backB_botmaterial);
        Int32 dr_edgeB_botmaterial = m_list.getIndex(drawer[0].edgeB_botmaterial);

        // Each drawer produces 36 tagged fields, from 30001 up to 30036. Tag 30001 carries the
        // number that readDrawer uses as the array index, so it must stay first in each record.
        for (int j = 0; j < drawer.Length; ++j)
        {
          SimpleData.writeSimpleData(ms, 30001, drawer[j].number);
          SimpleData.writeSimpleData(ms, 30002, drawer[j].height);
          SimpleData.writeSimpleData(ms, 30003, drawer[j].deltaSec);
          SimpleData.writeSimpleData(ms, 30004, drawer[j].deltawall);
          SimpleData.writeSimpleData(ms, 30005, drawer[j].d_depth);
          SimpleData.writeSimpleData(ms, 30006, drawer[j].d_deltadown);
          SimpleData.writeSimpleData(ms, 30007, drawer[j].d_deltaside);
          SimpleData.writeSimpleData(ms, 30008, drawer[j].f_thickness);
          SimpleData.writeSimpleData(ms, 30009, drawer[j].f_width);
          SimpleData.writeSimpleData(ms, 30010, drawer[j].f_height);
          SimpleData.writeSimpleData(ms, 30011, dr_f_material);
          SimpleData.writeSimpleData(ms, 30012, drawer[j].f_texture);
          SimpleData.writeSimpleData(ms, 30013, drawer[j].f_edge);
          SimpleData.writeSimpleData(ms, 30014, drawer[j].b_height);
          SimpleData.writeSimpleData(ms, 30015, drawer[j].b_width);
          SimpleData.writeSimpleData(ms, 30016, drawer[j].b_wallthickness);
          SimpleData.writeSimpleData(ms, 30017, dr_b_wallmaterial);
          SimpleData.writeSimpleData(ms, 30018, drawer[j].b_walltexture);
          SimpleData.writeSimpleData(ms, 30019, drawer[j].b_walledge);
          SimpleData.writeSimpleData(ms, 30020, drawer[j].b_botthickness);
          SimpleData.writeSimpleData(ms, 30021, dr_b_botmaterial);
          SimpleData.writeSimpleData(ms, 30022, drawer[j].b_bottexture);
          SimpleData.writeSimpleData(ms, 30023, drawer[j].b_botedge);
          SimpleData.writeSimpleData(ms, 30024, drawer[j].b_backedge);
          SimpleData.writeSimpleData(ms, 30025, dr_faceF_material);
          SimpleData.writeSimpleData(ms, 30026, dr_backF_material);
          SimpleData.writeSimpleData(ms, 30027, dr_edgeF_material);
          SimpleData.writeSimpleData(ms, 30028, dr_faceB_wallmaterial);
          SimpleData.writeSimpleData(ms, 30029, dr_backB_wallmaterial);
          SimpleData.writeSimpleData(ms, 30030, dr_edgeB_wallmaterial);
          SimpleData.writeSimpleData(ms, 30031, dr_faceB_botmaterial);
          SimpleData.writeSimpleData(ms, 30032, dr_backB_botmaterial);
          SimpleData.writeSimpleData(ms, 30033, dr_edgeB_botmaterial);
          SimpleData.writeSimpleData(ms, 30034, drawer[j].m_eMatFaceType);
          SimpleData.writeSimpleData(ms, 30035, drawer[j].m_eMatWallType);
          SimpleData.writeSimpleData(ms, 30036, drawer[j].m_eMatBotType);
        }

        // Closing marker. readDrawer stops reading at -30000.
        ms.WriteInt(-30000);
      }
    }

    // Пишем ребра
    private static void writeRib(RibFur[] rib)
    {
      // Writes the ribs of one section. The count goes under tag 10006 and the block under
      // 40000/-40000. A null or empty array writes only count 0.
      if (rib == null || rib.Length == 0)
        SimpleData.writeSimpleData(ms, 10006, 0);
      else
      {
        SimpleData.writeSimpleData(ms, 10006, rib.Length);
        ms.WriteInt(40000);

        // As with shelves, the four material indices come from rib[0] and are repeated for every
        // rib. A different material on a later rib is therefore not kept.
        Int32 m_1_Index = m_list.getIndex(rib[0].material);
        Int32 m_2_Index = m_list.getIndex(rib[0].faceMaterial);
        Int32 m_3_Index = m_list.getIndex(rib[0].backMaterial);
        Int32 m_4_Index = m_list.getIndex(rib[0].edgeMaterial);

        // Each rib writes twelve tags, 40001 through 40012. The 40001 number becomes the array
        // index when reading.
        for (int j = 0; j < rib.Length; ++j)
        {
          SimpleData.writeSimpleData(ms, 40001, rib[j].number);
          SimpleData.writeSimpleData(ms, 40002, rib[j].width);
          SimpleData.writeSimpleData(ms, 40003, rib[j].height);
          SimpleData.writeSimpleData(ms, 40004, rib[j].landing);
          SimpleData.writeSimpleData(ms, 40005, m_1_Index);
          SimpleData.writeSimpleData(ms, 40006, rib[j].thickness);
          SimpleData.writeSimpleData(ms, 40007, rib[j].texture);
          SimpleData.writeSimpleData(ms, 40008, rib[j].edge);
          SimpleData.writeSimpleData(ms, 40009, m_2_Index);
          SimpleData.writeSimpleData(ms, 40010, m_3_Index);
          SimpleData.writeSimpleData(ms, 40011, m_4_Index);
          SimpleData.writeSimpleData(ms, 40012, rib[j].m_eMatType);
        }

        // Closing marker. readRib loops until -40000.
        ms.WriteInt(-40000);
      }
    }

    // Пишем секцию и все что в ней
    private static void writeSection(Section[] sec)
    {
      // Writes all sections. Tag 18 carries the count, then block 10000 holds, for each section,
      // its number, width, depth and snapParam followed by that section's nested shelf, drawer and
      // rib counts and blocks. A null or empty array writes count 0, and the reader then sets the
      // section array to null.
      if (sec == null || sec.Length == 0)
        SimpleData.writeSimpleData(ms, 18, 0);
      else
      {
        // readData allocates the Section array at tag 18, so this count has to be written before
        // the 10000 block, which assigns into the array by index.
        SimpleData.writeSimpleData(ms, 18, sec.Length);
        ms.WriteInt(10000);
        for (int i = 0; i < sec.Length; ++i)
        {
          // The section number is the array index used by readSection, so the numbers have to be 0
          // to Length-1 to land in the allocated array.
          SimpleData.writeSimpleData(ms, 10001, sec[i].number);
          SimpleData.writeSimpleData(ms, 10002, sec[i].width);
          SimpleData.writeSimpleData(ms, 10003, sec[i].depth);
          // snapParam uses tag 10104, which is outside the 10001 to 10006 range used by the other
          // section fields. readSection matches it by that exact value.
          SimpleData.writeSimpleData(ms, 10104, sec[i].snapParam);
          // The nested shelf, drawer and rib blocks sit inside the section block. readSection
          // recognises their opening markers 20000, 30000 and 40000 and hands them to the matching
          // read helper, so those markers must not be reused as section field tags.
          writeShelf(sec[i].shelf);
          writeDrawer(sec[i].drawer);
          writeRib(sec[i].rib);
        }
        // Closing marker of the whole section block. readSection returns to readData's main loop
        // when it reads -10000.
        ms.WriteInt(-10000);
      }
    }

    private static void writeDoor(DoorFur[] door)
    {
      // Doors use tag 49 for the count and 50000/-50000 for the block. A null or empty array
      // writes only count 0, and readData then sets door to null.
      if (door == null || door.Length == 0)
      {
        SimpleData.writeSimpleData(ms, 49, 0);
      }
      else
      {
        // The count comes before the block so that the reader allocates the DoorFur array before
        // readDoor stores into it.
        SimpleData.writeSimpleData(ms, 49, door.Length);
        ms.WriteInt(50000);
        for (int i = 0; i < door.Length; ++i)
        {
          // Each door writes eleven tagged fields, starting with its number at 50001, which
          // readDoor uses as the array index. Apart from the setMirror flag, these fields are read
          // back through readValidDouble.
          SimpleData.writeSimpleData(ms, 50001, door[i].number);
          SimpleData.writeSimpleData(ms, 50002, door[i].height);
          SimpleData.writeSimpleData(ms, 50003, door[i].width);
          SimpleData.writeSimpleData(ms, 50004, door[i].setMirror);
          SimpleData.writeSimpleData(ms, 50005, door[i].mirror_thickness);
          SimpleData.writeSimpleData(ms, 50006, door[i].mirror_up);
          SimpleData.writeSimpleData(ms, 50007, door[i].mirror_down);
          SimpleData.writeSimpleData(ms, 50008, door[i].mirror_left);
          SimpleData.writeSimpleData(ms, 50009, door[i].mirror_right);
          SimpleData.writeSimpleData(ms, 50010, door[i].mirror_facet_s);
          SimpleData.writeSimpleData(ms, 50011, door[i].mirror_facet_t);
        }
        ms.WriteInt(-50000);
      }
    }

    /// <summary>
    /// Writes one binding as the caller's flag (85 to 90), then marker 60000, the scalar fields,
    /// the optional position arrays, and -60000. readData reads the flag as its case label and then
    /// checks that the next integer is 60000 before calling readBinding. A null bnd throws a
    /// NullReferenceException here, which writeData's catch turns into a null result.
    /// </summary>
    private static void writeBinding(Int32 flag, BindingFur bnd)
    {
      ms.WriteInt(flag);

      ms.WriteInt(60000);

      // A null position array is written as count 0. readBinding then allocates an empty array, so
      // a null array comes back as a zero-length array rather than null.
      if (bnd.bindingPos == null || bnd.bindingPos.Length == 0)
        SimpleData.writeSimpleData(ms, 60001, 0);
      else
        SimpleData.writeSimpleData(ms, 60001, bnd.bindingPos.Length);

      // bindingType and bindingIndex are written between the two counts. The reader dispatches on
      // tags, so only the rule that a count comes before its array data matters for reading.
      SimpleData.writeSimpleData(ms, 60002, bnd.bindingType);
      SimpleData.writeSimpleData(ms, 60003, bnd.bindingIndex);

      // The dowel count is written the same way as the binding count: 0 for null or empty,
      // otherwise the array length.
      if (bnd.dowelPos == null || bnd.dowelPos.Length == 0)
        SimpleData.writeSimpleData(ms, 60004, 0);
      else
        SimpleData.writeSimpleData(ms, 60004, bnd.dowelPos.Length);

      // dowelIndex and the two dimension-type integers follow the dowel count.
      SimpleData.writeSimpleData(ms, 60005, bnd.dowelIndex);
      SimpleData.writeSimpleData(ms, 60006, bnd.dimensionTypeBnd);
      SimpleData.writeSimpleData(ms, 60007, bnd.dimensionTypeDowel);

      // Position data is written only when the array is non-empty. The reader reads exactly
      // bindingCount doubles for tag 60008, so this count must match the length given under 60001.
      if (bnd.bindingPos != null && bnd.bindingPos.Length > 0)
      {
        ms.WriteInt(60008);
        // The reader fills these values with ReadDoubles into an array sized from the 60001 count,
        // so the element count here must equal that length.
        ms.WriteDoubles(bnd.bindingPos);
      }

      // Dowel positions follow the same rule as binding positions: they are written only when
      // present, and their length must match the 60004 count.
      if (bnd.dowelPos != null && bnd.dowelPos.Length > 0)
      {
        ms.WriteInt(60009);
        ms.WriteDoubles(bnd.dowelPos);
      }

      // Closing marker. readBinding stops reading at -60000.
      ms.WriteInt(-60000);
    }

    /// <summary>
    /// Null materials are skipped, so absent optional materials never enter the list.
    /// </summary>
    private static void addMaterial(Material material)
    { if (material != null) m_list.addMaterial(material); }

    /// <summary>
    /// Returns a new Material built from the list entry, so a loaded model does not share Material
    /// instances with the shared list. If getItem yields null, null is returned and the model field
    /// stays empty.
    /// </summary>
    private static Material getMaterial(Int32 index)
    {
      Material mat = m_list.getItem(index);
      if (mat != null) return new Material(mat);
      return mat;
    }

    // Сохраняем в поток
    public static Byte[] writeData(WardroabeCupe d)
    {
      // Any exception during collection or writing ends in the catch below, which returns null
      // instead of partial bytes.
      try
      {
        // The shared list may still hold materials from an earlier readData, so it is emptied
        // before this model's materials are collected. The registration calls that follow cover
        // every material the write phase later resolves with getIndex.
        m_list.removeAll();

        // Корпус
        addMaterial(d.material);
        addMaterial(d.faceMaterial);
        addMaterial(d.backMaterial);
        addMaterial(d.edgeMaterial);
        // Вертикальные панели
        addMaterial(d.materialVert);
        addMaterial(d.faceMaterialVert);
        addMaterial(d.backMaterialVert);
        addMaterial(d.edgeMaterialVert);
        // Фасадная ребра
        addMaterial(d.r_mat);
        addMaterial(d.faceR_mat);
        addMaterial(d.backR_mat);
        addMaterial(d.edgeR_mat);
        // Верхний накладной фасад
        addMaterial(d.topCoverMaterial);
        addMaterial(d.faceTopCoverMaterial);
        addMaterial(d.backTopCoverMaterial);
        addMaterial(d.edgeTopCoverMaterial);
        // Верхняя панель
        addMaterial(d.materialTop);
        addMaterial(d.faceMaterialTop);
        addMaterial(d.backMaterialTop);
        addMaterial(d.edgeMaterialTop);
        // Основа
        addMaterial(d.botMaterial);
        addMaterial(d.faceBotMaterial);
        addMaterial(d.backBotMaterial);
        addMaterial(d.edgeBotMaterial);
        // Основа накладная
        addMaterial(d.botCoverMaterial);
        addMaterial(d.faceBotCoverMaterial);
        addMaterial(d.backBotCoverMaterial);
        addMaterial(d.edgeBotCoverMaterial);
        // Двери
        addMaterial(d.doorMaterial);
        addMaterial(d.faceDoorMaterial);
        addMaterial(d.backDoorMaterial);
        addMaterial(d.edgeDoorMaterial);
        // Зеркала
        addMaterial(d.materialMirror);
        addMaterial(d.faceMaterialMirror);
        addMaterial(d.backMaterialMirror);
        addMaterial(d.edgeMaterialMirror);
        // Полки
        addMaterial(d.materialShelf);
        addMaterial(d.faceMaterialShelf);
        addMaterial(d.backMaterialShelf);
        addMaterial(d.edgeMaterialShelf);
        // Ребра
        addMaterial(d.materialRib);
        addMaterial(d.faceMaterialRib);
        addMaterial(d.backMaterialRib);
        addMaterial(d.edgeMaterialRib);
        // Ящики
        addMaterial(d.dr_f_material);
        addMaterial(d.dr_faceF_material);
        addMaterial(d.dr_backF_material);
        addMaterial(d.dr_edgeF_material);
        addMaterial(d.dr_b_wallmaterial);
        addMaterial(d.dr_faceB_wallmaterial);
        addMaterial(d.dr_backB_wallmaterial);
        addMaterial(d.dr_edgeB_wallmaterial);
        addMaterial(d.dr_b_botmaterial);
        addMaterial(d.dr_faceB_botmaterial);
        addMaterial(d.dr_backB_botmaterial);
        addMaterial(d.dr_edgeB_botmaterial);

        // Only the first shelf, rib and drawer of each section are registered, which matches
        // writeShelf, writeRib and writeDrawer taking their indices from element 0. The null check
        // in the loop condition skips a model without sections.
        for (int i = 0; d._sec != null && i < d._sec.Length; ++i)
        {
          // Sections whose shelf array is null or empty contribute no shelf materials.
          if (d._sec[i].shelf != null && d._sec[i].shelf.Length > 0)
          {
            addMaterial(d._sec[i].shelf[0].material);
            addMaterial(d._sec[i].shelf[0].faceMaterial);
            addMaterial(d._sec[i].shelf[0].backMaterial);
            addMaterial(d._sec[i].shelf[0].edgeMaterial);
          }

          // Rib materials are registered under the same rule, and only when the section has at
          // least one rib.
          if (d._sec[i].rib != null && d._sec[i].rib.Length > 0)
          {
            addMaterial(d._sec[i].rib[0].material);
            addMaterial(d._sec[i].rib[0].faceMaterial);
            addMaterial(d._sec[i].rib[0].backMaterial);
            addMaterial(d._sec[i].rib[0].edgeMaterial);
          }

          // All twelve drawer materials of the first drawer are registered, matching the twelve
          // lookups in writeDrawer.
          if (d._sec[i].drawer != null && d._sec[i].drawer.Length > 0)
          {
            addMaterial(d._sec[i].drawer[0].f_material);
            addMaterial(d._sec[i].drawer[0].faceF_material);
            addMaterial(d._sec[i].drawer[0].backF_material);
            addMaterial(d._sec[i].drawer[0].edgeF_material);
            addMaterial(d._sec[i].drawer[0].b_wallmaterial);
            addMaterial(d._sec[i].drawer[0].faceB_wallmaterial);
            addMaterial(d._sec[i].drawer[0].backB_wallmaterial);
            addMaterial(d._sec[i].drawer[0].edgeB_wallmaterial);
            addMaterial(d._sec[i].drawer[0].b_botmaterial);
            addMaterial(d._sec[i].drawer[0].faceB_botmaterial);
            addMaterial(d._sec[i].drawer[0].backB_botmaterial);
            addMaterial(d._sec[i].drawer[0].edgeB_botmaterial);
          }
        }

        // The shared stream is truncated only after collection is complete, then rewritten from
        // the start. The version integer therefore always sits at offset 0, where readData looks
        // for it.
        ms.SetLength(0);
        ms.WriteInt(VERSION);

        // The material table is written before any field that stores a material index. On reading,
        // tag 1100000 hands the stream to MaterialsList.readData, and getMaterial can only resolve
        // indices after that has run.
        m_list.writeData(ms);

        // From here every scalar is a tag/value pair, and the tag is readData's switch label.
        // readData ignores a tag it has no case for without consuming its value, so every tag
        // written here needs a matching case there, or the value bytes are taken as the next tag.
        SimpleData.writeSimpleData(ms, 0, d.cupeH);
        SimpleData.writeSimpleData(ms, 1, d.cupeW);
        SimpleData.writeSimpleData(ms, 2, d.cupeD);
        // Materials are stored as their position in the list written above. For example, if
        // d.material was registered first it is written as that first position, and readData turns
        // it back into a copy through getMaterial.
        SimpleData.writeSimpleData(ms, 3, m_list.getIndex(d.material));
        SimpleData.writeSimpleData(ms, 4, d.texture);
        SimpleData.writeSimpleData(ms, 5, d.thickness);
        SimpleData.writeSimpleData(ms, 6, d.korp_vert_edges);
        SimpleData.writeSimpleData(ms, 7, d.top_cover_edges);
        SimpleData.writeSimpleData(ms, 8, d.bottom_cover_edges);
        SimpleData.writeSimpleData(ms, 9, d.section_edges);
        SimpleData.writeSimpleData(ms, 10, m_list.getIndex(d.r_mat));
        SimpleData.writeSimpleData(ms, 11, d.r_tex);
        SimpleData.writeSimpleData(ms, 12, d.r_t);
        // bySection is a Boolean, and readData reads tag 13 with ReadBoolean, so the value type
        // written and the read call must stay matched for each tag.
        SimpleData.writeSimpleData(ms, 13, d.bySection);
        SimpleData.writeSimpleData(ms, 14, d.r_landing);
        SimpleData.writeSimpleData(ms, 15, d.r_delta_side);
        SimpleData.writeSimpleData(ms, 16, d.r_delta_horiz);
        SimpleData.writeSimpleData(ms, 17, d.secDelta);

        // The section count (tag 18) and block sit between tags 17 and 19. The reader does not
        // depend on this position because it dispatches on tags.
        writeSection(d._sec);

        // topStyle, bottomStyle and doorStyle are read back with ReadByte and cast to Byte, so the
        // overload writeSimpleData picks for these fields has to write a single byte.
        SimpleData.writeSimpleData(ms, 19, d.topStyle);
        SimpleData.writeSimpleData(ms, 20, d.topCover);
        SimpleData.writeSimpleData(ms, 21, d.topLanding);
        SimpleData.writeSimpleData(ms, 22, d.topCoverH);
        SimpleData.writeSimpleData(ms, 23, d.topCoverT);
        SimpleData.writeSimpleData(ms, 24, m_list.getIndex(d.topCoverMaterial));
        SimpleData.writeSimpleData(ms, 25, d.topCoverTexture);
        SimpleData.writeSimpleData(ms, 26, d.topCoverEdges);

        SimpleData.writeSimpleData(ms, 27, d.bottomStyle);
        SimpleData.writeSimpleData(ms, 28, d.botFacet);
        SimpleData.writeSimpleData(ms, 29, d.floorLevel);
        SimpleData.writeSimpleData(ms, 30, m_list.getIndex(d.botMaterial));
        SimpleData.writeSimpleData(ms, 31, d.botTexture);
        SimpleData.writeSimpleData(ms, 32, d.botThickness);
        SimpleData.writeSimpleData(ms, 33, d.botCover);
        SimpleData.writeSimpleData(ms, 34, d.botLanding);
        SimpleData.writeSimpleData(ms, 35, d.botCoverH);
        SimpleData.writeSimpleData(ms, 36, d.botCoverT);
        SimpleData.writeSimpleData(ms, 37, m_list.getIndex(d.botCoverMaterial));
        SimpleData.writeSimpleData(ms, 38, d.botCoverTexture);
        SimpleData.writeSimpleData(ms, 39, d.botCoverEdges);
        // setDoor decides, in readOldData, whether secDelta is recomputed from the door geometry.
        // In this tagged format it is stored and read back unchanged.
        SimpleData.writeSimpleData(ms, 40, d.setDoor);
        SimpleData.writeSimpleData(ms, 41, d.doorLevel);
        SimpleData.writeSimpleData(ms, 42, d.doorStyle);
        SimpleData.writeSimpleData(ms, 43, m_list.getIndex(d.doorMaterial));
        SimpleData.writeSimpleData(ms, 44, d.doorTexture);
        SimpleData.writeSimpleData(ms, 45, d.doorThickness);
        SimpleData.writeSimpleData(ms, 46, d.door_edges);
        SimpleData.writeSimpleData(ms, 47, d.door_deltawall);
        SimpleData.writeSimpleData(ms, 48, d.door_s);

        // The doors block is written after tag 48, and tag 49 carries its count.
        writeDoor(d.door);

        SimpleData.writeSimpleData(ms, 50, d.openDoor);
        SimpleData.writeSimpleData(ms, 51, d.topCoverOverhang);
        SimpleData.writeSimpleData(ms, 52, d.setLamp);
        SimpleData.writeSimpleData(ms, 53, d.lampDiameter);

        // The tags jump from 53 to 82. readData uses the same numbers, so existing tag values must
        // not be renumbered.
        SimpleData.writeSimpleData(ms, 82, d.byRib);
        SimpleData.writeSimpleData(ms, 83, d.secTexture);
        SimpleData.writeSimpleData(ms, 84, d.topTexture);

        // Each binding is written under its own flag, 85 to 90. readData maps each flag to a
        // specific BindingFur field, so swapping the flags would swap the bindings on load.
        writeBinding(85, d.caseBnd);
        writeBinding(86, d.partitionBnd);
        writeBinding(87, d.shelfBnd);
        writeBinding(88, d.drawerBnd);
        writeBinding(89, d.coverBnd);
        writeBinding(90, d.ribBnd);

        SimpleData.writeSimpleData(ms, 91, d.ribTexture);
        SimpleData.writeSimpleData(ms, 92, d.shelfTexture);

        SimpleData.writeSimpleData(ms, 93, d.vertThickness);
        SimpleData.writeSimpleData(ms, 94, d.topThickness);
        SimpleData.writeSimpleData(ms, 95, d.rotateAngle);

        // The name and code strings are read back with ReadString.
        SimpleData.writeSimpleData(ms, 96, d.name);
        SimpleData.writeSimpleData(ms, 97, d.code);

        // The face, back and edge materials of the carcass and of the other parts are written as
        // list indices, just like the main materials above.
        SimpleData.writeSimpleData(ms, 98, m_list.getIndex(d.faceMaterial));
        SimpleData.writeSimpleData(ms, 99, m_list.getIndex(d.backMaterial));
        SimpleData.writeSimpleData(ms, 100, m_list.getIndex(d.edgeMaterial));

        SimpleData.writeSimpleData(ms, 101, m_list.getIndex(d.materialVert));
        SimpleData.writeSimpleData(ms, 102, m_list.getIndex(d.faceMaterialVert));
        SimpleData.writeSimpleData(ms, 103, m_list.getIndex(d.backMaterialVert));
        SimpleData.writeSimpleData(ms, 104, m_list.getIndex(d.edgeMaterialVert));

        SimpleData.writeSimpleData(ms, 105, m_list.getIndex(d.materialTop));
        SimpleData.writeSimpleData(ms, 106, m_list.getIndex(d.faceMaterialTop));
        SimpleData.writeSimpleData(ms, 107, m_list.getIndex(d.backMaterialTop));
        SimpleData.writeSimpleData(ms, 108, m_list.getIndex(d.edgeMaterialTop));

        SimpleData.writeSimpleData(ms, 109, m_list.getIndex(d.faceR_mat));
        SimpleData.writeSimpleData(ms, 110, m_list.getIndex(d.backR_mat));
        SimpleData.writeSimpleData(ms, 111, m_list.getIndex(d.edgeR_mat));

        SimpleData.writeSimpleData(ms, 112, m_list.getIndex(d.faceTopCoverMaterial));
        SimpleData.writeSimpleData(ms, 113, m_list.getIndex(d.backTopCoverMaterial));
        SimpleData.writeSimpleData(ms, 114, m_list.getIndex(d.edgeTopCoverMaterial));

        SimpleData.writeSimpleData(ms, 115, m_list.getIndex(d.faceBotMaterial));
        SimpleData.writeSimpleData(ms, 116, m_list.getIndex(d.backBotMaterial));
        SimpleData.writeSimpleData(ms, 117, m_list.getIndex(d.edgeBotMaterial));

        SimpleData.writeSimpleData(ms, 118, m_list.getIndex(d.faceBotCoverMaterial));
        SimpleData.writeSimpleData(ms, 119, m_list.getIndex(d.backBotCoverMaterial));
        SimpleData.writeSimpleData(ms, 120, m_list.getIndex(d.edgeBotCoverMaterial));

        SimpleData.writeSimpleData(ms, 121, m_list.getIndex(d.faceDoorMaterial));
        SimpleData.writeSimpleData(ms, 122, m_list.getIndex(d.backDoorMaterial));
        SimpleData.writeSimpleData(ms, 123, m_list.getIndex(d.edgeDoorMaterial));

        SimpleData.writeSimpleData(ms, 124, m_list.getIndex(d.materialShelf));
        SimpleData.writeSimpleData(ms, 125, m_list.getIndex(d.faceMaterialShelf));
        SimpleData.writeSimpleData(ms, 126, m_list.getIndex(d.backMaterialShelf));
        SimpleData.writeSimpleData(ms, 127, m_list.getIndex(d.edgeMaterialShelf));

        SimpleData.writeSimpleData(ms, 128, m_list.getIndex(d.materialRib));
        SimpleData.writeSimpleData(ms, 129, m_list.getIndex(d.faceMaterialRib));
        SimpleData.writeSimpleData(ms, 130, m_list.getIndex(d.backMaterialRib));
        SimpleData.writeSimpleData(ms, 131, m_list.getIndex(d.edgeMaterialRib));

        SimpleData.writeSimpleData(ms, 132, m_list.getIndex(d.materialMirror));
        SimpleData.writeSimpleData(ms, 133, m_list.getIndex(d.faceMaterialMirror));
        SimpleData.writeSimpleData(ms, 134, m_list.getIndex(d.backMaterialMirror));
        SimpleData.writeSimpleData(ms, 135, m_list.getIndex(d.edgeMaterialMirror));

        SimpleData.writeSimpleData(ms, 136, m_list.getIndex(d.dr_f_material));
        SimpleData.writeSimpleData(ms, 137, m_list.getIndex(d.dr_faceF_material));
        SimpleData.writeSimpleData(ms, 138, m_list.getIndex(d.dr_backF_material));
        SimpleData.writeSimpleData(ms, 139, m_list.getIndex(d.dr_edgeF_material));

        SimpleData.writeSimpleData(ms, 140, m_list.getIndex(d.dr_b_wallmaterial));
        SimpleData.writeSimpleData(ms, 141, m_list.getIndex(d.dr_faceB_wallmaterial));
        SimpleData.writeSimpleData(ms, 142, m_list.getIndex(d.dr_backB_wallmaterial));
        SimpleData.writeSimpleData(ms, 143, m_list.getIndex(d.dr_edgeB_wallmaterial));

        SimpleData.writeSimpleData(ms, 144, m_list.getIndex(d.dr_b_botmaterial));
        SimpleData.writeSimpleData(ms, 145, m_list.getIndex(d.dr_faceB_botmaterial));
        SimpleData.writeSimpleData(ms, 146, m_list.getIndex(d.dr_backB_botmaterial));
        SimpleData.writeSimpleData(ms, 147, m_list.getIndex(d.dr_edgeB_botmaterial));

        // These integers are copied as they are, and readData reads tags 148 to 161 back with
        // ReadInt.
        SimpleData.writeSimpleData(ms, 148, d.m_eMatType);
        SimpleData.writeSimpleData(ms, 149, d.m_eMatVertType);
        SimpleData.writeSimpleData(ms, 150, d.m_eMatTopType);
        SimpleData.writeSimpleData(ms, 151, d.m_eR_MatType);
        SimpleData.writeSimpleData(ms, 152, d.m_eMatTopCoverType);
        SimpleData.writeSimpleData(ms, 153, d.m_eMatBotType);
        SimpleData.writeSimpleData(ms, 154, d.m_eMatBotCoverType);
        SimpleData.writeSimpleData(ms, 155, d.m_eMatDoorType);
        SimpleData.writeSimpleData(ms, 156, d.m_eMatShelfType);
        SimpleData.writeSimpleData(ms, 157, d.m_eMatRibType);
        SimpleData.writeSimpleData(ms, 158, d.m_eMatMirrorType);
        SimpleData.writeSimpleData(ms, 159, d.m_eMatDrFaceType);
        SimpleData.writeSimpleData(ms, 160, d.m_eMatDrWallType);
        SimpleData.writeSimpleData(ms, 161, d.m_eMatDrBotType);

        // These three Boolean flags are the last fields before the terminator.
        SimpleData.writeSimpleData(ms, 162, d.create_back_Panel);
        SimpleData.writeSimpleData(ms, 163, d.create_ceiling);
        SimpleData.writeSimpleData(ms, 164, d.create_floor);

        // -1 ends the top-level loop in readData. No field tag may use -1.
        ms.WriteInt(-1);

        // The list is emptied after a successful write, so getMaterials called after writeData
        // returns nothing from this model.
        m_list.removeAll();
      }
      catch (Exception)
      {
        // On failure the position is reset and null is returned. The next writeData truncates the
        // stream before writing, and the next readData truncates it before loading.
        ms.Position = 0;
        return null;
      }

      // The written bytes are copied out from the start, and the stream is then truncated so it
      // does not keep the serialized model between calls.
      if (ms.Length > 0)
      {
        ms.Position = 0;
        // The cast to int limits one serialized model to what fits in an int-sized read.
        Byte[] readb = ms.ReadBytes((int)ms.Length);
        ms.SetLength(0);
        return readb;
      }
      return null;
    }

    // Запись данных в файл
    public static Boolean writeDataToFile(WardroabeCupe d, String filename)
    {
      // Creates or overwrites filename with the bytes from writeData. Any exception, including one
      // from creating the file, yields false, and the file is closed if it was opened.
      global::SupportClass.File f = null;
      try
      {
        f = global::SupportClass.File.Create(filename);
        // writeData runs before WriteBytes, and it resets the shared stream and material list as
        // part of its work.
        f.WriteBytes(writeData(d));
        f.Close();
      }
      catch (Exception)
      {
        // f is still null when Create itself failed, so Close is called only on a file that was
        // actually opened.
        if (f != null) f.Close();
        return false;
      }

      return true;

    }

    /// <summary>
    /// Reads one double and replaces NaN with 0.0, so a NaN in the data never reaches the model.
    /// Infinities and other values pass through unchanged.
    /// </summary>
    private static Double readValidDouble()
    {
      Double value = ms.ReadDouble();
      if (Double.IsNaN(value))
      {
          value = 0.0;
      }
      return value;
    }

    /// <summary>
    /// Reads a fixed-order layout without tags, starting at offset 0 of the shared stream.
    /// Materials appear by name, and each one is created with new Material(name) and added to the
    /// shared list. The local wCupe hides the static field, so this method leaves the static result
    /// untouched. Any exception returns a freshly constructed default object rather than null.
    /// </summary>
    private static WardroabeCupe readOldData()
    {
      WardroabeCupe wCupe = new WardroabeCupe();
      ms.Position = 0;
      try
      {
        wCupe.cupeH = readValidDouble();
        wCupe.cupeW = readValidDouble();
        wCupe.cupeD = readValidDouble();

        // In this layout a material is stored as a string, not as an index, so no material table
        // needs to come before it.
        String matName = ms.ReadString();
        wCupe.material = new Material(matName);
        m_list.addMaterial(wCupe.material);
        wCupe.texture = readValidDouble();
        wCupe.thickness = readValidDouble();

        matName = ms.ReadString();
        wCupe.r_mat = new Material(matName);
        m_list.addMaterial(wCupe.r_mat);
        wCupe.r_tex = readValidDouble();
        wCupe.r_t = readValidDouble();

        wCupe.bySection = ms.ReadBoolean();
        wCupe.r_landing = readValidDouble();

        wCupe.secDelta = readValidDouble();

        // Every array is stored as a plain integer count followed by that many fixed-layout items.
        // A count of 0 leaves the array null.
        Int32 sCount = ms.ReadInt();

        if (sCount != 0)
        {
          wCupe._sec = new Section[sCount];
          for (int i = 0; i < sCount; ++i)
          {
            wCupe._sec[i] = new Section();
            wCupe._sec[i].number = ms.ReadInt();
            wCupe._sec[i].width = readValidDouble();
            wCupe._sec[i].depth = readValidDouble();

            // The same local variable first holds the shelf count and is then reused for the
            // drawer count of the same section.
            Int32 shCount = ms.ReadInt();
            if (shCount != 0)
            {
              wCupe._sec[i].shelf = new ShelfFur[shCount];
              for (int j = 0; j < shCount; ++j)
              {
                // Old shelf records carry only the size, main material and texture. Their number
                // and the face, back and edge materials keep the values set by the ShelfFur
                // constructor.
                wCupe._sec[i].shelf[j] = new ShelfFur();
                wCupe._sec[i].shelf[j]._thickness = readValidDouble();
                wCupe._sec[i].shelf[j]._depth = readValidDouble();
                wCupe._sec[i].shelf[j]._width = readValidDouble();
                wCupe._sec[i].shelf[j]._height = readValidDouble();

                matName = ms.ReadString();
                wCupe._sec[i].shelf[j].material = new Material(matName);
                m_list.addMaterial(wCupe._sec[i].shelf[j].material);
                wCupe._sec[i].shelf[j]._texture = readValidDouble();
              }
            }
            else wCupe._sec[i].shelf = null;

            shCount = ms.ReadInt();
            if (shCount != 0)
            {
              wCupe._sec[i].drawer = new DrawerFur[shCount];
              for (int j = 0; j < shCount; ++j)
              {
                // Each old drawer record is read in a fixed order: eight doubles, the front
                // material name and texture, the box sizes, the wall material and texture, the
                // bottom thickness, and the bottom material and texture.
                wCupe._sec[i].drawer[j] = new DrawerFur();
                wCupe._sec[i].drawer[j].height = readValidDouble();
                wCupe._sec[i].drawer[j].deltawall = readValidDouble();
                wCupe._sec[i].drawer[j].d_depth = readValidDouble();
                wCupe._sec[i].drawer[j].d_deltadown = readValidDouble();
                wCupe._sec[i].drawer[j].d_deltaside = readValidDouble();
                wCupe._sec[i].drawer[j].f_thickness = readValidDouble();
                wCupe._sec[i].drawer[j].f_width = readValidDouble();
                wCupe._sec[i].drawer[j].f_height = readValidDouble();

                matName = ms.ReadString();
                wCupe._sec[i].drawer[j].f_material = new Material(matName);
                m_list.addMaterial(wCupe._sec[i].drawer[j].f_material);
                wCupe._sec[i].drawer[j].f_texture = readValidDouble();
                wCupe._sec[i].drawer[j].b_height = readValidDouble();
                wCupe._sec[i].drawer[j].b_width = readValidDouble();
                wCupe._sec[i].drawer[j].b_wallthickness = readValidDouble();

                matName = ms.ReadString();
                wCupe._sec[i].drawer[j].b_wallmaterial = new Material(matName);
                m_list.addMaterial(wCupe._sec[i].drawer[j].b_wallmaterial);
                wCupe._sec[i].drawer[j].b_walltexture = readValidDouble();
                wCupe._sec[i].drawer[j].b_botthickness = readValidDouble();

                matName = ms.ReadString();
                wCupe._sec[i].drawer[j].b_botmaterial = new Material(matName);
                m_list.addMaterial(wCupe._sec[i].drawer[j].b_botmaterial);
                wCupe._sec[i].drawer[j].b_bottexture = readValidDouble();
              }
            }
            else wCupe._sec[i].drawer = null;
          }
        }
        else wCupe._sec = null;

        // From here the carcass fields follow the section list in a fixed order: top style, top
        // cover, top landing, then the bottom and door groups.
        wCupe.topStyle = (Byte)ms.ReadByte();
        wCupe.topCover = ms.ReadBoolean();
        // The old format stores topLanding as a flag. The flag becomes 1.0 or 0.0 here and becomes
        // a length once topCoverT is known.
        wCupe.topLanding = ms.ReadBoolean() ? 1.0 : 0.0;
        wCupe.topCoverH = readValidDouble();
        wCupe.topCoverT = readValidDouble();
        // If the flag was set, topLanding takes the cover thickness. For example, a true flag with
        // topCoverT 18 gives topLanding 18, and a false flag gives 0.
        wCupe.topLanding = wCupe.topLanding > 0.0 ? wCupe.topCoverT : 0.0;
        wCupe.bottomStyle = (Byte)ms.ReadByte();
        wCupe.botFacet = readValidDouble();
        wCupe.floorLevel = readValidDouble();

        // The bottom material is built from its name like the others.
        matName = ms.ReadString();
        wCupe.botMaterial = new Material(matName);
        wCupe.botTexture = readValidDouble();
        wCupe.botThickness = readValidDouble();
        // The bottom landing flag is converted as the top one was: botLanding becomes botCoverT if
        // the flag is set, otherwise 0.
        wCupe.botLanding = ms.ReadBoolean() ? 1.0 : 0.0;
        wCupe.botCover = ms.ReadBoolean();
        wCupe.botCoverH = readValidDouble();
        wCupe.botCoverT = readValidDouble();
        wCupe.botLanding = wCupe.botLanding > 0.0 ? wCupe.botCoverT : 0.0;
        wCupe.setDoor = ms.ReadBoolean();
        wCupe.doorLevel = readValidDouble();
        wCupe.doorStyle = (byte)ms.ReadByte();
        wCupe.doorThickness = readValidDouble();

        // sCount is reused here for the number of doors.
        sCount = ms.ReadInt();
        if (sCount != 0)
        {
          wCupe.door = new DoorFur[sCount];
          for (int i = 0; i < sCount; ++i)
          {
            // door_deltawall and door_s belong to the whole model but are stored with every old
            // door record. Each iteration overwrites them, so the values of the last door remain.
            wCupe.door[i] = new DoorFur();
            wCupe.door_deltawall = readValidDouble();
            wCupe.door_s = readValidDouble();
            wCupe.door[i].height = readValidDouble();
            wCupe.door[i].width = readValidDouble();
          }
        }
        else wCupe.door = null;


        // Without doors secDelta is forced to 0. With doors it is rebuilt from the geometry that
        // was just read, and the stored value serves only as a starting offset.
        if (!wCupe.setDoor) wCupe.secDelta = 0.0;
        else
        {
          // cd starts at the full depth and loses the depth of a rear panel and of the front
          // element that sticks out furthest. create_back_Panel is not read in this layout, so its
          // value comes from the WardroabeCupe constructor.
          Double cd = wCupe.cupeD;
          Double cm = 0.0;
          Double dm = 0.0;

          if (!wCupe.bySection && wCupe.create_back_Panel) cd -= wCupe.r_t;
          // cm takes the top cover thickness only when the top cover has a landing. dm takes the
          // bottom cover thickness only when the bottom cover has none. cd then loses the larger
          // of that value and, for doorStyle 1, the door thickness.
          if (wCupe.topCover && wCupe.topLanding != 0.0) cm = wCupe.topCoverT;
          if (wCupe.botCover && wCupe.botLanding == 0.0) dm = wCupe.botCoverT;
          cm = Math.Max(cm, dm);
          if (wCupe.setDoor && wCupe.doorStyle == 1) dm = wCupe.doorThickness;
          cd -= Math.Max(cm, dm);

          // vert_size starts at cd minus the stored secDelta. secDelta becomes cd minus vert_size,
          // which works out to the old secDelta plus whatever is subtracted below.
          Double vert_size = cd;
          if (wCupe.setDoor) vert_size -= wCupe.secDelta;

          // Example: cupeD 600, bySection true, a top cover with topLanding 18 and topCoverT 18,
          // no bottom cover, doorStyle 2, door_s 5, doorThickness 20 and a stored secDelta of 10.
          // Then cd = 582, vert_size = 572 - 25 = 547, and secDelta = 35.
          if (wCupe.setDoor && wCupe.doorStyle == 2)
          {
            vert_size -= wCupe.door_s + wCupe.doorThickness;
          }
          else
          {
            // For other door styles the subtraction is the larger thickness of the covers without
            // a landing. With doorStyle 1 and the same top cover, nothing is subtracted here, and
            // secDelta stays at its stored 10.
            cm = dm = 0.0;
            if (wCupe.topCover && wCupe.topLanding == 0.0) cm = wCupe.topCoverT;
            if (wCupe.botCover && wCupe.botLanding == 0.0) dm = wCupe.botCoverT;
            vert_size -= Math.Max(cm, dm);
          }

          wCupe.secDelta = cd - vert_size;
        }

      }
      catch (Exception)
      {
        // Any read error gives a default-constructed object rather than null, unlike readData.
        return new WardroabeCupe();
      }

      return wCupe;
    }

    // Читаем все полки
    private static void readShelf(Int32 sec)
    {
      // Reads shelf records into the array that readSection allocated at tag 10004, until it sees
      // -20000. sh_c starts at 0, so any field that arrives before the first 20001 goes to index
      // 0.
      Int32 flag;
      Int32 sh_c = 0;
      while ((flag = ms.ReadInt()) != -20000)
      {
        switch (flag)
        {
          case 20001: // Номер полки
            sh_c = ms.ReadInt();
            // The index comes from the data. If it falls outside the array, or the array was never
            // allocated, the exception surfaces in readData's catch and the load returns null.
            wCupe._sec[sec].shelf[sh_c] = new ShelfFur();
            // The stored number is set to the index itself, so shelf numbers always match their
            // array positions after loading.
            wCupe._sec[sec].shelf[sh_c].number = sh_c;
            break;
          case 20002: // Толщина полки
            wCupe._sec[sec].shelf[sh_c]._thickness = readValidDouble();
            break;
          case 20003: // Глубина полки
            wCupe._sec[sec].shelf[sh_c]._depth = readValidDouble();
            break;
          case 20004: // Ширина полки
            wCupe._sec[sec].shelf[sh_c]._width = readValidDouble();
            break;
          case 20005: // Высота полки
            wCupe._sec[sec].shelf[sh_c]._height = readValidDouble();
            break;
          case 20006: // Отступ назад
            wCupe._sec[sec].shelf[sh_c]._rearDelta = readValidDouble();
            break;
          case 20007: // Материал полки
            // getMaterial returns a copy of the list entry, so shelves that share an index still
            // get separate Material objects.
            wCupe._sec[sec].shelf[sh_c].material = getMaterial(ms.ReadInt());
            break;
          case 20008: // Ориентация текстуры
            wCupe._sec[sec].shelf[sh_c]._texture = readValidDouble();
            break;
          case 20009: // Кромка
            wCupe._sec[sec].shelf[sh_c].edge = ms.ReadInt();
            break;
          case 20010: // Материал лицевой грани полки
            wCupe._sec[sec].shelf[sh_c].faceMaterial = getMaterial(ms.ReadInt());
            break;
          case 20011: // Материал задней грани полки
            wCupe._sec[sec].shelf[sh_c].backMaterial = getMaterial(ms.ReadInt());
            break;
          case 20012: // Материал торцевой грани полки
            wCupe._sec[sec].shelf[sh_c].edgeMaterial = getMaterial(ms.ReadInt());
            break;
          case 20013:
            // Unknown tags inside the block are ignored without consuming a value, so the writer
            // and this switch must agree on which tags exist.
            wCupe._sec[sec].shelf[sh_c]._eMatType = ms.ReadInt();
            break;
        }
      }
    }// readShelf()

    // Читаем все ящики
    private static void readDrawer(Int32 sec)
    {
      // Reads drawer records into the array allocated at tag 10005, until -30000. Fields before
      // the first 30001 go to index 0.
      Int32 flag;
      Int32 dr_c = 0;
      while ((flag = ms.ReadInt()) != -30000)
      {
        switch (flag)
        {
          case 30001: // Номер
            dr_c = ms.ReadInt();
            // A new DrawerFur replaces whatever was at that index, so a repeated 30001 with the
            // same number discards the fields read earlier for that drawer.
            wCupe._sec[sec].drawer[dr_c] = new DrawerFur();
            wCupe._sec[sec].drawer[dr_c].number = dr_c;
            break;
          case 30002: // Высота
            wCupe._sec[sec].drawer[dr_c].height = readValidDouble();
            break;
          case 30003: // Отступ вниз
            wCupe._sec[sec].drawer[dr_c].deltaSec = readValidDouble();
            break;
          case 30004: // Зазор рядом
            wCupe._sec[sec].drawer[dr_c].deltawall = readValidDouble();
            break;
          case 30005: // Глубина короба
            wCupe._sec[sec].drawer[dr_c].d_depth = readValidDouble();
            break;
          case 30006: // Зазор фасада
            wCupe._sec[sec].drawer[dr_c].d_deltadown = readValidDouble();
            break;
          case 30007: // Положение по глубине
            wCupe._sec[sec].drawer[dr_c].d_deltaside = readValidDouble();
            break;
          case 30008: // Толщина фасада
            wCupe._sec[sec].drawer[dr_c].f_thickness = readValidDouble();
            break;
          case 30009: // Ширина фасада
            wCupe._sec[sec].drawer[dr_c].f_width = readValidDouble();
            break;
          case 30010: // Высота фасада
            wCupe._sec[sec].drawer[dr_c].f_height = readValidDouble();
            break;
          case 30011: // Материал фасада
            // Each of the twelve material tags resolves an index through getMaterial and receives
            // its own copy.
            wCupe._sec[sec].drawer[dr_c].f_material = getMaterial(ms.ReadInt());
            break;
          case 30012: // Ориентация текстуры фасада
            wCupe._sec[sec].drawer[dr_c].f_texture = readValidDouble();
            break;
          case 30013: // Кромка фасада
            wCupe._sec[sec].drawer[dr_c].f_edge = ms.ReadInt();
            break;
          case 30014: // Высота стенки
            wCupe._sec[sec].drawer[dr_c].b_height = readValidDouble();
            break;
          case 30015: // Ширина стенки
            wCupe._sec[sec].drawer[dr_c].b_width = readValidDouble();
            break;
          case 30016: // Толщина стенки
            wCupe._sec[sec].drawer[dr_c].b_wallthickness = readValidDouble();
            break;
          case 30017: // Материал стенки
            wCupe._sec[sec].drawer[dr_c].b_wallmaterial = getMaterial(ms.ReadInt());
            break;
          case 30018: // Ориентация текстуры стенки
            wCupe._sec[sec].drawer[dr_c].b_walltexture = readValidDouble();
            break;
          case 30019: // Кромка стенок
            wCupe._sec[sec].drawer[dr_c].b_walledge = ms.ReadInt();
            break;
          case 30020: // Толщина дна
            wCupe._sec[sec].drawer[dr_c].b_botthickness = readValidDouble();
            break;
          case 30021: // Материал дна
            wCupe._sec[sec].drawer[dr_c].b_botmaterial = getMaterial(ms.ReadInt());
            break;
          case 30022: // Ориентация текстуры донца
            wCupe._sec[sec].drawer[dr_c].b_bottexture = readValidDouble();
            break;
          case 30023: // Кромка дна
            wCupe._sec[sec].drawer[dr_c].b_botedge = ms.ReadInt();
            break;
          case 30024: // Кромка задней стенки
            wCupe._sec[sec].drawer[dr_c].b_backedge = ms.ReadInt();
            break;
          case 30025: // Материал лицевой грани фасада
            wCupe._sec[sec].drawer[dr_c].faceF_material = getMaterial(ms.ReadInt());
            break;
          case 30026: // Материал задней грани фасада
            wCupe._sec[sec].drawer[dr_c].backF_material = getMaterial(ms.ReadInt());
            break;
          case 30027: // Материал торцевой грани фасада
            wCupe._sec[sec].drawer[dr_c].edgeF_material = getMaterial(ms.ReadInt());
            break;
          case 30028: // Материал лицевой грани стенки ящика
            wCupe._sec[sec].drawer[dr_c].faceB_wallmaterial = getMaterial(ms.ReadInt());
            break;
          case 30029: // Материал задней грани стенок ящика
            wCupe._sec[sec].drawer[dr_c].backB_wallmaterial = getMaterial(ms.ReadInt());
            break;
          case 30030: // Материал торцевой грани стенки ящика
            wCupe._sec[sec].drawer[dr_c].edgeB_wallmaterial = getMaterial(ms.ReadInt());
            break;
          case 30031: // Материал лицевой грани дна ящика
            wCupe._sec[sec].drawer[dr_c].faceB_botmaterial = getMaterial(ms.ReadInt());
            break;
          case 30032: // Материал задней грани дна ящика
            wCupe._sec[sec].drawer[dr_c].backB_botmaterial = getMaterial(ms.ReadInt());
            break;
          case 30033: // Материал торцевой грани дна ящика
            wCupe._sec[sec].drawer[dr_c].edgeB_botmaterial = getMaterial(ms.ReadInt());
            break;
          case 30034:
            // The three material type integers are copied as read.
            wCupe._sec[sec].drawer[dr_c].m_eMatFaceType = ms.ReadInt();
            break;
          case 30035:
            wCupe._sec[sec].drawer[dr_c].m_eMatWallType = ms.ReadInt();
            break;
          case 30036:
            wCupe._sec[sec].drawer[dr_c].m_eMatBotType = ms.ReadInt();
            break;
        }
      }
    }// readDrawer()

    // Читаем все ребра
    private static void readRib(Int32 sec)
    {
      // Reads rib records into the array allocated at tag 10006, until -40000. The counter starts
      // at 0, as in the other item readers.
      Int32 flag;
      Int32 dr_c = 0;
      while ((flag = ms.ReadInt()) != -40000)
      {
        switch (flag)
        {
          case 40001: // Номер ребра
            dr_c = ms.ReadInt();
            // The rib at the stored index is replaced and numbered with that index.
            wCupe._sec[sec].rib[dr_c] = new RibFur();
            wCupe._sec[sec].rib[dr_c].number = dr_c;
            break;
          case 40002: // Ширина
            wCupe._sec[sec].rib[dr_c].width = readValidDouble();
            break;
          case 40003: // Высота
            wCupe._sec[sec].rib[dr_c].height = readValidDouble();
            break;
          case 40004: // Отступ вниз
            wCupe._sec[sec].rib[dr_c].landing = readValidDouble();
            break;
          case 40005: // Материал ребра
            // The rib materials come back as copies of the shared list entries.
            wCupe._sec[sec].rib[dr_c].material = getMaterial(ms.ReadInt());
            break;
          case 40006: // Толщина ребра
            wCupe._sec[sec].rib[dr_c].thickness = readValidDouble();
            break;
          case 40007: // Ориентация текстуры
            wCupe._sec[sec].rib[dr_c].texture = readValidDouble();
            break;
          case 40008: // Кромка
            wCupe._sec[sec].rib[dr_c].edge = ms.ReadInt();
            break;
          case 40009: // Материал лицевой грани ребра
            wCupe._sec[sec].rib[dr_c].faceMaterial = getMaterial(ms.ReadInt());
            break;
          case 40010: // Материал задней грани ребра
            wCupe._sec[sec].rib[dr_c].backMaterial = getMaterial(ms.ReadInt());
            break;
          case 40011: // Материал торцевой грани ребра
            wCupe._sec[sec].rib[dr_c].edgeMaterial = getMaterial(ms.ReadInt());
            break;
          case 40012:
            wCupe._sec[sec].rib[dr_c].m_eMatType = ms.ReadInt();
            break;
        }
      }
    }// readRib()

    // Читаем секцию извлекая все данные из секции
    private static void readSection()
    {
      // Dispatches the fields of every section until -10000. sec starts at 0 and switches whenever
      // a 10001 record begins a new section, so each following field or nested block applies to
      // that section.
      Int32 flag, i;
      Int32 sec = 0;
      while ((flag = ms.ReadInt()) != -10000)
      {
        switch (flag)
        {
          case 10001: // Номер в массиве
            sec = ms.ReadInt();
            // The Section array was allocated by readData at tag 18. Without that tag the array is
            // null, this assignment throws, and the whole load returns null.
            wCupe._sec[sec] = new Section();
            wCupe._sec[sec].number = sec;
            break;

          case 10002: // Ширина секции
            wCupe._sec[sec].width = readValidDouble();
            break;

          case 10003: // Глубина секции
            wCupe._sec[sec].depth = readValidDouble();
            break;

          case 10004: // Количество полок
            i = ms.ReadInt();
            // A count of 0 or less leaves the array null, which mirrors the writer's 0 for null or
            // empty arrays. The 20000 block that follows a positive count fills the array this
            // line creates.
            if (i > 0) wCupe._sec[sec].shelf = new ShelfFur[i];
            else wCupe._sec[sec].shelf = null;
            break;

          case 20000:
            // readShelf consumes everything up to and including -20000, so this loop picks up
            // again at the next section-level tag.
            readShelf(sec);
            break;

          case 10005: // Количество ящиков
            i = ms.ReadInt();
            // The drawer array is created here and filled by readDrawer at tag 30000.
            if (i > 0) wCupe._sec[sec].drawer = new DrawerFur[i];
            else wCupe._sec[sec].drawer = null;
            break;

          case 30000:
            readDrawer(sec);
            break;

          case 10006: // Количество ребер
            i = ms.ReadInt();
            // The rib array is created here and filled by readRib at tag 40000.
            if (i > 0) wCupe._sec[sec].rib = new RibFur[i];
            else wCupe._sec[sec].rib = null;
            break;

          case 40000:
            readRib(sec);
            break;

          case 10104:
            // snapParam is read as an integer under its tag 10104.
            wCupe._sec[sec].snapParam = ms.ReadInt();
            break;

        }
      }
    }// readSection()

    // Читаем двери
    private static void readDoor()
    {
      // Reads door records into the array allocated at tag 49, until -50000. d_number starts at 0.
      Int32 flag;
      Int32 d_number = 0;
      while ((flag = ms.ReadInt()) != -50000)
      {
        switch (flag)
        {
          case 50001:
            d_number = ms.ReadInt();
            // The index comes from the 50001 record, and the stored number is set to match.
            wCupe.door[d_number] = new DoorFur();
            wCupe.door[d_number].number = d_number;
            break;
          case 50002:
            wCupe.door[d_number].height = readValidDouble();
            break;
          case 50003:
            wCupe.door[d_number].width = readValidDouble();
            break;
          case 50004:
            // setMirror is the only door field read with ReadBoolean. All the others go through
            // readValidDouble.
            wCupe.door[d_number].setMirror = ms.ReadBoolean();
            break;
          case 50005:
            wCupe.door[d_number].mirror_thickness = readValidDouble();
            break;
          case 50006:
            wCupe.door[d_number].mirror_up = readValidDouble();
            break;
          case 50007:
            wCupe.door[d_number].mirror_down = readValidDouble();
            break;
          case 50008:
            wCupe.door[d_number].mirror_left = readValidDouble();
            break;
          case 50009:
            wCupe.door[d_number].mirror_right = readValidDouble();
            break;
          case 50010:
            wCupe.door[d_number].mirror_facet_s = readValidDouble();
            break;
          case 50011:
            wCupe.door[d_number].mirror_facet_t = readValidDouble();
            break;
        }
      }
    }

    /// <summary>
    /// Starts from a new BindingFur and fills it tag by tag until -60000. The caller has already
    /// consumed the 60000 marker.
    /// </summary>
    private static BindingFur readBinding()
    {
      BindingFur bnd = new BindingFur();
      Int32 flag;
      while ((flag = ms.ReadInt()) != -60000)
      {
        switch (flag)
        {
          case 60001:
            bnd.bindingCount = ms.ReadInt();
            // The position array is sized from the count read here, so a count of 0 yields an
            // empty array. The writer always sends this count before position data.
            bnd.bindingPos = new Double[bnd.bindingCount];
            break;
          case 60002:
            bnd.bindingType = ms.ReadInt();
            break;
          case 60003:
            bnd.bindingIndex = ms.ReadInt();
            break;
          case 60004:
            bnd.dowelCount = ms.ReadInt();
            bnd.dowelPos = new Double[bnd.dowelCount];
            break;
          case 60005:
            bnd.dowelIndex = ms.ReadInt();
            break;
          case 60006:
            bnd.dimensionTypeBnd = ms.ReadInt();
            break;
          case 60007:
            bnd.dimensionTypeDowel = ms.ReadInt();
            break;
          case 60008:
            // Exactly bindingCount doubles are read into the array allocated at 60001.
            ms.ReadDoubles(bnd.bindingPos, 0, bnd.bindingCount);
            break;
          case 60009:
            // Dowel positions are filled the same way, using the count from 60004.
            ms.ReadDoubles(bnd.dowelPos, 0, bnd.dowelCount);
            break;
        }
      }

      return bnd;
    }

    // читает данные из потока
    public static WardroabeCupe readData(Byte[] data)
    {
        // Resets the shared result object and the material list. The static wCupe keeps pointing
        // at this object after the call, whether or not the load succeeds.
        wCupe = new WardroabeCupe();
        m_list.removeAll();

        try
        {
          // The input bytes are copied into the truncated shared stream and read from the start.
          ms.SetLength(0);
          ms.WriteBytes(data);
          ms.Position = 0;

          // The leading integer is compared with VERSION. A larger value makes the method clear
          // the stream and return null, while an equal or smaller value is parsed with the tag
          // loop below.
          if (ms.ReadInt() > VERSION)
          {
            ms.SetLength(0);
            return null;
          }

          Int32 flag, i;

          // Reads tag/value pairs until -1. Tags with no case are skipped without reading their
          // value.
          while ((flag = ms.ReadInt()) != -1)
          {
            switch (flag)
            {
              case 1100000: // Материалы
                // The material table has to be loaded before any material index is resolved.
                // writeData writes it right after the version integer.
                m_list.readData(ms);
                break;
              case 0: // Высота
                wCupe.cupeH = readValidDouble();
                break;
              case 1: // Ширина
                wCupe.cupeW = readValidDouble();
                break;
              case 2: // Глубина
                wCupe.cupeD = readValidDouble();
                break;
              case 3: // Материал корпуса
                // The stored integer is a list index, and getMaterial turns it into a copy, or
                // null if the list has no entry for it.
                wCupe.material = getMaterial(ms.ReadInt());
                break;
              case 4: // Ориентация текстуры корпуса
                wCupe.texture = readValidDouble();
                break;
              case 5: // Толщина задней панели
                wCupe.thickness = readValidDouble();
                break;
              case 6: // Кромка короба выступающих панелей
                wCupe.korp_vert_edges = ms.ReadInt();
                break;
              case 7: // Кромка верхнего фасадного короба 
                wCupe.top_cover_edges = ms.ReadInt();
                break;
              case 8: // Кромка короба основы
                wCupe.bottom_cover_edges = ms.ReadInt();
                break;
              case 9: // Кромка ребер
                wCupe.section_edges = ms.ReadInt();
                break;
              case 10: // Материал фасадных ребер
                wCupe.r_mat = getMaterial(ms.ReadInt());
                break;
              case 11: // Ориентация текстуры ребра жесткости
                wCupe.r_tex = readValidDouble();
                break;
              case 12: // Толщина фасадных ребер
                wCupe.r_t = readValidDouble();
                break;
              case 13: // по секциям или по корпусу
                wCupe.bySection = ms.ReadBoolean();
                break;
              case 14: // Отступ назад
                wCupe.r_landing = readValidDouble();
                break;
              case 15: // отступ от стенки
                wCupe.r_delta_side = readValidDouble();
                break;
              case 16: // отступ от стенки
                wCupe.r_delta_horiz = readValidDouble();
                break;
              case 17: //Расстояние до секций при выдвинутых дверях
                wCupe.secDelta = readValidDouble();
                break;
              case 18: // Количество секций
                i = ms.ReadInt();
                // The Section array is allocated here. The 10000 block that follows fills it
                // through readSection.
                if (i > 0) wCupe._sec = new Section[i];
                else wCupe._sec = null;
                break;
              case 10000: // Заносим в массив секций 
                readSection();
                break;

              case 19: // Верхний торец(стиль)
                wCupe.topStyle = (Byte)ms.ReadByte();
                break;
              case 20: // Накладной фасадный короб
                wCupe.topCover = ms.ReadBoolean();
                break;
              case 21: // Выступающая верхняя полка
                // In this format topLanding is stored as a double directly, unlike the flag in
                // readOldData.
                wCupe.topLanding = readValidDouble();
                break;
              case 22: // Высота верхнего фасадного короба 
                wCupe.topCoverH = readValidDouble();
                break;
              case 23: // Толщина верхнего фасадного короба
                wCupe.topCoverT = readValidDouble();
                break;
              case 24: // Материал верхнего фасадного короба
                wCupe.topCoverMaterial = getMaterial(ms.ReadInt());
                break;
              case 25: // Ориентация текстуры верхнего фасадного короба
                wCupe.topCoverTexture = readValidDouble();
                break;
              case 26: // Кромка верхнего фасадного короба
                wCupe.topCoverEdges = ms.ReadInt();
                break;
              case 27: // Нижний торец(стиль)
                wCupe.bottomStyle = (Byte)ms.ReadByte();
                break;
              case 28: // Склон основы
                wCupe.botFacet = readValidDouble();
                break;
              case 29: // Высота расположения дна шкафа над полом
                wCupe.floorLevel = readValidDouble();
                break;
              case 30: // Материал основы
                wCupe.botMaterial = getMaterial(ms.ReadInt());
                break;
              case 31: // Ориентация текстуры основы
                wCupe.botTexture = readValidDouble();
                break;
              case 32: // Толщина основы
                wCupe.botThickness = readValidDouble();
                break;
              case 33: // Накладная основа
                wCupe.botCover = ms.ReadBoolean();
                break;
              case 34: // Выступающая нижняя полка
                // botLanding is also stored directly as a double.
                wCupe.botLanding = readValidDouble();
                break;
              case 35: // Высота короба накладной основы
                wCupe.botCoverH = readValidDouble();
                break;
              case 36: // Толщина короба накладной основы
                wCupe.botCoverT = readValidDouble();
                break;
              case 37: // Материал короба накладной основы
                wCupe.botCoverMaterial = getMaterial(ms.ReadInt());
                break;
              case 38: // Ориентация текстуры короба накладной основы
                wCupe.botCoverTexture = readValidDouble();
                break;
              case 39: // Кромка короба накладной основы
                wCupe.botCoverEdges = ms.ReadInt();
                break;
              case 40: // Есть двери
                wCupe.setDoor = ms.ReadBoolean();
                break;
              case 41:
                wCupe.doorLevel = readValidDouble();
                break;
              case 42: // Стиль установки дверей
                wCupe.doorStyle = (Byte)ms.ReadByte();
                break;
              case 43: // Материал двери
                wCupe.doorMaterial = getMaterial(ms.ReadInt());
                break;
              case 44: // Ориентация текстуры двери
                wCupe.doorTexture = readValidDouble();
                break;
              case 45: // Толщина двери
                wCupe.doorThickness = readValidDouble();
                break;
              case 46: // Кромка короба дверей
                wCupe.door_edges = ms.ReadInt();
                break;
              case 47: // Зазор рядом дверей
                wCupe.door_deltawall = readValidDouble();
                break;
              case 48: // Отступ между дверями
                wCupe.door_s = readValidDouble();
                break;
              case 49: // Количество дверей
                i = ms.ReadInt();
                // The DoorFur array is allocated here and filled by readDoor at tag 50000.
                if (i > 0) wCupe.door = new DoorFur[i];
                else wCupe.door = null;
                break;

              case 50000: // Заносим в массив двери
                readDoor();
                break;

              case 50: // Открываемые дверцы
                wCupe.openDoor = ms.ReadBoolean();
                break;
              case 51: // Выступение покрытия шкафа
                wCupe.topCoverOverhang = readValidDouble();
                break;
              case 52: // Установлена подсветка
                wCupe.setLamp = ms.ReadBoolean();
                break;
              case 53: // Диаметр подсветки
                wCupe.lampDiameter = readValidDouble();
                break;
              case 82: // Режим формирования корпуса относительно ребер 
                wCupe.byRib = ms.ReadBoolean();
                break;
              case 83: // Ориентация текстуры секции
                wCupe.secTexture = readValidDouble();
                break;
              case 84: // Ориентация текстуры верхней панели
                wCupe.topTexture = readValidDouble();
                break;
              case 85: // Размерные связи корпуса
                // After the binding flag, the next integer must be the 60000 marker. If it is not,
                // that integer has still been consumed and the binding keeps the value set by the
                // WardroabeCupe constructor.
                if (ms.ReadInt() == 60000)
                  wCupe.caseBnd = new BindingFur(readBinding());
                break;
              case 86: // Размерные связи секции
                if (ms.ReadInt() == 60000)
                  wCupe.partitionBnd = new BindingFur(readBinding());
                break;
              case 87: // Размерные связи полки
                if (ms.ReadInt() == 60000)
                  wCupe.shelfBnd = new BindingFur(readBinding());
                break;
              case 88: // Размерные связи ящика
                if (ms.ReadInt() == 60000)
                  wCupe.drawerBnd = new BindingFur(readBinding());
                break;
              case 89: // Размерные связи короба покрытия
                if (ms.ReadInt() == 60000)
                  wCupe.coverBnd = new BindingFur(readBinding());
                break;
              case 90: // Размерные связи ребер
                if (ms.ReadInt() == 60000)
                  wCupe.ribBnd = new BindingFur(readBinding());
                break;
              case 91: // Ориентация текстуры ребра
                wCupe.ribTexture = readValidDouble();
                break;
              case 92:// Ориентация текстуры полки
                wCupe.shelfTexture = readValidDouble();
                break;

              case 93: // Толщина вертикальных панелей
                wCupe.vertThickness = readValidDouble();
                break;
              case 94: // Толщина верхней панели
                wCupe.topThickness = readValidDouble();
                break;
              case 95: // Угол поворота позиции
                wCupe.rotateAngle = readValidDouble();
                break;
              case 96: // Имя
                // name and code are read as strings.
                wCupe.name = ms.ReadString();
                break;
              case 97: // Код
                wCupe.code = ms.ReadString();
                break;
              case 98: // Материал лицевой грани корпуса
                wCupe.faceMaterial = getMaterial(ms.ReadInt());
                break;
              case 99: // Материал задней грани корпуса
                wCupe.backMaterial = getMaterial(ms.ReadInt());
                break;
              case 100: // Материал торцевой грани корпуса
                wCupe.edgeMaterial = getMaterial(ms.ReadInt());
                break;
              case 101: // Материал вертикальных панелей
                wCupe.materialVert = getMaterial(ms.ReadInt());
                break;
              case 102: // Материал лицевой грани вертикальных панелей
                wCupe.faceMaterialVert = getMaterial(ms.ReadInt());
                break;
              case 103: // Материал задней грани вертикальных панелей
                wCupe.backMaterialVert = getMaterial(ms.ReadInt());
                break;
              case 104: // Материал торцевой грани вертикальной
                wCupe.edgeMaterialVert = getMaterial(ms.ReadInt());
                break;
              case 105: // Материал верхней панели
                wCupe.materialTop = getMaterial(ms.ReadInt());
                break;
              case 106: // Материал лицевой грани верхней панели
                wCupe.faceMaterialTop = getMaterial(ms.ReadInt());
                break;
              case 107: // Материал задней грани верхней панели
                wCupe.backMaterialTop = getMaterial(ms.ReadInt());
                break;
              case 108: // Материал торцевой грани верхней 
                wCupe.edgeMaterialTop = getMaterial(ms.ReadInt());
                break;
              case 109: // Материал лицевой грани ребра жесткости
                wCupe.faceR_mat = getMaterial(ms.ReadInt());
                break;
              case 110: // Материал задней грани ребра жесткости
                wCupe.backR_mat = getMaterial(ms.ReadInt());
                break;
              case 111: // Материал торцевой грани ребра жесткости
                wCupe.edgeR_mat = getMaterial(ms.ReadInt());
                break;
              case 112: // Материал лицевой грани верхнего фасадного короба
                wCupe.faceTopCoverMaterial = getMaterial(ms.ReadInt());
                break;
              case 113: // Материал задней грани верхнего фасадного короба
                wCupe.backTopCoverMaterial = getMaterial(ms.ReadInt());
                break;
              case 114: // Материал торцевой грани верхнего фасадного короба
                wCupe.edgeTopCoverMaterial = getMaterial(ms.ReadInt());
                break;
              case 115: // Материал лицевой грани основы
                wCupe.faceBotMaterial = getMaterial(ms.ReadInt());
                break;
              case 116: // Материал задней грани основы
                wCupe.backBotMaterial = getMaterial(ms.ReadInt());
                break;
              case 117: // Материал торцевой грани основы
                wCupe.edgeBotMaterial = getMaterial(ms.ReadInt());
                break;
              case 118: // Материал лицевой грани короба накладной основы
                wCupe.faceBotCoverMaterial = getMaterial(ms.ReadInt());
                break;
              case 119: // Материал задней грани короба накладной основы
                wCupe.backBotCoverMaterial = getMaterial(ms.ReadInt());
                break;
              case 120: // Материал торцевой грани короба накладной основы
                wCupe.edgeBotCoverMaterial = getMaterial(ms.ReadInt());
                break;
              case 121: // Материал лицевой грани двери
                wCupe.faceDoorMaterial = getMaterial(ms.ReadInt());
                break;
              case 122: // Материал задней грани двери
                wCupe.backDoorMaterial = getMaterial(ms.ReadInt());
                break;
              case 123: // Материал торцевой грани двери
                wCupe.edgeDoorMaterial = getMaterial(ms.ReadInt());
                break;
              case 124: // Материал полки
                wCupe.materialShelf = getMaterial(ms.ReadInt());
                break;
              case 125: // Материал лицевой грани полки
                wCupe.faceMaterialShelf = getMaterial(ms.ReadInt());
                break;
              case 126: // Материал задней грани полки
                wCupe.backMaterialShelf = getMaterial(ms.ReadInt());
                break;
              case 127: // Материал торцевой грани полки
                wCupe.edgeMaterialShelf = getMaterial(ms.ReadInt());
                break;
              case 128: // Материал ребра
                wCupe.materialRib = getMaterial(ms.ReadInt());
                break;
              case 129: // Материал лицевой грани ребра
                wCupe.faceMaterialRib = getMaterial(ms.ReadInt());
                break;
              case 130: // Материал задней грани ребра
                wCupe.backMaterialRib = getMaterial(ms.ReadInt());
                break;
              case 131: // Материал торцевой грани ребра
                wCupe.edgeMaterialRib = getMaterial(ms.ReadInt());
                break;
              case 132: // Материал зеркала
                wCupe.materialMirror = getMaterial(ms.ReadInt());
                break;
              case 133: // Материал лицевой грани зеркала
                wCupe.faceMaterialMirror = getMaterial(ms.ReadInt());
                break;
              case 134: // Материал задней грани зеркала
                wCupe.backMaterialMirror = getMaterial(ms.ReadInt());
                break;
              case 135: // Материал торцевой грани зеркала
                wCupe.edgeMaterialMirror = getMaterial(ms.ReadInt());
                break;
              case 136: // Материал фасада ящика
                wCupe.dr_f_material = getMaterial(ms.ReadInt());
                break;
              case 137: // Материал лицевой грани фасада ящика
                wCupe.dr_faceF_material = getMaterial(ms.ReadInt());
                break;
              case 138: // Материал задней грани фасада ящика
                wCupe.dr_backF_material = getMaterial(ms.ReadInt());
                break;
              case 139: // Материал торцевой грани фасада ящика
                wCupe.dr_edgeF_material = getMaterial(ms.ReadInt());
                break;
              case 140: // Материал стенки ящика
                wCupe.dr_b_wallmaterial = getMaterial(ms.ReadInt());
                break;
              case 141: // Материал лицевой грани стенки ящика
                wCupe.dr_faceB_wallmaterial = getMaterial(ms.ReadInt());
                break;
              case 142: // Материал задней грани стенки ящика
                wCupe.dr_backB_wallmaterial = getMaterial(ms.ReadInt());
                break;
              case 143: // Материал торцевой грани стенки ящика
                wCupe.dr_edgeB_wallmaterial = getMaterial(ms.ReadInt());
                break;
              case 144: // Материал дна
                wCupe.dr_b_botmaterial = getMaterial(ms.ReadInt());
                break;
              case 145: // Материал лицевой грани дна ящика
                wCupe.dr_faceB_botmaterial = getMaterial(ms.ReadInt());
                break;
              case 146: // Материал задней грани дна ящика
                wCupe.dr_backB_botmaterial = getMaterial(ms.ReadInt());
                break;
              case 147: // Материал торцевой грани дна ящика
                wCupe.dr_edgeB_botmaterial = getMaterial(ms.ReadInt());
                break;
              case 148:
                // Tags 148 to 161 are copied as plain integers.
                wCupe.m_eMatType = ms.ReadInt();
                break;
              case 149:
                wCupe.m_eMatVertType = ms.ReadInt();
                break;
              case 150:
                wCupe.m_eMatTopType = ms.ReadInt();
                break;
              case 151:
                wCupe.m_eR_MatType = ms.ReadInt();
                break;
              case 152:
                wCupe.m_eMatTopCoverType = ms.ReadInt();
                break;
              case 153:
                wCupe.m_eMatBotType = ms.ReadInt();
                break;
              case 154:
                wCupe.m_eMatBotCoverType = ms.ReadInt();
                break;
              case 155:
                wCupe.m_eMatDoorType = ms.ReadInt();
                break;
              case 156:
                wCupe.m_eMatShelfType = ms.ReadInt();
                break;
              case 157:
                wCupe.m_eMatRibType = ms.ReadInt();
                break;
              case 158:
                wCupe.m_eMatMirrorType = ms.ReadInt();
                break;
              case 159:
                wCupe.m_eMatDrFaceType = ms.ReadInt();
                break;
              case 160:
                wCupe.m_eMatDrWallType = ms.ReadInt();
                break;
              case 161:
                wCupe.m_eMatDrBotType = ms.ReadInt();
                break;
              case 162:
                // Tags 162 to 164 restore the three Boolean flags that writeData writes last.
                wCupe.create_back_Panel = ms.ReadBoolean();
                break;
              case 163:
                wCupe.create_ceiling = ms.ReadBoolean();
                break;
              case 164:
                wCupe.create_floor = ms.ReadBoolean();
                break;
            }
          }
        }
        catch (Exception)
        {
          // On any exception the stream is cleared and null returned. The static wCupe then holds
          // whatever had been filled in before the failure.
          ms.SetLength(0);
          return null;
        }

        // On success only the stream is cleared. The material list stays filled, so getMaterials
        // can return it.
        ms.SetLength(0);
        return wCupe;
    }

    // Чтение данных из файла
    public static WardroabeCupe readDataFromFile(String filename)
    {
      // A missing file returns null before any stream work.
      if (!(System.IO.File.Exists(filename))) return null;

      global::SupportClass.File f = null;
      WardroabeCupe wCupe = null;
      try
      {
        // The whole file is read into memory and passed to readData.
        f = global::SupportClass.File.OpenRead(filename);
        // A null from readData, whether from a newer version or a parse error, is returned as it
        // is.
        wCupe = readData(f.ReadBytes((int)f.Length));
        f.Close();
      }
      catch (Exception)
      {
        // Any exception while opening or reading the file returns null, and the file is closed if
        // it was opened.
        if (f != null) f.Close();
        return null;
      }

      return wCupe;
    }

    //***************************
    public static WardroabeCupe wCupe = null;
    /// <summary>
    /// One stream shared by every read and write method. writeData and readData truncate it at the
    /// start and at the end of their work.
    /// </summary>
    private static global::SupportClass.MemoryStream ms = new global::SupportClass.MemoryStream();
    /// <summary>
    /// Material table shared by the write and read helpers. It maps Material objects to the indices
    /// that go into the data, and indices back to materials.
    /// </summary>
    private static MaterialsList m_list = new MaterialsList();
  } // class ReadWriteWardroabe{}
}

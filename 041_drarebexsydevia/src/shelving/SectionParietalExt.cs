/*
 * Builds a shelving section of type 1 with an outer frame and loads its CAD blocks into a bCAD
 * editor. load first lets the base section load, then adds the supports, the optional plinth, the
 * back panels, every shelf in the chain and the optional frieze, and collects the returned block
 * ids. The private helpers each compute a Tform from the section transform and sign, which picks
 * one of two mirrored layouts. The block name helpers turn the width indices m_botD and m_friezeD
 * (0 to 3) into names and throw for any other index. At the end load either closes the run with
 * end supports or passes the offset to the next section.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
namespace drarebex.sydevia.shelving{
 /** Параситная секция с наружным каркасом
  */
 public class SectionParietalExt : ShelvingSection {
  public SectionParietalExt(){
   // Marks the section kind so shared base code can tell this variant apart.
   m_type = 1;
  }

  public override void copyFrom(ShelvingSection sec){
   // After the base copy, the basket and bread options are cleared, so this variant keeps none of
   // them from the source section.
   base.copyFrom(sec);
   //-Properties---------------------
   m_botBreadStore = false;
   m_shelfWithAng300 = false;
   m_shelfWithAng400 = false;
   m_basket400Qty = 0;
   m_basketDeep400Qty = 0;
   m_basketDeep500Qty = 0;
   m_breadTray400Qty = 0;
   m_breadTrayWithAng400 = false;
   m_breadTray500Qty = 0;
   m_breadTrayWithAng500 = false;
   m_breadShelf400Qty = 0;
   m_breadShelfWithAng400 = false;
   m_breadShelf500Qty = 0;
   m_breadShelfWithAng500 = false;
  }

  private string getPlinthBlockName(){
   // Определяем имя блока по ширине секции
   switch(m_botD){
    case  0:  return "PLINTH_EXT_300";
    case  1:  return "PLINTH_EXT_400";
    case  2:  return "PLINTH_EXT_500";
    case  3:  return "PLINTH_EXT_600";
    default: throw new ApplicationException("Unknown width index");
   }
  }

  private string getFriezeFrontPanelBlockName(){
   switch(m_friezeD) {
    case 0:
     return "FRIEZE_FRONT_EXT_300";
    case 1:
     return "FRIEZE_FRONT_EXT_400";
    case 2:
     return "FRIEZE_FRONT_EXT_500";
    case 3:
     return "FRIEZE_FRONT_EXT_600";
    default:
     throw new ApplicationException("Unknown width index");
   }
  }
  private string getFriezeSimpleTopBlockName(){
   switch(m_friezeD){
    case 0:  return "FRIEZE_TOP_EXT_300";
    case 1:  return "FRIEZE_TOP_EXT_400";
    case 2:  return "FRIEZE_TOP_EXT_500";
    case 3:  return "FRIEZE_TOP_EXT_600";
    default: throw new ApplicationException("Unknown width index");
   }
  }
  private string getFriezeMirrorTopBlockName(){
   switch(m_friezeD) {
    case 0:
     return "FRIEZE_TOP_M_EXT_300";
    case 1:
     return "FRIEZE_TOP_M_EXT_400";
    case 2:
     return "FRIEZE_TOP_M_EXT_500";
    case 3:
     return "FRIEZE_TOP_M_EXT_600";
    default:
     throw new ApplicationException("Unknown width index");
   }
  }
  private string getMirrorTopBlockName(){
   switch(m_friezeD){
    case 0:  return "FRIEZE_MIR_EXT_300";
    case 1:  return "FRIEZE_MIR_EXT_400";
    case 2:  return "FRIEZE_MIR_EXT_500";
    case 3:  return "FRIEZE_MIR_EXT_600";
    default: throw new ApplicationException("Unknown width index");
   }
  }

  private int loadPlinth(bCADEditor ctxt,int sign,Tform tf){
   // sh grows the plinth footprint along both axes, so a wider bottom gives a larger plinth
   // offset.
   double sh = getHorzSupportLen(m_botD); // Смещение

   double[] p1 = {-15.0,0.0,sh +15.0 +15.0};
   double[] p2 = {-70.0 - sh,0.0,-25.0};
   Tform glTf2 = new Tform();
   Tform local = new Tform();
   if(sign > 0) {
    Tform glTf = new Tform();
    glTf.rotate(new double[]{0, 0, 0}, new double[]{0, 1, 0}, Math.PI/2.0);
    tf.tformTform(glTf2, glTf);
    // The block is placed at the midpoint of p1 and p2, so x = (-85 - sh) / 2 and z = (sh + 5) /
    // 2, plus 40 on each axis after the quarter turn on the positive side.
    local.shift((p1[0]+p2[0])/2.0 + 10.0 + 30.0, 18.0, (p1[2]+p2[2])/2.0 + 10.0 + 30.0);
    glTf2.tformTform(glTf2,local);
   }
   else {
    local.shift((p1[0]+p2[0])/2.0,18.0,(p1[2]+p2[2])/2.0);
    tf.tformTform(glTf2,local);
   }
   return BlocksAlias.LOADER.loadBlock(ctxt, getPlinthBlockName(), glTf2, m_color);
  }

  private Tform getBackSideTform(int sign,Tform tf){
   double[] p = {40.0 * sign, 0.0, 0.0};
   // Pulls the panel 5 units inward along the 45 degree diagonal, about 3.54 on each axis, so x
   // ends near ±36.46 and z near -3.54.
   double corr = Math.Cos(Math.PI / 4.0) * 5.0;
   p[0] -= sign*corr;
   p[2] -= corr;
   Tform glTf = new Tform();
   Tform local = new Tform();
   // The panel sits 39.5 above the vertical support length, the same height loadFrieze starts from
   // before it drops 2.
   local.shift(p[0], getVertSupportLen() + 39.5, p[2]);
   if(sign > 0) {
    Tform loc = new Tform();
    loc.rotate(new double[]{0, 0, 0}, new double[]{0, 1, 0}, Math.PI / 2.0);
    tf.tformTform(glTf, local);
    glTf.tformTform(glTf, loc);
   }
   else {
    tf.tformTform(glTf, local);
   }
   return glTf;
  }

  private void loadBackSide(bCADEditor ctxt, int sign, Tform glTf, List<int> list) {
   string s210 = "BACK_SIDE_SOLID_210_EXT";
   string s420 = "BACK_SIDE_SOLID_420_EXT";
   double d210 = 210.0;
   double d420 = 420.0;
   Tform blTf = getBackSideTform(sign, glTf);
   // Both quantities go through the overload taking a transform, so each stack starts from the
   // same blTf and its blocks are appended to the caller's list.
   loadBackSide(ctxt, blTf, s210, d210, m_backSolid210Qty, list);
   loadBackSide(ctxt, blTf, s420, d420, m_backSolid420Qty, list);
  }

  private Tform getFriezeBaseLeftTf(int sign,Tform tf){
   Tform local1 = new Tform();
   local1.shift(0.0,0.0,-40.0);
   Tform loc = new Tform();
   loc.rotate(new double[]{0, 0, 0}, new double[]{0, 1, 0}, Math.PI / 2.0);
   Tform l = new Tform();
   tf.tformTform(l, local1);
   l.tformTform(l,loc);
    // On the negative side another quarter turn the other way follows the first one before the
    // final (-2.5, 0, 70) offset.
    if (sign < 0) {
      loc.rotate(new double[]{0, 0, 0}, new double[]{0, 1, 0}, -Math.PI / 2.0);
      l.tformTform(l, loc);
    }
    local1.shift(-2.5,0.0,70.0);
    l.tformTform(l,local1);
   return l;
  }

  private Tform getFriezeBaseRightTf(int sign,Tform tf){
   Tform local1 = new Tform();
   local1.shift(0.0,0.0,-40.0);
   Tform l = new Tform();
   tf.tformTform(l,local1);
   // Only the negative side is rotated here, and the final offset is 4.5 rather than the left
   // base's -2.5.
   if(sign < 0) {
    Tform loc = new Tform();
    loc.rotate(new double[]{0, 0, 0}, new double[]{0, 1, 0}, -Math.PI / 2.0);
    l.tformTform(l,loc);
   }
   local1.shift(4.5,0.0,70.0);
   l.tformTform(l,local1);
   return l;
  }

  private List<int> loadFriezeHolder(bCADEditor ctxt,int sign,Tform glTf){
   List<int> list = new List<int>();
   string blockNameH = getFriezeHolderBlockName();
   // The holders are loaded without m_color, unlike the panels and sides.
   list.Add(BlocksAlias.LOADER.loadBlock(ctxt, blockNameH, getFriezeBaseLeftTf(sign, glTf)));
   list.Add(BlocksAlias.LOADER.loadBlock(ctxt, blockNameH, getFriezeBaseRightTf(sign, glTf)));
   return list;
  }

  private List<int> loadFriezeSides(bCADEditor ctxt,int sign,Tform glTf){
   List<int> list = new List<int>();
   Tform local = new Tform();
   // flGl comes from the right base and frGl from the left base, and each is nudged 2 up and 2 or
   // -4 sideways before use.
   Tform flGl = getFriezeBaseRightTf(sign,glTf);
   Tform frGl = getFriezeBaseLeftTf(sign,glTf);
   local.shift(2.0,2.0,0.0);
   frGl.tformTform(frGl,local);  // Задняя боковина
   local.shift(-4.0,2.0,0.0);
   flGl.tformTform(flGl,local);  // Переадняя боковина
   // An end side is loaded only where the run of frieze sections stops: a missing next section or
   // one without a frieze.
   if((Next == null) || (!Next.m_frieze)) {
    string sideName = getFriezeSideBlockName(m_friezeType == 2, (sign > 0));
    list.Add(BlocksAlias.LOADER.loadBlock(ctxt, sideName, ((sign > 0) ? frGl : flGl),m_color));
   }
   else if(m_friezeD == Next.m_friezeD) {
    double s = (sign > 0) ? 0.5 : -0.5;
    local.shift(s,2.0,getHolderSize() + 10.0);
    if(sign > 0){
     frGl.tformTform(local,local);
    }
    else {
     flGl.tformTform(local,local);
    }
    list.Add(BlocksAlias.LOADER.loadBlock(ctxt,"FRIEZE_LATCH",local));
   }
   // The start end mirrors the check above with Prev, using the other base and the opposite side
   // flag.
   if((Prev == null) || (!Prev.m_frieze)) {
    string sideName = getFriezeSideBlockName(m_friezeType == 2, (sign < 0.0));
    list.Add(BlocksAlias.LOADER.loadBlock(ctxt, sideName,((sign > 0) ? flGl : frGl),m_color));
   }
   return list;
  }

  private int loadFriezeFrontPanel(bCADEditor ctxt,int sign,Tform glTf){
   Tform local = new Tform();
   if(sign > 0) {
    double[] p1 = {2.5, 0.0, getHolderSize() + 10.0 + 30.0};
    // The panel centre is the midpoint of p1 and p2: x = (H + 82.5) / 2 and z = (H + 2.5) / 2,
    // with H the holder size.
    double[] p2 = {10.0 + getHolderSize() + 10.0 + 60.0, 0.0, -37.5};
    local.shift((p1[0]+p2[0])/2.0,2.0,(p1[2]+p2[2])/2.0);
    glTf.tformTform(local,local);
   }
   else {
    double[] p1 = {-2.5, 0.0, getHolderSize() + 10.0 + 30.0};
    // The negative side mirrors x and adds a quarter turn back, so the panel faces outward on that
    // side too.
    double[] p2 = {-10.0 - getHolderSize() - 10.0 - 60.0, 0.0, -37.5};
    local.shift((p1[0]+p2[0])/2.0,2.0,(p1[2]+p2[2])/2.0);
    glTf.tformTform(local,local);
    Tform loc = new Tform();
    loc.rotate(new double[]{0, 0, 0}, new double[]{0, 1, 0}, -Math.PI / 2.0);
    local.tformTform(local,loc);
   }
   return BlocksAlias.LOADER.loadBlock(ctxt,getFriezeFrontPanelBlockName(),local,m_color);
  }

  private List<int> loadFriezeTop(bCADEditor ctxt,int sign,Tform glTf){
   Tform local = new Tform();
   List<int> list = new List<int>();
   if(sign > 0) {
    double[] p1 = {15.0, 0.0, 25.0};
    double[] p2 = {15.0 + 50.0, 0.0, -25.0};
    // The midpoint gives x = 40 and z = 0 here, and x = -40 on the negative side.
    local.shift((p1[0]+p2[0])/2.0,0.0,(p1[2]+p2[2])/2.0);
    glTf.tformTform(local,local);
   }
   else {
    double[] p1 = {-15.0, 0.0, 25.0};
    double[] p2 = {-15.0 - 50.0, 0.0, -25.0};
    local.shift((p1[0]+p2[0])/2.0,2.0,(p1[2]+p2[2])/2.0);
    glTf.tformTform(local,local);
    Tform glTf2 = new Tform();
    glTf2.rotate(new double[]{0, 0, 0}, new double[]{0, 1, 0}, -Math.PI / 2.0);
    local.tformTform(local,glTf2);
   }
   // Type 1 loads one plain top and type 2 loads a mirror top plus a mirror block at the same
   // transform, and any other type throws even when m_frieze is set.
   if(m_friezeType == 1) {
    list.Add(BlocksAlias.LOADER.loadBlock(ctxt,getFriezeSimpleTopBlockName(),local));
   }
   else if(m_friezeType == 2) {
    list.Add(BlocksAlias.LOADER.loadBlock(ctxt,getFriezeMirrorTopBlockName(),local));
    list.Add(BlocksAlias.LOADER.loadBlock(ctxt,getMirrorTopBlockName(),local));
   }
   else {
    throw new ApplicationException("Unknown frieze type");
   }
   return list;
  }

  private List<int> loadFrieze(bCADEditor ctxt,int sign, Tform glTf){
   List<int> list = new List<int>();
   Tform local = new Tform();
   // Lifts every frieze part to 2 below the back panel height, so all the helpers below share this
   // raised transform.
   local.shift(0.0,getVertSupportLen()+39.5 - 2.0,0.0);
   glTf.tformTform(local,local);
   // The ids come back in a fixed order: the two holders, then the front panel, the sides and the
   // top blocks.
   list.AddRange(loadFriezeHolder(ctxt,sign,local));//Держатель фриза
   list.Add(loadFriezeFrontPanel(ctxt,sign,local));//Фронтальная панель
   list.AddRange(loadFriezeSides(ctxt,sign,local));//Боковины
   list.AddRange(loadFriezeTop(ctxt,sign,local));//Верхняя часть
   return list;
  }

  public override int[] load(bCADEditor ctxt, int sign, Tform glTf) {
   base.load(ctxt, sign, glTf);
   List<int> list = new List<int>();
   //--Loading supports--------------
   list.AddRange(loadVertSupport(ctxt,glTf,getShelvingVertSupportIdx(),"SUPPORT"));
   list.Add(loadHorzSupport(ctxt,m_botD,glTf));
   if(m_botPlinth) {
    list.Add(loadPlinth(ctxt,sign,glTf));
   }
   loadBackSide(ctxt,sign,glTf,list);
   // This walks the shelf chain without changing m_shelf, so every call to load places the
   // shelves.
   var shelf = m_shelf;
   while(shelf != null) {
    shelf.setSectionNumber(m_sectionNumber);
    list.Add(shelf.load(ctxt, sign, glTf));
    shelf = shelf.getNext();
   }
   if(m_frieze){
    list.AddRange(loadFrieze(ctxt,sign,glTf));
   }
   Tform blTf = new Tform();
   // blTf moves 40 sideways and 40 back and turns a quarter turn by sign, which gives the far end
   // of this section.
   blTf.shift(40 * sign, 0, -40);
   Tform local = new Tform();
   local.rotate(new double[] {0.0, 0.0, 0.0}, new double[] {0.0, 1.0, 0.0}, (Math.PI / 2) * sign);
   blTf.tformTform(blTf, local);
   // glTf is updated in place, so the end supports below are placed at the section's far end.
   glTf.tformTform(glTf, blTf);
   ShelvingSection next = Next;
   if(next == null) {
    list.AddRange(loadVertSupport(ctxt, glTf, m_h, "SUPPORT"));
    list.Add(loadHorzSupport(ctxt, m_botD, glTf));
   }
   else {
    // A following section receives only the local step blTf and places itself relative to this one
    // instead of loading end supports here.
    next.setTform(this, blTf);
   }
   return list.ToArray();
  }//load
 }//SectionParietalExt
}

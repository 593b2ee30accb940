/*
 * Builds six closed rectangular outlines, one per face of an axis-aligned box, from a base corner
 * plus width along x, height along y and depth along z. It also records each outline's object ID
 * so callers can later tell which face an object is. setBaseCube must run before any
 * isBorder-style query, because it allocates the ID array those queries read.
 */
using CyteRel.bCAD4;

namespace InsBoard{
public class BaseCube  
{
    private bCAD m_ctxt;
    /// <summary>
    /// Face IDs by index: 0 floor, 1 ceiling, 2 left, 3 right, 4 back, 5 front. The array is null
    /// until setBaseCube runs and is replaced on each call.
    /// </summary>
    private int[] m_planeID;
    
    public BaseCube(bCAD ctxt){m_ctxt = ctxt;}
    
    public virtual void setBaseCube( double[] base_Renamed, double width, double height, double depth)
    {
		bCAD.setLineWidth(0);
        m_planeID = new int[6];
        int i;
        // Holds five xyz vertices; the fifth stays at the base corner so the polyline closes back
        // on its start.
        double[] p = new double[3*5];
        // Floor
        for(i=0; i<5; i++)drarebex.geom.Vectmatr.vectCopy(p,base_Renamed,i*3,0);
        // The chained assignments work because both targets were just reset to the base values.
        // With base (0,0,0), width 2 and depth 3 the vertices become
        // (0,0,0),(2,0,0),(2,0,3),(0,0,3),(0,0,0).
        p[3]=p[3+3]+=width;p[2+2*3]=p[2+3*3]+=depth;
        m_planeID[0] = bCAD.createPLine(p);
        fo.FurUtil.setSameObjectCommentName(m_ctxt,m_planeID[0],CyteRel.Plugins.Furniture.foStrings.BOT_BORDER);
        // Ceiling
        for(i=0; i<5; i++)p[i*3+1]+=height;
        m_planeID[1] =  bCAD.createPLine(p);
        fo.FurUtil.setSameObjectCommentName(m_ctxt,m_planeID[1],CyteRel.Plugins.Furniture.foStrings.TOP_BORDER);
        // Left
        for(i=0; i<5; i++)drarebex.geom.Vectmatr.vectCopy(p,base_Renamed,i*3,0);
        p[1+3]=p[1+2*3]+=height;p[2+2*3]=p[2+3*3]+=depth;
        m_planeID[2] = bCAD.createPLine(p);
        fo.FurUtil.setSameObjectCommentName(m_ctxt,m_planeID[2],CyteRel.Plugins.Furniture.foStrings.LEFT_BORDER);
        // Right
        for(i=0; i<5; i++)p[i*3+0]+=width;
        m_planeID[3] = bCAD.createPLine(p);
        fo.FurUtil.setSameObjectCommentName(m_ctxt,m_planeID[3],CyteRel.Plugins.Furniture.foStrings.RIGHT_BORDER);
        // Back
        for(i=0; i<5; i++)drarebex.geom.Vectmatr.vectCopy(p,base_Renamed,i*3,0);
        p[3]=p[3+3]+=width;p[1+2*3]=p[1+3*3]+=height;
        m_planeID[4] = bCAD.createPLine(p);
        fo.FurUtil.setSameObjectCommentName(m_ctxt,m_planeID[4],CyteRel.Plugins.Furniture.foStrings.BACK_BORDER);
        // Front
        for(i=0; i<5; i++)p[i*3+2]+=depth;
        m_planeID[5] = bCAD.createPLine(p);
        fo.FurUtil.setSameObjectCommentName(m_ctxt,m_planeID[5],CyteRel.Plugins.Furniture.foStrings.FRONT_BORDER);
    }
    public virtual bool isBorder(int obj)
    {
		for(int i = 0; i < m_planeID.Length; i++)if(obj == m_planeID[i]) return true;
		return false;
	}
    public virtual bool isTopBorder(int obj) {return obj==m_planeID[1];}
    public virtual bool isBottomBorder(int obj) {return obj==m_planeID[0];}
    public virtual bool isLeftBorder(int obj) {return obj==m_planeID[2];}
    public virtual bool isRightBorder(int obj) {return obj==m_planeID[3];}
    public virtual bool isFrontBorder(int obj) {return obj==m_planeID[5];}
    public virtual bool isBackBorder(int obj) {return obj==m_planeID[4];}
}
}

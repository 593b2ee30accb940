/*
 * Caches shelving objects and maps drawing object ids to the shelving that contains them.
 * getShelving climbs each id's parent chain with getShelvingId. It then reuses a cached
 * NonFoodShelving with that id, or loads one through fromBCAD and caches it. It returns the first
 * one whose first section is compatible with the given section, or the first one found when no
 * section is given.
 */
using System.Collections;
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood.objtypes
{
	public class ShelvingList
	{
	  private ArrayList m_list;
	  private bCADEditor m_ctxt;

	  public ShelvingList(bCADEditor ctxt)
	  {
		m_ctxt = ctxt;
		m_list = new ArrayList();
	  }

	  /// <summary>
	  /// Tests secObjId itself first, then each parent in turn, and returns the first id that
	  /// NonFoodShelving recognizes; returns -1 once a parent id is zero or negative.
	  /// </summary>
	  private int getShelvingId(int secObjId)
	  {
		int objId = secObjId;

		while(true)
		{
		  if(NonFoodShelving.isThisType(objId))
		  {
			return objId;
		  }
		  secObjId = objId;
		  objId = bCAD.getObjectParent(secObjId);

		  if(objId <= 0)
			break;
		}

		return -1;
	  }

	  public virtual NonFoodShelving findShelving(int id)
	  {
		foreach(NonFoodShelving nfs in m_list)
		{
		  if(nfs.ShelvingId == id)
		  {
			return nfs;
		  }
		}
		return null;
	  }

	  public virtual NonFoodShelving getShelving(int[] objId, Section sec)
	  {
		foreach(int id in objId)
		{
		  int shelvId = getShelvingId(id);
		  if(shelvId != -1)
		  {
			NonFoodShelving nfs = findShelving(shelvId);
			if(nfs == null)
			{
			  nfs = NonFoodShelving.fromBCAD(shelvId);
			  if(nfs != null)
			  {
				m_list.Add(nfs);
			  }
			  else
			  {
				continue;
			  }
			}
			if(sec != null)
			{
			  if(nfs.getFirstSection().isCompatibleWith(sec))
			  {
				return nfs;
			  }
			}
			else
			{
			  return nfs;
			}
		  }
		}
		return null;
	  }

	  protected internal virtual void addShelving(NonFoodShelving nfs)
	  {
		m_list.Add(nfs);
	  }

	  protected internal virtual void removeShelving(int id)
	  {
		NonFoodShelving nfs = findShelving(id);
		if(nfs == null)
		{
		  return;
		}
		m_list.Remove(nfs);
	  }
	}
}

/*
 * Holds pairs of an old and a new material or profile assortment. BoardImport builds them from the
 * materials it finds and later looks them up by index to swap old for new. addUniqueItem removes
 * repeats by comparing old slots with Equals. addItems uses List.Contains, which compares
 * ChangeMaterial references, because ChangeMaterial does not override Equals.
 */
using System;
using System.Collections.Generic;
using fo;

public class ChangeMaterialList
{
    public List<ChangeMaterial> _list;
    public ChangeMaterialList()
    {
        _list = new List<ChangeMaterial>();
    }

    public virtual void addItems(ChangeMaterialList mat)
    {
        List<ChangeMaterial> vec = mat.List;
        for (int i = 0; i < vec.Count; i++)
        {
            ChangeMaterial cm = vec[i];
            if (!_list.Contains(cm))
            {
                _list.Add(cm);
            }
        }
    }

    public virtual void addItem(ChangeMaterial mat)
    {
        _list.Add(mat);
    }

    /// <summary>
    /// Linear scan: the first entry with an equal old slot is kept and later ones are dropped.
    /// </summary>
    public virtual void addUniqueItem(ChangeMaterial mat)
    {
        for (int i = 0; i < _list.Count; i++)
        {
            ChangeMaterial cm = _list[i];
            if (cm.m_oldMat.Equals(mat.m_oldMat))
            {
                return;
            }
        }

        _list.Add(mat);
    }

    public virtual int Count
    {
        get
        {
            return _list.Count;
        }
    }

    public List<ChangeMaterial> List
    {
        get
        {
            return _list;
        }
    }

    /// <summary>
    /// Returns null, not an empty array, when the list is empty.
    /// </summary>
    public virtual ChangeMaterial[] toArray()
    {
        if (_list.Count == 0)
        {
            return null;
        }

        return _list.ToArray();
    }
}

public class ChangeMaterial
{
    protected internal ChangeMaterial next;

    /// <summary>
    /// The old slot is copied from oldMat and the new slot from newMat.
    /// Throws when oldMat is neither a Material nor a ProfileAssortment.
    /// </summary>
    public ChangeMaterial(FurObjectMat oldMat, FurObjectMat newMat)
    {
        if (oldMat is Material)
        {
            m_oldMat = new Material((Material)oldMat);
        }
        else if (oldMat is ProfileAssortment)
        {
            m_oldMat = new ProfileAssortment((ProfileAssortment)oldMat);
        }

        // m_newMat stays null when newMat is neither type; only a missing old slot throws.
        if (newMat is Material)
        {
            m_newMat = new Material((Material)newMat);
        }
        else if (newMat is ProfileAssortment)
        {
            m_newMat = new ProfileAssortment((ProfileAssortment)newMat);
        }

        if (m_oldMat == null)
        {
            throw new System.NullReferenceException();
        }
        next = null;
    }

    public FurObjectMat m_oldMat;
    public FurObjectMat m_newMat;
}

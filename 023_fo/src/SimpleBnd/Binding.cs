/*
 * Holds the loaded binding catalogue as one array per fastener kind, and finds the entry whose
 * name matches a given binding within the array chosen by that binding's type code.
 */
using System;

namespace SimpleBnd{
public class Binding
{
	public CorkA[] cork;
	public Screw[] cSunkScrew;
	public Screw[] cylScrew;	
	public Screw[] woodScrew;
	public Dowel[] dowel;
	public ShelfHolderA[] sHoldA;
	public	FasteningAngleA[]	fAngleA;
	public	FasteningAngleB[]	fAngleB;
	public	Hole[]	hole;
	/// <summary>
	/// Linear search that returns the first entry whose Name equals name, or null for a null or
	/// empty array or when nothing matches.
	/// </summary>
	private fo.CommonBinding find(String name, fo.CommonBinding[] where)
	{
		if(where == null ||where.Length==0)return null;
		for(int i = 0 ; i < where.Length; i++)
			if(where[i].Name.Equals(name))return where[i] ;
		return null;
	}

	public virtual fo.CommonBinding find(fo.CommonBinding what)
	{
		if(what == null)return null;
		String name = what.Name;
		// Type codes not listed here, such as 512, fall through to the null return below.
		switch(what.type)
		{
            case 4: return find(name,dowel);
            case 8: return find(name,woodScrew);
            case 16: return find(name,cork);	
            case 32: return find(name,cSunkScrew);
            case 64: return find(name,cylScrew);
            case 128: return find(name,sHoldA);
            case 256: return find(name,hole);
            case 1024: return find(name,fAngleA);
            case 2048: return find(name,fAngleB);
		}
		return null;
	}
}
}

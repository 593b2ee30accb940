/*
 * Merges material records from a text file into a materials list stored at another path, and can
 * then remove the source file. Each line of the source is parsed into one Material, appended to
 * the list loaded from the target, and the whole list is written back to the target.
 */
using System;
using System.Windows.Forms;
using System.IO;

using fo;

using drarebex;

public class ImportMaterial
{	//--------------------------------------------------------------------------
	private ImportMaterial()
	{
	}

	//--------------------------------------------------------------------------
	public static void importMaterial(String fileFrom,String fileTo,bool deleteOld)
	{
		// A missing source path is not an error: the method returns without touching the target.
		if(File.Exists(fileFrom)==false && Directory.Exists(fileFrom)==false)
			return;
		try
		{			
			//----------
			MaterialsList mlTo=new MaterialsList(fileTo);
			//--------
			
			String ln;
			Material mat;
			SupportClass.File fileFromm=SupportClass.File.OpenRead(fileFrom);
			// The whole source is read at once as ANSI text, so file length is taken as its
			// character count.
			String contents = ((SupportClass.DataStream) fileFromm).ReadStringCharsAnsi((int)fileFromm.Length);
			fileFromm.Close();
			StringReader rd =new StringReader(contents);
			// Blank lines are not skipped; each line, empty or not, becomes a Material.
			while ((ln = rd.ReadLine()) != null)
			{
				mat=new Material(ln);
				mlTo.addMaterial(mat);
			}

			// The target is written before the source is deleted, so if writing throws, the source
			// file stays in place.
			mlTo.writeData(fileTo);
			
			//--------
			if(deleteOld)
			{
				// Setting the attributes to Archive alone clears any read-only flag; without this,
				// File.Delete would fail on a read-only source.
				File.SetAttributes(fileFrom, FileAttributes.Archive );
				File.Delete(fileFrom);
			}
		}
		catch(Exception)
		{			
			throw;
		}
	}
}

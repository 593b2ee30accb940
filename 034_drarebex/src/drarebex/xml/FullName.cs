using System;
using drarebex.util;
//#######################################################################################################################
namespace drarebex.xml
{
	/// <summary> пользовательский полный тип -- full name</summary>
	public class FullName:ComplexType, IObjectID, IWriteElementXML, System.Collections.IComparer
	{
		/// <summary> полное имя имя</summary>
		public SimpleType _name;
		/// <summary> полный путь имени</summary>
		public PathList _path;
		
		/// <summary> пустой конструктор</summary>
		public FullName()
		{
		}
		
		/// <summary>
		/// Name and path are created later by setName and setPath, so both fields stay null until
		/// they are called.
		/// </summary>
		public FullName(System.String tag_name):base(tag_name)
		{
		}
		
		/// <summary> строит полный тип: путь + имя объекта
		/// <param name="tag_name">тег объекта
		/// </param>
		/// <param name="path">путь объекта
		/// 
		/// </param>
		/// <param name="name">имя объекта
		/// 
		/// </param>
		/// </summary>
		public FullName(System.String tag_name, PathList path, System.String name):this(tag_name)
		{
			// setName runs before setPath so the name takes position 1 and the path position 2 in
			// the element order.
			setName(name);
			setPath(path);
		}
		
		/// <summary> строит полный тип: путь + имя объекта
		/// 
		/// </summary>
		/// <param name="path">
		/// путь объекта
		/// 
		/// </param>
		/// <param name="name">
		/// имя объекта
		/// 
		/// </param>
		public FullName(System.String tag_name, System.String[] path, System.String name):this(tag_name)
		{
			setName(name);
			setPath(path);
		}
		
		/// <summary> строит полный тип по полному пути</summary>
		/// <param name="filePath">полный путь файла
		/// </param>
		public FullName(System.String tag_name, System.String filePath):this(tag_name)
		{
			// выделим имя файла
			System.String name = System.IO.Path.GetFileName(filePath);
			// выделим путь файла без имени
			System.String pathPart = System.IO.Path.GetDirectoryName(filePath);
			System.String[] path = null;
			if (pathPart != null)
			{
				// Only backslash separators are split, so a path using forward slashes stays one
				// part.
				path = pathPart.Split('\\'); 
			}
			setName(name);
			setPath(path);
		}
		
		public FullName(FullName src):base(src)
		{
			// The copy shares the same name and path objects as the source, so a change through
			// one shows in the other.
			this._name = src._name;
			this._path = src._path;
		}
		
		/// <summary> устанавливает имя
		/// *
		/// новое имя
		/// </summary>
		public virtual void  setName(System.String name)
		{
			// An existing name element is reused so it is not added to the sequence a second time.
			if (_name != null)
			{
				_name.setValue(name);
			}
			else
			{
				_name = new SimpleType("Name", name);
				addElement(_name, 1);
			}
		}
		
		/// <summary> устанавливает путь
		/// </summary>
		public virtual void  setPath(PathList path)
		{
			// Setting the same path again is a no-op, which avoids removing and adding the same
			// element.
			if (this._path == path)
			{
				return ;
			}
			// уберем старый
			if (this._path != null)
			{
				// The old path is taken out of the sequence first so the written element never
				// holds two paths.
				this.sequence.Remove(_path);
			}
			// установим новый
			this._path = path;
			if (this._path != null)
			{
				this.addElement(path, 2);
				// The tag is forced to Path whatever tag the PathList had, which changes the
				// passed object itself.
				this._path.setTag("Path");
			}
		}
		
		/// <summary> устанавливает путь
		/// *
		/// новый путь
		/// </summary>
		/// <seealso cref="setName(String)">
		/// </seealso>
		public virtual void  setPath(System.String[] path)
		{
			// установим новый
			PathList path_upd;
			// A null or empty array clears the path instead of writing an empty Path element.
			if (path == null || path.Length == 0)
			{
				path_upd = null;
			}
			else
			{
				path_upd = new PathList("new_path", path);
			}
			setPath(path_upd);
		}
		
		public int Compare(System.Object ob1, System.Object ob2)
		{
			FullName x = (FullName) ob1;
			FullName y = (FullName) ob2;
			return x.compareContent(y);
		}
		
		public override int compareContent(IObjectID fn)
		{
			return compareContent((FullName) fn);
		}
		
		/// <summary> compareContent</summary>
		/// <returns> 1, если путь1 > путь2</returns>
		public virtual int compareContent(FullName fn)
		{
			// Paths are compared first; names decide only when the paths are equal, so entries
			// sort by folder and then by name.
			int res = comparePathList(fn._path);
			
			if (res == 0)
				res = comparePathName(fn._name);
			
			return res;
		}
		
		/// <summary> compareContent</summary>
		/// <returns> 1, если путь1 > путь2</returns>
		public virtual int compareContent(PathList path, SimpleType name)
		{
			int res = this.comparePathList(path);
			if (res == 0)
			{
				// пути одинаковые
				// сравним имена
				res = this.comparePathName(name);
			}
			return res;
		}
		
		/// <summary> compareContent</summary>
		/// <returns> 1, если this._path > path</returns>
		public virtual int comparePathList(PathList path)
		{
			// сравним пути
			// A missing path compares as an empty one.
			PathList empty = new PathList();
			return (this._path != null ? this._path : empty).comparePath(path != null ? path : empty);
		}
		
		/// <summary> compareContent</summary>
		/// <returns> 1, если this._path > fn._path</returns>
		public virtual int comparePathList(FullName fn)
		{
			// сравним пути
			return comparePathList(fn._path);
		}
		
		/// <summary> Сравнение имен объекта
		/// 
		/// </summary>
		/// <param name="name">
		/// 
		/// имя сравниваемого объекта
		/// 
		/// </param>
		/// <returns>
		/// положительное целое число, если this._name > name
		/// 
		/// </returns>
		public virtual int comparePathName(System.String name)
		{
			// Name comparison uses the culture rules of locale, so order can differ from an
			// ordinal comparison of the strings.
			return locale.CompareInfo.Compare((System.String) this._name.value_Renamed, name);
		}
		
		/// <summary> Сравнение имен объекта
		/// 
		/// </summary>
		/// <param name="name">
		/// 
		/// имя сравниваемого объекта
		/// 
		/// </param>
		/// <returns>
		/// положительное целое число, если this._name > name
		/// 
		/// </returns>
		public virtual int comparePathName(SimpleType name)
		{
			return this.comparePathName((System.String) name.value_Renamed);
		}
		
		/// <summary> Сравнение имен объекта
		/// 
		/// </summary>
		/// <returns>
		/// положительное целое число, если this._name > fn._name
		/// 
		/// </returns>
		public virtual int comparePathName(FullName fn)
		{
			return this.comparePathName((System.String) fn._name.value_Renamed);
		}
	}
}

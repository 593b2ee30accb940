/*
 * Reads a delimited text file exported from the price table and merges its rows into three arrays
 * of TPItemGroup: materials, bindings and operations, in that order. importData loads the whole
 * file and getStrings splits it into lines. getItemStrings cuts each line into fields with
 * getNextString, which honours a leading double quote. updateTPItems offers each row to the groups
 * until one claims it by name. A claimed row updates or creates a TPItem, and changed[k] becomes
 * true when array k gained a change. The field and decimal separators default to comma and dot
 * unless the four-argument constructor sets them.
 */
namespace CyteRel.Plugins.Furniture.TablePrice
{
    using drarebex;
    using fo;

    using fo.util;
    using fo.material;

    using System;
    using System.Collections.Generic;
	
    /*
    ** Обработка данных из файла импорта
    */
    public class TPImport
    {
        /*
        ** конструктор
        */
        public TPImport(string fileName, fo.material.ListMat cList, char token, char decimal_Renamed)
            : this(fileName, cList)
        {
            // The chained constructor stores the file name and list first; these two lines then
            // override the field defaults.
            separatorChar = token;
            separatorDecimal = decimal_Renamed;
        }

        char separatorChar = ',';
        char separatorDecimal = '.';

        public TPImport(string fileName, fo.material.ListMat cList)
        {
            m_fileName = fileName;
            m_cList = cList;
        }

        /*
        ** обработка списков
        */
        public virtual void importData(TPItemGroup[] mat, TPItemGroup[] bnd, TPItemGroup[] op, bool[] changed)
        {
            SupportClass.File file = null;
            string[] data = null;

            try
            {

                file = SupportClass.File.OpenRead(m_fileName);
                // The whole file is read as one string. Any failure to open or read is swallowed
                // and leaves the groups and changed untouched.
                data = getStrings(((SupportClass.DataStream)file).ReadStringCharsAnsi((int)file.Length));
            }
            catch (System.Exception)
            {
                data = null;
            }
            finally
            {
                if (file != null)
                {
                    file.Close();
                }
            }
            if (data == null)
            {
                return ;
            }

            // The array order decides which changed slot each group kind reports to: 0, 1 and 2.
            TPItemGroup[][] tt = new TPItemGroup[3][];
            tt[0] = mat;
            tt[1] = bnd;
            tt[2] = op;

            updateTPItems(tt, data, changed);
        }

        /*
        ** выделение из файла строк таблицы
        */
        private string[] getStrings(string data)
        {
            var sr = new System.IO.StringReader(data);

            List<string> tbl = new List<string>();

            string currentLine;
            while ((currentLine = sr.ReadLine()) != null)
            {
                tbl.Add(currentLine);
            }

            // An empty file yields null, which importData treats like a read failure.
            if (tbl.Count == 0)
                return null;

            return tbl.ToArray();
        }

        /*
        ** Находим позицию указанного набора символов в начиная с позиции startIdx
        */
        private int findChars(string data, int startIdx, char[] what)
        {
            // Returns the first index at or after startIdx where the whole pattern what begins, or
            // -1. If a first-character match sits so near the end that data[i + j] runs past the
            // string, the index throws and the method returns -1 at once.
            int dataLength = data.Length;

            for (int i = startIdx; i < dataLength; ++i)
	    {
		if (data[i] == what[0])
		{
		    try
		    {
			bool ok = true;
			for (int j = 1;j < what.Length; ++j)
			{
			    if (data[i + j] != what[j])
			    {
				ok = false;
				break;
			    }
			}

			if (ok)
			    return i;
		    }
		    catch (System.Exception)
		    {
			return -1;
		    }
		}
	    }
	    
            return -1;
        }

        /*
        ** вывделение очередной строки из общей строки
        */
        private string getNextString(string data, ref int start)
        {
            if (data == null || start >= data.Length)
            {
                return null;
            }
	    // A field that starts with a double quote ends at the pair quote-plus-separator; any other
	    // field ends at the next separator. With separator ',' and the line "a,b",c the first call
	    // moves start to 1, finds the pair at 4, returns a,b and sets start to 6. The second call
	    // returns c and sets start to 7, and the third returns null.
	    char dbl_quote = data[start];
	    char[] find;
	    if (dbl_quote == '"')
	    {
		start++;
		find = new char[]{dbl_quote, separatorChar};
	    } else {
		find = new char[]{separatorChar};
	    }

            int nxt = findChars(data, start, find);
	    string res;
            if (nxt == -1)
	    {
		// With no closing pattern, the rest of the line is the field, minus a final quote when the
		// field was quoted, so "abc" yields abc.
		if (dbl_quote == '"')
		{
		    if (data[data.Length - 1] == '"')
			res = data.Substring(start, data.Length - 1 - start);
		    else
			res = data.Substring(start, data.Length - start);
		}
		else
		{
		    res = data.Substring(start, data.Length - start);
		}
		start = data.Length;
	    }
	    else
	    {
		// Two separators in a row give an empty field. start always skips the whole matched
		// pattern, so a quoted field consumes both the quote and the separator.
		if (start == nxt)
		{
		    res = "";
		}
		else 
		{
		    res = data.Substring(start, nxt - start);
		}
		start = nxt + find.Length;
	    }

            return res;
        }

        /*
        ** выделение данных из строки об одном объекте
        */
        private string[] getItemStrings(string data)
        {
            List<string> res = new List<string>();

            string str;
            int from = 0;
            // Fields are taken until getNextString returns null, so a trailing separator adds no
            // empty last field. For example, x,,y gives x, an empty field and y, while x, gives
            // only x.
            while ((str = getNextString(data, ref from)) != null)
            {
                res.Add(str);
            }

            if (res.Count == 0)
                return null;

            return res.ToArray();

        }

        /*
        ** выделение настроек валюты из формы вывода таблицы
        */
        private CurrencyProp findCurrencyProp(string ind)
        {
            // The table writes a currency by its indication (TPItem keeps cp.indication), not by its name.
            for (int i = 0; i < m_cList.Count; i++)
            {
                CurrencyProp cp = m_cList.getItem(i) as CurrencyProp;
                if (cp != null && cp.indication == ind)
                    return cp;
            }
            return null;
        }

        /*
        ** обновление данных об одной группе на основе кода из строки данных
        */
        private bool updateItemGroup(TPItemGroup gr, string[] itemData, bool[] changed, int idx)
        {
            // Field 0 is the group name written by TPItemGroup.getExportStrings, and false lets
            // the caller try the next group. Once the name matches, the method returns true
            // whatever happens next, so the row is never offered to another group.
            if (!gr.Name.Equals(itemData[0]))
            {
                return false;
            }

            // A row with fewer than three fields is claimed but changes nothing.
            if (itemData.Length < 3)
            {
                return true;
            }

            TPItem item;
            if (gr.WithPath)
            {
                item = gr.findItem(itemData[1], itemData[2]);
            }
            else
            {
                item = gr.findItem(itemData[1]);
            }

            // Field 5 is matched against currency indications, field 3 is the code and field 4 is
            // the price. A row whose indication matches no currency is skipped. Any exception in
            // this block, such as a row too short for these fields or a price that does not parse,
            // is swallowed and stops applying the row.
            try
            {
                CurrencyProp cp = findCurrencyProp(itemData[5]);

                if (cp == null)
                    return true;

                string code = itemData[3];
                string comments = string.Empty;
                double price = DigitalParser.ParseDouble(Export.changeDecimalSymbol(itemData[4], separatorDecimal));


                // An unknown item is created and added; a path is passed only for groups that use
                // paths.
                if (item == null)
                {
                    item = new TPItem(gr.WithPath ? itemData[1] : null, itemData[2], code, comments,
                                      price, cp.indication);
                    gr.addItem(item);
                    changed[idx] = true;
                }
                else
                {
                    // Each setter reports whether it changed something, and the OR keeps
                    // changed[idx] true once any item in this array changed. The comment is always
                    // set to an empty string.
                    changed[idx] |= item.setNewCode(code);

                    changed[idx] |= item.setNewCurrency(cp, true);

                    changed[idx] |= item.setPrice(price);


                    changed[idx] |= item.setNewComment(comments);
                }
            }
            catch (System.Exception)
            {
            }

            return true;

        }

        private bool updateItemGroups(TPItemGroup[] gr, string[] itemData, bool[] changed, int idx)
        {
            for (int i = 0;i < gr.Length;i++)
            {
                if (updateItemGroup(gr[i], itemData, changed, idx))
                    return true;
            }

            return false;

        }

        /*
        ** Обработка прочитанных из файла строк
        */
        private void updateTPItems(TPItemGroup[][] gr, string[] str, bool[] changed)
        {
            int sl = str.Length;
            for (int i = 0;i < sl;i++)
            {
                string[] tbl;
                // Each line is parsed on its own. A parsing exception is logged through
                // traceErrorMessage and that line is skipped.
                try
                {
                    tbl = getItemStrings(str[i]);
                }
                catch (System.Exception ex)
                {
                    drarebex.sys.baseDir.traceErrorMessage(GetType().FullName + "::", ex);
                    tbl = null;
                }

                if (tbl != null)
                {
                    int ng = gr.Length;
                    // The loop stops at the first array whose group claims the row, so j is both
                    // the group kind and the changed slot.
                    for (int j = 0;j < ng;j++)
                    {
                        if (updateItemGroups(gr[j], tbl, changed, j))
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The source file path and the currency list used to resolve field 5 of each row.
        /// </summary>
        private string m_fileName;
        private ListMat m_cList;
    }
}

/*
 * Collects the ListView rows whose attached TPItem matches a name filter, a code filter and a
 * producer filter. tryFind lowercases the query strings according to the case-sensitivity settings
 * and passes them to findInGroup. findInGroup walks every row and calls containPartly for the
 * name, path and code checks. A null or empty filter is not applied, so it does not narrow the
 * result.
 */
using System;
using System.Collections.Generic;
using fo;
using System.Windows.Forms;
using fo.util;
using System.IO;

namespace CyteRel.Plugins.Furniture.TablePrice
{
    public class SearchInList
    {
        public SearchInList()
        {
        }
        /// Проверяет одну группу на содержание (быть может) подстроки
        public List<ListViewItem> tryFind(ListView list, string name, string code, string produser)
        {
            // The query is lowered here once, because containPartly lowers only the item's string;
            // that way both sides compare in the same case.
            if (!TablePriceSettings.Default.SearchNameRegister)
                name = name.ToLower();
            if (!TablePriceSettings.Default.SearchCodeRegister)
                code = code.ToLower();

            List<ListViewItem> retValue = new List<ListViewItem>();
            if (list != null)
                findInGroup(list, retValue, name, code, produser);
            return retValue;
        }
        private void findInGroup(ListView list, List<ListViewItem> nodeList, string name, string code, string produser)
        {
            if (list == null) return;

            bool useName = !String.IsNullOrEmpty(name),
                useCode = !String.IsNullOrEmpty(code),
                useProduser = !String.IsNullOrEmpty(produser);
            bool isNameSame = true,
                isCodeSame = true,
                isProduserSame = true;
            ListView.ListViewItemCollection items = list.Items;
            for (int i = 0; i < items.Count; i++)
            {
                ListViewItem item = items[i];
                // Rows whose Tag is not a TPItem are skipped and never returned.
                TPItem it = item.Tag as TPItem;
                if (it == null) continue;
                if (useName)
                {
                    string itName = it.Name;
                    isNameSame = containPartly(itName, name, !TablePriceSettings.Default.SearchNameRegister);
                    // With folder search on, a match in the item's path also counts as a name
                    // match; for example, name "kit" matches path "Kitchen/Doors" when case is
                    // ignored.
                    if (TablePriceSettings.Default.SearchInFolders)
                    {
                        string itPath = it.Path;
                        isNameSame |= containPartly(itPath, name, !TablePriceSettings.Default.SearchNameRegister);
                    }
                }
                if (isNameSame)
                {
                    if (useCode)
                    {
                        string itCode = it.Code;
                        isCodeSame = containPartly(itCode, code, !TablePriceSettings.Default.SearchCodeRegister);
                    }
                }
                if (isNameSame && isCodeSame && useProduser)
                {
                    string itProduser = it.Provider;
                    // The producer is compared as a whole string and with case, unlike the name
                    // and code, which match substrings.
                    isProduserSame = produser == itProduser;
                }
                if (isNameSame && isCodeSame && isProduserSame)
                {
                    nodeList.Add(item);
                }
            }
        }
		
        ///<summary>
        ///проверяет одну строку на содержание подстроки в другой строке. Обязательно слово должно уже содержать подстроку(в любом месте!)
        ///</summary>
        ///<param name="test">Строка, которая будет проверяться на содержание искомой подстроки</param>
        ///<param name="original">Строка для поиска</param>
        ///<param name="lower">true - игнорировать регистр</param>
        ///<returns>Результат проверки</returns>
        private bool containPartly(string test, string original, bool lower)
        {
            // Only the item's string is lowered here; the query must already have been lowered by
            // tryFind.
            if (lower) test = test.ToLower();

            int originalLength = original.Length,
                testLength = test.Length;
            // delta is the number of extra start positions where the query still fits. For
            // example, test "table" and original "ab" give delta 3, so the loop checks the windows
            // "ta" at i=0 and "ab" at i=1, returning true at the second. A negative delta means
            // the query is longer than the text, and the result is false.
            int delta = testLength - originalLength;
            if (delta == 0) return test == original;
            else if (delta > 0)
            {
                for (int i = 0; i <= delta; i++)
                {
                    string testEl = test.Substring(i, originalLength);
                    if (testEl == original) return true;
                }

            }
            return false;
        }
    }
}

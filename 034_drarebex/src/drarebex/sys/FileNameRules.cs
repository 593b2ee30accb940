using System;
using System.IO;

namespace drarebex.sys
{
    /// <summary>
    /// File names made from an object's name and code (017's XML export writes a file a component):
    /// the rule 1 name, 2 code, 3 name and code (as 005's board files are named), the characters a file
    /// name cannot hold replaced, and a name not yet used in a folder.
    /// </summary>
    public static class FileNameRules
    {
        private static readonly char[] ERR_SYMB = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        public static string changeAllIllegalFileNameChars(string str)
        {
            char[] res = str.ToCharArray();
            for (int i = 0; i < res.Length; ++i)
            {
                if (Array.IndexOf(ERR_SYMB, res[i]) >= 0)
                {
                    res[i] = '_';
                }
            }
            return new string(res);
        }

        public static string getNameByRules(string name, string code, int rule)
        {
            string res;
            switch (rule)
            {
                case 1: res = name; break;
                case 2: res = code; break;
                case 3: res = string.IsNullOrEmpty(code) ? name : string.IsNullOrEmpty(name) ? code : name + "_" + code; break;
                default: throw new ArgumentOutOfRangeException("rule");
            }
            return string.IsNullOrEmpty(res) ? string.Empty : changeAllIllegalFileNameChars(res.Trim());
        }

        /// <summary>
        /// The full name dir\name.ext, with _1, _2, ... added to the name while such a file exists.
        /// </summary>
        public static string combineUniquaeFileName(string dir, string name, string ext)
        {
            string file = Path.Combine(dir, name + "." + ext);
            for (int i = 1; File.Exists(file); i++)
            {
                file = Path.Combine(dir, name + "_" + i + "." + ext);
            }
            return file;
        }
    }
}

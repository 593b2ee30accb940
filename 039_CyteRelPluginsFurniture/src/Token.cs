/*
 * Splits a wildcard mask into tokens and finds where a token can match in a string, for
 * IsMaskMatching. GetToken reads one token at a position: a run of '*' becomes one ANY_SUBSTRING,
 * '?' one ANY_CHAR, and other text a SUBSTRING up to the next wildcard; past the end it returns
 * END_OF_STRING. FindToken then gives the match position for that token.
 */
using System;

namespace CyteRel.Plugins.Furniture
{
  public class Token
  { 
    //static
    public const int ANY_CHAR      = 0;
    public const int ANY_SUBSTRING = 1;
    public const int SUBSTRING     = 2;
    public const int END_OF_STRING = 3;
    public const int UNKNOWN_TOKEN = 4;

    // cons
    public Token(int type, string str)
    {
      this.m_type = type;
      this.m_str = str;
    }

    // prop 
    public int Type
    {
      get { return m_type;}
      set { m_type = value;}
    }
    // method
    public virtual int GetType()
    {
      return this.m_type;
    }

    public virtual string GetString()
    {
      return this.m_str;
    }

    public virtual int FindToken(string str,  int pos, bool anchorSearch)
    {
      if (str == null) {
        throw (new ApplicationException("FindToken: str == null"));
      }
      if (pos < 0) {
        throw (new ApplicationException("FindToken: pos out of bounds"));
      }

      // At or past the end only '*' still matches, as an empty remainder; '?' and literals fail.
      if (pos >= str.Length) {
        if (GetType() == ANY_SUBSTRING)
          return pos;
        return -1;
      }

      int loc = -1;
      switch (GetType()) {
        // '?' matches whatever character is at pos.
        case ANY_CHAR:
          loc = pos;
          break;
        case ANY_SUBSTRING:
          loc = pos;
          break;
        case SUBSTRING:
          loc = str.IndexOf(GetString(), pos);
          // With anchorSearch the literal must start exactly at pos; e.g. "bc" in "abc" from 0
          // gives IndexOf 1, so -1.
          if ((anchorSearch) && (loc != pos)) {
            loc = -1;
          }
          break;
        default:
          loc = -1;  // Should never happen.
          break;
      }
      return loc;
    }

    public static Token GetToken(string str, int pos)
    {
      if (str == null) {
        throw (new ApplicationException("GetToken: str == null"));
      }
      if (pos < 0) {
        throw (new ApplicationException("GetToken: pos out of bounds"));
      }

      if (pos >= str.Length) {
        return (new Token(Token.END_OF_STRING, "<EOF>"));
      }

      Token tok = null;
      int endPos = 0;

      char ch = str[pos];
      switch (ch) {
        case '*':
          endPos = pos + 1;
          // Consecutive stars form one token; e.g. "**x" gives "**", so the mask position skips
          // both.
          for (; endPos < str.Length; endPos++) {
            if (str[endPos] != '*')
              break;
          }
          tok = new Token(Token.ANY_SUBSTRING, str.Substring(pos, endPos - pos));
          break;

        case '?':
          tok = new Token(Token.ANY_CHAR, "?");
          break;

        default:
          endPos = pos + 1;
          // A literal ends at the next '*' or '?', or at the end of the mask.
          for (; endPos < str.Length; endPos++) {
            char c = str[endPos];
            if (c == '*' || c == '?')
              break;
          }
          tok = new Token(Token.SUBSTRING, str.Substring(pos, endPos - pos));
          break;
      }

      return tok;
    }

    private int m_type;
    private string m_str;
  }
}

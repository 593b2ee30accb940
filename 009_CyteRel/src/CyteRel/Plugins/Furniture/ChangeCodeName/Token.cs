using System;

namespace CyteRel.Plugins.Furniture.ChangeCodeName
{
	// wild card tokens
	public class Token
	{
		public const int ANY_CHAR      = 0;  // this is '?'
		public const int ANY_SUBSTRING = 1;  // this is '*'
		public const int SUBSTRING     = 2;  // anything else
		public const int END_OF_STRING = 3;  // end of mask
		public const int UNKNOWN_TOKEN = 4;

		private int    m_type;			// ANY_CHAR, ANY_SUBSTRING or SUBSTRING
		private string m_str;           // "?" or "**.."" or anything else

		/// <summary>
		/// Tokens are only created by GetToken, so m_str always holds the exact mask text the token
		/// consumed.
		/// </summary>
		private Token(int type, string str)
		{
			m_type = type;
			m_str  = str;
		}

		// Return the token string
		private string GetString()
		{
			return m_str;
		}

		// Search for an occurrence of this token inside the given string
		// starting at the given offset. If we are looking for an 'anchorSearch'
		// simply return the offset if we find our token at offset (i.e we are
		// trying to ensure that the search string begins with this token.
		private int FindToken(string str, int pos, bool anchorSearch)
		{
			if (str == null)
			{
				throw new ApplicationException("FindToken: str == null");
			}
			if (pos < 0)
			{
				throw new ApplicationException("FindToken: pos out of bounds");
			}

			// At the end of str only '*' can match, because it may match an empty string.
			if (pos >= str.Length)
			{
				// pos is at end of string
				if (m_type == ANY_SUBSTRING)
				{
					// the substring can match an empty string. In this
					// case return pos
					return pos;
				}

				// Otherwise, we are out of luck since all other tokens match at
				// least one character
				return -1;
			}

			int index = -1;
			switch (m_type)
			{
				case ANY_CHAR:
					// This matches any single character string
					index = pos;
					break;

				case ANY_SUBSTRING:
					// This maches any string including an empty one. Thus
					// it is always found in any string
					index = pos;
					break;

				// An anchored search accepts the substring only at pos. An unanchored search
				// returns the next occurrence at or after pos.
				case SUBSTRING:
					// This token is any other normal string. Use the builtin
					// indexOf to search for it from this offset
					index = str.IndexOf(GetString(), pos);

					// if anchorSearch is set, ensure that the index is at pos
					if (anchorSearch && (index != pos))
					{
						index = -1;
					}
					break;

				default:
					index = -1;
					break;
			}
			return index;
		}

		private static Token GetToken(string str, int pos)
		{
			if (string.IsNullOrEmpty(str))
			{
				throw new ApplicationException("GetToken: str == null");
			}

            if (pos < 0)
			{
				throw new ApplicationException("GetToken: pos out of bounds");
			}

			// Are we at the end of the string?
			if (pos >= str.Length)
			{
				// Return a new END_OF_STRING token
				return new Token(END_OF_STRING, "<EOF>");
			}

			// Ok, check what kind of token is at offset pos
			Token retToken = null;
			int currPos = 0;
			switch (str[pos])
			{
				case '?':
					retToken = new Token(ANY_CHAR, "?");
					break;

				case '*':
					// Scan all successive '*'
					currPos = pos + 1;
					// A run such as "***" becomes one token whose length equals the run, so
					// maskPos skips the whole run.
					while (currPos < str.Length)
					{
						if (str[currPos] != '*')
						{
							break;
						}
						currPos++;
					}
					// Return an '*' token with the corresponding string
					retToken = new Token(ANY_SUBSTRING, str.Substring(pos, currPos - pos));
					break;

				default:
					// Must be a string (any string except '?' or '*')
					// This is probably the most common case
					currPos = pos + 1;
					while (currPos < str.Length)
					{
                        char curChar = str[currPos];
						if (curChar == '?' || (curChar == '*'))
                        {
							break;
						}
						currPos++;
					}
					// Return the sequence of chars
					retToken = new Token(SUBSTRING, str.Substring(pos, currPos - pos));
					break;
			}
			return retToken;
		}

		public static bool IsMaskMatching(string str, string mask)
		{
			// An empty or null string or mask counts as a match.
			if (string.IsNullOrEmpty(str) || string.IsNullOrEmpty(mask))
			{
				return true;
			}

			// Ok, this is a bit trickier than we thought... written for the sake of speed
			// rather than fundamental simplicity. Oh well.

			int index = 0;
			int maskPos = 0;
			Token nextToken = GetToken(mask, maskPos);

			// Deal with the '*/**..' construct. This occurs when we are confronted
			// to a substring terminated by '*'.
			// Mask: "*/**" = Mask "*/" = Mask "*/<EOF>"
            while (nextToken.m_type != END_OF_STRING)
			{
				int tokenLength = nextToken.GetString().Length;
				// maskPos moves past the token before matching, so recursion and later GetToken
				// calls see the rest of the mask.
				maskPos += tokenLength;
				if (nextToken.m_type == ANY_SUBSTRING)
				{
					nextToken = GetToken(mask, maskPos);

					// if the rest of the mask is an anySubstr only, we
					// are going to handle the trailing '*' slightly in an
					// attributes fashion since that's how wild string are
					// handling it.
					if (nextToken.m_type == END_OF_STRING)
					{
						// Just trailing '*'. Any remains will be matched
						// properly.
						return true;
					}
					// After '*', each occurrence of the next token is tried as a start for the
					// rest of the mask. Example: mask "a*b" on "axxb". "a" matches at 0, so index
					// is 1. "b" is found at 3, and ("b","b") matches.
					index = nextToken.FindToken(str, index, false);
					while (index != -1)
					{
						// This is a '*' substring, we are going to have to
						// call our isMaskMatching function recursively.
						string subString = str.Substring(index);
						string maskStr   = mask.Substring(maskPos);
						if (IsMaskMatching(subString, maskStr))
                        {
							return true;
						}
						// No match. Well let's continue then
						index = nextToken.FindToken(str, index+1, false);
					}

					// This is definitely the tail end
					return false;
				}

				// Try searching the expected token at our current index (anchorSearch)
				index = nextToken.FindToken(str, index, true);
				// '?' and literal tokens must match right at index. A miss means the whole mask
				// fails, because no '*' came before them to absorb characters.
				if (index == -1)
				{
					// Damn wild cards did not match this part of the string... return false
					return false;
				}
				// Bump the pointer after our expected token
				index += tokenLength;
				// Point on the next token
				nextToken = GetToken(mask, maskPos);
			}

			// This is the end of the mask. The match is true only if the whole string was consumed.
			if (index == str.Length)
			{
				return true;
			}
			return false;
		}
	}
}

/*
 * Holds the part-code numbering settings and moves them between instances, an
 * ApplicationSettingsBase store and a tagged byte stream. The digit count drives the codes:
 * getMaxCodeIndex gives the largest number that fits, and getStringCodeRepresentation pads a
 * number with zeros to that width. The settings store is read and written by key name, and range
 * checks run only when reading. The stream form is a type tag, a length and id-tagged records, and
 * getParamFromStream skips ids it does not know. AutoNumParam adds its apply-to fields to the
 * settings store only, so the stream methods carry just the base fields.
 */
using System;

using drarebex.util;

namespace AutoCode
{
	/// <summary>
	/// Numbering settings of the automatic part codes: digit count, first number, code prefixes
	/// (one for all parts or one per part type) and which prefix lists are favourites. Saved to the
	/// application settings or to a tagged binary stream (the drawing's AutoCodeParamGuid block), in
	/// the layout of ccn.AutoCodeParam.
	/// </summary>
	public class AutoCodeParam
	{
		public const String STRING_FILE_NAME = "AutoNumPref.dat";
		/// <summary>
		/// Written first by setParamToStream; getParamFromStream returns false unless the bytes
		/// open with this exact string.
		/// </summary>
		private const String PARAM_TYPE = "AUTOCODEPARAM";
		/// <summary>
		/// Keys into the settings store: each must name a property of the ApplicationSettingsBase
		/// passed in, or its indexer throws SettingsPropertyNotFoundException.
		/// </summary>
		private const String REG_NUMERALQTY = "NumeralQty";
		private const String REG_FIRSTINDEX = "FirstIndex";
		private const String REG_CODEPREFIXTYPE = "CodePrefixType";
		private const String REG_PREFIXIDENTICAL = "PrefixIdentical";
		private const String REG_PREFIXSMPBOARD = "PrefixSmpBoard";
		private const String REG_PREFIXFIGBOARD = "PrefixFigBoard";
		private const String REG_PREFIXBENDBOARD = "PrefixBendBoard";
		private const String REG_PREFIXPROFILE = "PrefixProfile";

		/// <summary>
		/// getParamsFromRegistry resets a digit count outside 2..6 to this default of 2.
		/// </summary>
		public int numeralQty = 2;
		/// <summary>
		/// Kept within 1..getMaxCodeIndex() when read from the settings store, so it depends on
		/// numeralQty.
		/// </summary>
		public int firstIndex = 1;
		public CodePrefixTypeEnum codePrefixType = CodePrefixTypeEnum.Identical;
		public String prefixIdentical = String.Empty;
		public String prefixSmpBoard = String.Empty;
		public String prefixFigBoard = String.Empty;
		public String prefixBendBoard = String.Empty;
		public String prefixProfile = String.Empty;
		/// <summary>
		/// Only copyFrom carries these; neither the settings store methods nor the stream methods
		/// write or read them.
		/// </summary>
		public bool FavoriteAll, FavoriteStandard, FavoriteCurved, FavoriteBent, FavoriteProfile;

		public AutoCodeParam() { }

		/// <summary>
		/// val must not be null, and neither may its prefix strings, since String.Copy throws
		/// ArgumentNullException on null.
		/// </summary>
		public AutoCodeParam(AutoCodeParam val) { copyFrom(val); }

		/// <summary>The largest code number numeralQty digits hold (99 for two).</summary>
		public int MaxCodeIndex { get { return getMaxCodeIndex(); } }

		/// <summary>
		/// Inclusive at both ends: intValid(6, 2, 6) is true and intValid(7, 2, 6) is false.
		/// </summary>
		protected internal virtual bool intValid(int val, int min, int max)
		{
			return val >= min && val <= max;
		}

		public virtual void copyFrom(AutoCodeParam val)
		{
			numeralQty = val.numeralQty;
			firstIndex = val.firstIndex;
			codePrefixType = val.codePrefixType;
			prefixIdentical = String.Copy(val.prefixIdentical);
			prefixSmpBoard = String.Copy(val.prefixSmpBoard);
			prefixFigBoard = String.Copy(val.prefixFigBoard);
			prefixBendBoard = String.Copy(val.prefixBendBoard);
			prefixProfile = String.Copy(val.prefixProfile);
			FavoriteAll = val.FavoriteAll;
			FavoriteStandard = val.FavoriteStandard;
			FavoriteCurved = val.FavoriteCurved;
			FavoriteBent = val.FavoriteBent;
			FavoriteProfile = val.FavoriteProfile;
		}

		/// <summary>
		/// Only sets the values in memory; they last beyond the run once the caller calls Save on
		/// saveBase. The enum goes in as Int32, so the setting holds a plain integer.
		/// </summary>
		public virtual void setParamsToRegistry(System.Configuration.ApplicationSettingsBase saveBase)
		{
			saveBase[REG_NUMERALQTY] = numeralQty;
			saveBase[REG_FIRSTINDEX] = firstIndex;
			saveBase[REG_CODEPREFIXTYPE] = (Int32)codePrefixType;
			saveBase[REG_PREFIXIDENTICAL] = prefixIdentical;
			saveBase[REG_PREFIXSMPBOARD] = prefixSmpBoard;
			saveBase[REG_PREFIXFIGBOARD] = prefixFigBoard;
			saveBase[REG_PREFIXBENDBOARD] = prefixBendBoard;
			saveBase[REG_PREFIXPROFILE] = prefixProfile;
		}

		/// <summary>Reads the settings; a digit count outside 2..6 or a first number that does not fit falls back to the default.</summary>
		public virtual void getParamsFromRegistry(System.Configuration.ApplicationSettingsBase saveBase)
		{
			// Each cast unboxes, so a stored value of another type throws InvalidCastException and
			// leaves the fields already read changed.
			numeralQty = (int)saveBase[REG_NUMERALQTY];
			firstIndex = (int)saveBase[REG_FIRSTINDEX];
			codePrefixType = (CodePrefixTypeEnum)saveBase[REG_CODEPREFIXTYPE];
			prefixIdentical = (String)saveBase[REG_PREFIXIDENTICAL];
			prefixSmpBoard = (String)saveBase[REG_PREFIXSMPBOARD];
			prefixFigBoard = (String)saveBase[REG_PREFIXFIGBOARD];
			prefixBendBoard = (String)saveBase[REG_PREFIXBENDBOARD];
			prefixProfile = (String)saveBase[REG_PREFIXPROFILE];
			// numeralQty is checked first because the bound for firstIndex depends on it:
			// numeralQty 7 becomes 2, the bound becomes 99, and a firstIndex of 150 becomes 1.
			if (!intValid(numeralQty, 2, 6)) numeralQty = 2;
			if (!intValid(firstIndex, 1, getMaxCodeIndex())) firstIndex = 1;
		}

		/// <summary>Type tag, length, then records (id, byte length, value) ending with -1.</summary>
		public IDataStream setParamToStream()
		{
			// Each record is an id, a declared byte length and the value; the declared length is
			// what lets a reader step over an id it does not know.
			SupportClass.MemoryStream strm = new SupportClass.MemoryStream();
			long posStart = strm.GetPosition();
			try
			{
				strm.WriteString(PARAM_TYPE);
				long posLength = strm.GetPosition();
				// Placeholder for the body length, patched once the records are written.
				strm.WriteInt(0);
				long posStream = strm.GetPosition();
				writeInt(strm, 1, numeralQty);
				writeInt(strm, 2, firstIndex);
				writeInt(strm, 3, (int)codePrefixType);
				writeString(strm, 4, prefixIdentical);
				writeString(strm, 5, prefixSmpBoard);
				writeString(strm, 6, prefixFigBoard);
				writeString(strm, 7, prefixBendBoard);
				writeString(strm, 8, prefixProfile);
				// Measured before the -1 terminator is written, so the stored length covers the
				// records but not the terminator.
				int stream_length = (int)(strm.GetPosition() - posStream);
				strm.WriteInt(-1);
				// Goes back to patch the length, then returns to the end, so the caller gets the
				// stream positioned after the terminator.
				posStream = strm.GetPosition();
				strm.SetPosition(posLength);
				strm.WriteInt(stream_length);
				strm.SetPosition(posStream);
				return strm;
			}
			catch (Exception)
			{
				// Any failure while writing, such as a null prefix whose Length throws in
				// writeString, returns null rather than a partly written stream.
				strm.SetPosition(posStart);
				return null;
			}
		}

		/// <summary>Reads what setParamToStream wrote; records of unknown ids are skipped by their length.</summary>
		public virtual bool getParamFromStream(byte[] bytes)
		{
			IDataStream strm = new SupportClass.MemoryStream(bytes);
			long posStart = strm.GetPosition();
			try
			{
				if (!strm.ReadString().Equals(PARAM_TYPE))
				{
					strm.SetPosition(posStart);
					return false;
				}
				// The body length is read and discarded; the loop ends on the -1 id instead.
				strm.ReadInt();
				int IDX, length;
				while ((IDX = strm.ReadInt()) != -1)
				{
					length = strm.ReadInt();
					switch (IDX)
					{
						// Known ids read their value directly, with none of the range checks that
						// getParamsFromRegistry applies.
						case 1: numeralQty = strm.ReadInt(); break;
						case 2: firstIndex = strm.ReadInt(); break;
						case 3: codePrefixType = (CodePrefixTypeEnum)strm.ReadInt(); break;
						case 4: prefixIdentical = strm.ReadString(); break;
						case 5: prefixSmpBoard = strm.ReadString(); break;
						case 6: prefixFigBoard = strm.ReadString(); break;
						case 7: prefixBendBoard = strm.ReadString(); break;
						case 8: prefixProfile = strm.ReadString(); break;
						// An unknown id is skipped by its declared length, so each writer must
						// declare the exact byte count of its value.
						default: strm.SetPosition(strm.GetPosition() + length); break;
					}
				}
				return true;
			}
			catch (Exception)
			{
				// Only the stream position is restored here; fields read before the error keep
				// their new values.
				strm.SetPosition(posStart);
				return false;
			}
		}

		public virtual int getMaxCodeIndex()
		{
			// Math.Pow returns a double, and adding 0.5 before the cast keeps truncation on the
			// exact power: numeralQty 3 gives 1000 - 1 = 999.
			return (int)(Math.Pow(10, numeralQty) + 0.5) - 1;
		}

		/// <summary>The number left-padded with zeros to numeralQty digits.</summary>
		public virtual String getStringCodeRepresentation(int val)
		{
			// Longer numbers are not cut: with numeralQty 3, 7 gives 007 while 1234 stays 1234.
			String res = Convert.ToString(val);
			while (res.Length < numeralQty)
				res = "0" + res;
			return res;
		}

		private void writeInt(IDataStream stream, int idx, int value)
		{
			stream.WriteInt(idx);
			// Declares 4 bytes for the int value that follows.
			stream.WriteInt(4);
			stream.WriteInt(value);
		}

		private void writeString(IDataStream stream, int idx, String value)
		{
			stream.WriteInt(idx);
			// Declares 4 bytes plus 2 per character, e.g. 8 for a two-character prefix; a null
			// value throws on Length.
			stream.WriteInt(4 + 2 * value.Length);
			stream.WriteString(value);
		}
	}

	/// <summary>
	/// The numbering settings of the code change tool: AutoCodeParam plus the part types it applies
	/// to and whether it renumbers all codes or only those starting with codeBeginWith.
	/// </summary>
	public class AutoNumParam : AutoCodeParam
	{
		private const String REG_APPLYTOSMPBOARD = "ApplyToSmpBoard";
		private const String REG_APPLYTOFIGBOARDS = "ApplyToFigBoards";
		private const String REG_APPLYTOBENDBOARDS = "ApplyToBendBoards";
		private const String REG_APPLYTOPROFILES = "ApplyToProfiles";
		private const String REG_APPLYTYPE = "ApplyType";
		private const String REG_CODEBEGINWITH = "CodeBeginWith";

		/// <summary>
		/// These select the part types that renumbering applies to; all are on by default.
		/// </summary>
		public bool applyToSmpBoards = true;
		public bool applyToFigBoards = true;
		public bool applyToBendBoards = true;
		public bool applyToProfiles = true;
		public ApplyTypeEnum applyType = ApplyTypeEnum.AllCodes;
		public String codeBeginWith = String.Empty;
		/// <summary>
		/// The overrides below neither save nor read applyBegin.
		/// </summary>
		public bool applyBegin;

		/// <summary>
		/// Writes the base keys first, then these six; every key must exist in saveBase.
		/// </summary>
		public override void setParamsToRegistry(System.Configuration.ApplicationSettingsBase saveBase)
		{
			base.setParamsToRegistry(saveBase);
			saveBase[REG_APPLYTOSMPBOARD] = applyToSmpBoards;
			saveBase[REG_APPLYTOFIGBOARDS] = applyToFigBoards;
			saveBase[REG_APPLYTOBENDBOARDS] = applyToBendBoards;
			saveBase[REG_APPLYTOPROFILES] = applyToProfiles;
			saveBase[REG_APPLYTYPE] = (Int32)applyType;
			saveBase[REG_CODEBEGINWITH] = codeBeginWith;
		}

		public override void getParamsFromRegistry(System.Configuration.ApplicationSettingsBase saveBase)
		{
			// The base call range-checks its own fields; the fields read after it are taken as
			// stored.
			base.getParamsFromRegistry(saveBase);
			applyToSmpBoards = (bool)saveBase[REG_APPLYTOSMPBOARD];
			applyToFigBoards = (bool)saveBase[REG_APPLYTOFIGBOARDS];
			applyToBendBoards = (bool)saveBase[REG_APPLYTOBENDBOARDS];
			applyToProfiles = (bool)saveBase[REG_APPLYTOPROFILES];
			applyType = (ApplyTypeEnum)saveBase[REG_APPLYTYPE];
			codeBeginWith = (String)saveBase[REG_CODEBEGINWITH];
		}
	}
}

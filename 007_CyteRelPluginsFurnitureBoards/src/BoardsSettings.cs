/*
 * Keeps the panel dialogs' per-user choices through the .NET application settings base class. Each
 * property reads and writes the base indexer under its own name and casts the result to its
 * declared type. Every caller shares the one instance that Default returns. Until a value has been
 * stored, a read gives the DefaultSettingValue text converted to the property's type. Assignments
 * stay in memory until Save is called on the instance.
 */
using System.Configuration;

namespace CyteRel.Plugins.Furniture.Boards
{
    /// <summary>
    /// The panel dialogs' last choices and window sizes, kept per user.
    /// </summary>
    public sealed class BoardsSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads are
        /// serialized; the static initializer creates it once, before the class is first used.
        /// </summary>
        private static BoardsSettings defaultInstance = (BoardsSettings)Synchronized(new BoardsSettings());

        /// <summary>
        /// Every dialog gets this same instance, so a value one dialog sets is what the next reader
        /// of Default sees.
        /// </summary>
        public static BoardsSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Each key string below must equal its property's name exactly, odd spellings included.
        /// The base class builds its setting list from the declared properties and throws for a
        /// name it doesn't know. Renaming a property also leaves any value saved under the old name
        /// unread.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int CutBoardsMode
        {
            // The cast unboxes the stored object; with nothing saved, the default text "0" has
            // already been converted to an int, so the first read gives 0.
            get { return (int)this["CutBoardsMode"]; }
            set { this["CutBoardsMode"] = value; }
        }

        /// <summary>
        /// A bool entry's default text "False" or "True" is converted to a bool before the cast, in
        /// the same way as the int entries.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool DeleteContourSourses
        {
            get { return (bool)this["DeleteContourSourses"]; }
            set { this["DeleteContourSourses"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool DeselectEdges
        {
            get { return (bool)this["DeselectEdges"]; }
            set { this["DeselectEdges"] = value; }
        }

        /// <summary>
        /// The window size defaults come in pairs of 560 high and 620 wide, and the Fig, Round and
        /// Simple entries repeat the same pair.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("560")]
        public int FigBoardHeight
        {
            get { return (int)this["FigBoardHeight"]; }
            set { this["FigBoardHeight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool FigBoardShortNames
        {
            get { return (bool)this["FigBoardShortNames"]; }
            set { this["FigBoardShortNames"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool FigBoardUseFavorites
        {
            get { return (bool)this["FigBoardUseFavorites"]; }
            set { this["FigBoardUseFavorites"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("620")]
        public int FigBoardWidth
        {
            get { return (int)this["FigBoardWidth"]; }
            set { this["FigBoardWidth"] = value; }
        }

        /// <summary>
        /// FigureState and SimpleState both start at 0 and are stored as plain ints, so whatever
        /// int a dialog assigns is saved unchecked.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int FigureState
        {
            get { return (int)this["FigureState"]; }
            set { this["FigureState"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int FiguredBoardColor
        {
            get { return (int)this["FiguredBoardColor"]; }
            set { this["FiguredBoardColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IntersecrMarkItems
        {
            get { return (bool)this["IntersecrMarkItems"]; }
            set { this["IntersecrMarkItems"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IntersecrProfiles
        {
            get { return (bool)this["IntersecrProfiles"]; }
            set { this["IntersecrProfiles"] = value; }
        }

        /// <summary>
        /// IntersectBent, IntersectFigured and IntersectSimple are the only bool entries that
        /// default to True; every other bool here starts False.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool IntersectBent
        {
            get { return (bool)this["IntersectBent"]; }
            set { this["IntersectBent"] = value; }
        }

        /// <summary>
        /// IntersectBoardsMode defaults to 2, and IntersectColor and IntersectLinesState default to
        /// 1; CutBoardsMode, FigureState, SimpleState, MarkBoardType, RoundBoardAlign and the two
        /// board colour entries default to 0.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("2")]
        public int IntersectBoardsMode
        {
            get { return (int)this["IntersectBoardsMode"]; }
            set { this["IntersectBoardsMode"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int IntersectColor
        {
            get { return (int)this["IntersectColor"]; }
            set { this["IntersectColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool IntersectFigured
        {
            get { return (bool)this["IntersectFigured"]; }
            set { this["IntersectFigured"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int IntersectLinesState
        {
            get { return (int)this["IntersectLinesState"]; }
            set { this["IntersectLinesState"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool IntersectSimple
        {
            get { return (bool)this["IntersectSimple"]; }
            set { this["IntersectSimple"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int MarkBoardType
        {
            get { return (int)this["MarkBoardType"]; }
            set { this["MarkBoardType"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int RoundBoardAlign
        {
            get { return (int)this["RoundBoardAlign"]; }
            set { this["RoundBoardAlign"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool RoundBoardByView
        {
            get { return (bool)this["RoundBoardByView"]; }
            set { this["RoundBoardByView"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int RoundBoardColor
        {
            get { return (int)this["RoundBoardColor"]; }
            set { this["RoundBoardColor"] = value; }
        }

        /// <summary>
        /// The Round entries keep their own size, names and favourites choices apart from the Fig
        /// and Simple ones, so changing one dialog's entry leaves the others as they were.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("560")]
        public int RoundBoardHeight
        {
            get { return (int)this["RoundBoardHeight"]; }
            set { this["RoundBoardHeight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool RoundBoardShortNames
        {
            get { return (bool)this["RoundBoardShortNames"]; }
            set { this["RoundBoardShortNames"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool RoundBoardUseFavorites
        {
            get { return (bool)this["RoundBoardUseFavorites"]; }
            set { this["RoundBoardUseFavorites"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("620")]
        public int RoundBoardWidth
        {
            get { return (int)this["RoundBoardWidth"]; }
            set { this["RoundBoardWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("560")]
        public int SimpleBoardHeight
        {
            get { return (int)this["SimpleBoardHeight"]; }
            set { this["SimpleBoardHeight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool SimpleBoardShortNames
        {
            get { return (bool)this["SimpleBoardShortNames"]; }
            set { this["SimpleBoardShortNames"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("620")]
        public int SimpleBoardWidth
        {
            get { return (int)this["SimpleBoardWidth"]; }
            set { this["SimpleBoardWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int SimpleState
        {
            get { return (int)this["SimpleState"]; }
            set { this["SimpleState"] = value; }
        }

        /// <summary>
        /// The key uses the Smp prefix, as the property does, so it must not be written as
        /// SimpleBoardUseFavorites anywhere it is looked up.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool SmpBoardUseFavorites
        {
            get { return (bool)this["SmpBoardUseFavorites"]; }
            set { this["SmpBoardUseFavorites"] = value; }
        }
    }
}

/*
 * Holds fixed Guid constants that identify object data types in the CAD model, grouped by object
 * kind, plus arrays built from some of them. Every member is static readonly, so the values are
 * set once when the type is first used, and the group arrays and the list are filled from fields
 * declared earlier in the class.
 */
using System;
using System.Collections.Generic;

namespace drarebex.sys
{
    /// <summary>
    /// Static field initializers run in the order they appear, so each array below can only pick up
    /// Guids declared above it; a field moved beneath an array that uses it would enter that array
    /// as Guid.Empty.
    /// </summary>
    public class StdGuids
    {
        #region Object Datatypes
        // Standard Objects
        public static readonly Guid InseparableObjGuid = new Guid("C9FCDC0B-E67E-4F48-B44D-2E73A1D13821");
        public static readonly Guid RoomGuid = new Guid("1A79091A-097D-49B2-9F82-C9B29344D8B0");

        // Boxes
        public static readonly Guid BoxDataGuid = new Guid("AEC39B40-C998-11D4-9C9A-0000E8DC4855");
        public static readonly Guid BoxVertexGuid = new Guid("AEC39B41-C998-11D4-9C9A-0000E8DC4855");

        // Wardrobe cupe
        public static readonly Guid WardroabeCupeGuid = new Guid("39889E00-4CBB-11D4-8ACC-0000E8DC4855");
        public static readonly Guid WardroabeCupeVertexGuid = new Guid("39889E01-4CBB-11D4-8ACC-0000E8DC4855");

        // Boards
        public static readonly Guid BoardBasepointsGuid = new Guid("FD4D56D1-B9D0-11D3-8799-0020A9005259");
        public static readonly Guid BoardTypeGuid = new Guid("CC4D00C0-03C7-11D5-9CCE-0000E8DC4855");
        public static readonly Guid BoardHoleAxisGuid = new Guid("19E880CC-446A-4091-95E6-2A3D67C90BEA");
        public static readonly Guid BoardHoleWireGuid = new Guid("0C854F26-437C-4992-979A-04B71706E455");
        
        public static readonly Guid BoardFormmillingGuid = new Guid("3604E700-73F3-4403-BFD8-906415176CDE");
        public static readonly Guid BoardStraightSawCutGuid = new Guid("5A4179EA-471E-4B2A-99B2-743FA8048C95");
                /// <summary>
                /// Guid parsing ignores the case of hexadecimal digits, so values written in lower
                /// or upper case compare equal.
                /// </summary>
                public static readonly Guid BoardStraightSawCut1Guid = new Guid("51334DD5-4059-4bd4-8899-4B40713E07B3");
         /// <summary>
         /// SimpleBoardGuid, FiguredBoardGuid and BentBoardGuid are the three members of
         /// BoardsGuids and the first three of each stop array, so a new board type has to be added
         /// to those arrays as well.
         /// </summary>
         public static readonly Guid SimpleBoardGuid = new Guid("53095D11-C1C7-11D3-87A8-0020A9005259");
        public static readonly Guid FiguredBoardGuid = new Guid("264B0CF2-046D-11D4-81AB-00C0DFF194D3");
        public static readonly Guid FiguredBoardContourGuid = new Guid("64799D29-BEEE-404E-B680-B7B9DD113E87");
        public static readonly Guid FiguredBoardVerticesGuid = new Guid("264B0CF1-046D-11D4-81AB-00C0DFF194D3");
        public static readonly Guid BentBoardGuid = new Guid("A91E3D00-37C0-11D5-9D0B-0000E8DC4855");

        // Screw
        public static readonly Guid ScrewGuid = new Guid("7C0259C1-E5D2-11D3-87FF-0020A9005259");
        /// <summary>
        /// ScrewGuid is a member of both stop arrays; ScrewBasepointsGuid is not.
        /// </summary>
        public static readonly Guid ScrewBasepointsGuid = new Guid("7C0259C0-E5D2-11D3-87FF-0020A9005259");

        // Fastening angle
        public static readonly Guid FasteningAngleGuid = new Guid("5425E4E1-56FC-11D4-8AD7-0000E8DC4855");
        /// <summary>
        /// FasteningAngleGuid is in both stop arrays; the axis identifier is not.
        /// </summary>
        public static readonly Guid FasteningAngleAxisGuid = new Guid("5425E4E0-56FC-11D4-8AD7-0000E8DC4855");

        // User*
        public static readonly Guid UserBindingGuid = new Guid("A1238CA0-4080-11D5-9D15-0000E8DC4855");
		public static readonly Guid UserBindingExtModGuid = new Guid("7061D5D7-81DD-4414-8443-DBBB6BFA7EFC");
		public static readonly Guid UserBindingAxisGuid = new Guid("A1238CA0-4080-11D6-9D15-0000E8DC4855");
		public static readonly Guid UserBindingSolidGuid = new Guid("A1238CA0-4080-11D7-9D15-0000E8DC4855");
		/// <summary>
		/// The first letter of the suffix in this identifier is a Cyrillic character, so references
		/// to it must use that same character.
		/// </summary>
		public static readonly Guid UserBindingСmpGuid = new Guid("A1238CA0-4080-11D8-9D15-0000E8DC4855");
        /// <summary>
        /// UserBindingGuid is in both stop arrays; the other UserBinding identifiers and
        /// UserGroupGuid are not.
        /// </summary>
        public static readonly Guid UserGroupGuid = new Guid("D1AEEF7E-3435-4149-9158-537747BCB098");

        // Profiles
        public static readonly Guid ProfilesGuid = new Guid("2A5C060C-38FC-4900-ABA5-2C12C224C762");
        /// <summary>
        /// ProfilesGuid is in the stop arrays; the vertex, axis and object identifiers for profiles
        /// are not.
        /// </summary>
        public static readonly Guid ProfilesVertexGuid = new Guid("90EF1F39-C7B8-4EB7-9273-23A6B79BFCCA");
        public static readonly Guid ProfilesAxisGuid = new Guid("D2807EF4-D258-49B5-84C0-A7C4E3E9BB90");
        public static readonly Guid ProfilesObjectGuid = new Guid("D2807EF4-D258-49B6-84C0-A7C4E3E9BB90");

        // AutoCodeParam
        public static readonly Guid AutoCodeParamGuid = new Guid("5482A0B9-A7FB-443D-B209-7C6F25D1DD7A");           
            
		// Standart ESKD
        public static readonly Guid StandartEskdGuid = new Guid("D0D24902-8FAE-11D3-8178-F2908026706F");
        /// <summary>
        /// StandartEskdGuid is in both stop arrays; the ESKD format, specification and text
        /// identifiers that follow are not.
        /// </summary>
        public static readonly Guid EskdOTCGuid = new Guid("16809181-9560-11D3-8178-CB7940AF9876");
        public static readonly Guid EskdFormatGuid = new Guid("D8CEE100-573B-11D3-8175-FFB8DD9ADB6F");
        public static readonly Guid EskdFormatVertexGuid = new Guid("D5B99CC0-F8EB-11D4-9CC5-0000E8DC4855");
        public static readonly Guid EskdSpecGuid = new Guid("83EA4680-1C37-11D4-8AA8-0000E8DC4855");
        public static readonly Guid EskdSpecVertexGuid = new Guid("0E2FF3B0-350A-11D4-8AB2-0000E8DC4855");
		/// <summary>
		/// The Guid constructor accepts the string with or without surrounding braces, and both
		/// forms give the same value.
		/// </summary>
		public static readonly Guid MultiLineTextGuid = new Guid("{DA3C6110-1057-11d4-8AA3-0000E8DC4855}");
		public static readonly Guid MultiLineTextVertexGuid = new Guid("{DA3C6111-1057-11d4-8AA3-0000E8DC4855}");
		#endregion

		// Board types array
		public static readonly Guid[] BoardsGuids = new Guid[]{
			SimpleBoardGuid, 
			FiguredBoardGuid,
			BentBoardGuid
		};

       

        /// <summary>
        /// MarkExportGuid sits outside the object datatypes region and belongs to none of the
        /// arrays here.
        /// </summary>
        public static readonly Guid MarkExportGuid = new Guid("{F9CFE255-D0D0-4b50-9ED0-AE736AA6A882}");

        /// <summary>
        /// StopGuidsFurniture and StopGuidsStandard hold the same eight Guids in the same order but
        /// are separate array instances; readonly fixes only the reference, so writing an element
        /// of one array does not change the other.
        /// </summary>
        public static readonly Guid[] StopGuidsFurniture = new Guid[]{  
                                SimpleBoardGuid, 
                                FiguredBoardGuid,
                                BentBoardGuid,
                                ScrewGuid,
                                FasteningAngleGuid,
                                UserBindingGuid,
                                StandartEskdGuid,
                                ProfilesGuid
            };
        public static readonly Guid[] StopGuidsStandard = new Guid[]{  
                                SimpleBoardGuid, 
                                FiguredBoardGuid,
                                BentBoardGuid,
                                ScrewGuid,
                                FasteningAngleGuid,
                                UserBindingGuid,
                                StandartEskdGuid,
                                ProfilesGuid
            };
        /// <summary>
        /// The list is filled by copying StopGuidsStandard when the type initializes; later writes
        /// to that array's elements do not reach the list.
        /// </summary>
        public static readonly List<Guid> StopGuidsStandardList = new List<Guid>(StopGuidsStandard);
    }
}

/*
 * Holds the field set of the nested AddressObject settings class: the output field definitions,
 * the input field map, the selected output list, field positions, an output mapping table,
 * references to the owning data and settings, and two dictionaries that translate output field
 * names in each direction. The dictionaries are grouped by prefix (A, L, C, N, O and InOut), and
 * each entry in one has its swapped pair in the other.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

using TalriRex.Resources;

namespace TalraZo
{
    public partial class GlobalVerifyData : QuadeVik.MDSSISDataStore
    {
        public partial class AddressObject : QuadeVik.MDSSISDataStore
        {
            #region class members

            /// <summary>
            /// OutputFields, InputFields, SelectedOutputList and FieldPos have no initializer, so
            /// they stay null until something assigns them; reading them before that throws a
            /// NullReferenceException.
            /// </summary>
            public OutputField[] OutputFields;
            public Dictionary<string, string> InputFields;

            public List<string> SelectedOutputList;
            public Dictionary<string, int> FieldPos;
            /// <summary>
            /// In the sibling EmailObject, PreExecute fills an array of this shape through
            /// MapOutputFieldsFromMetaData, and ProcessOutput reads it as [outPin, fieldNum].
            /// </summary>
            private int[,] OutputMappings; // outpin, fieldnum to colid

            private GlobalVerifyData Parent;

            /// <summary>
            /// Keys and values differ only by spelling, sometimes only by case, such as "AOutCrrt"
            /// and "AOutCRRT". The default string comparer is case-sensitive, so both names can
            /// exist as separate entries, and a lookup must match the exact case. The number suffix
            /// is also not uniform: entries 1 to 8 use "Csc" (for example "AOutCsc3" maps to
            /// "AOutDataslice3"), but entry 9 uses "AOutCsz9". Coverage varies by group: location
            /// has 4 entries, carrier route has no BldgLevel, and name has neither BldgLevel nor
            /// Organization. Reading an absent name through the indexer throws
            /// KeyNotFoundException, so use TryGetValue or ContainsKey.
            /// </summary>
            public Dictionary<string, string> CompatibleFields = new Dictionary<string, string>
            {
                // address
                { "AOutCrrt", "AOutCRRT" },
                { "AOutCsc1", "AOutDataslice1" },
                { "AOutCsc2", "AOutDataslice2" },
                { "AOutCsc3", "AOutDataslice3" },
                { "AOutCsc4", "AOutDataslice4" },
                { "AOutCsc5", "AOutDataslice5" },
                { "AOutCsc6", "AOutDataslice6" },
                { "AOutCsc7", "AOutDataslice7" },
                { "AOutCsc8", "AOutDataslice8" },
                { "AOutCsz9", "AOutDataslice9" },
                { "AOutIndicator", "AOutStreetVerification" },
                { "AOutOrganization", "AOutFirmName" },
                { "AOutRecordType", "AOutAddressType" },
                { "AOutBldgLevel", "AOutSecondaryRangeLevel" },
                // location
                { "LOutCrrt", "LOutCRRT" },
                { "LOutBldgLevel", "LOutSecondaryRangeLevel" },
                { "LOutIndicator", "LOutStreetVerification" },
                { "LOutRecordType", "LOutAddressType" },
                // carrier route
                { "COutCrrt", "COutCRRT" },
                { "COutCsc1", "COutDataslice1" },
                { "COutCsc2", "COutDataslice2" },
                { "COutCsc3", "COutDataslice3" },
                { "COutCsc4", "COutDataslice4" },
                { "COutCsc5", "COutDataslice5" },
                { "COutCsc6", "COutDataslice6" },
                { "COutCsc7", "COutDataslice7" },
                { "COutCsc8", "COutDataslice8" },
                { "COutCsz9", "COutDataslice9" },
                { "COutIndicator", "COutStreetVerification" },
                { "COutOrganization", "COutFirmName" },
                { "COutRecordType", "COutAddressType" },
                // name
                { "NOutCrrt", "NOutCRRT" },
                { "NOutCsc1", "NOutDataslice1" },
                { "NOutCsc2", "NOutDataslice2" },
                { "NOutCsc3", "NOutDataslice3" },
                { "NOutCsc4", "NOutDataslice4" },
                { "NOutCsc5", "NOutDataslice5" },
                { "NOutCsc6", "NOutDataslice6" },
                { "NOutCsc7", "NOutDataslice7" },
                { "NOutCsc8", "NOutDataslice8" },
                { "NOutCsz9", "NOutDataslice9" },
                { "NOutIndicator", "NOutStreetVerification" },
                { "NOutRecordType", "NOutAddressType" },
                // office
                { "OOutCrrt", "OOutCRRT" },
                { "OOutCsc1", "OOutDataslice1" },
                { "OOutCsc2", "OOutDataslice2" },
                { "OOutCsc3", "OOutDataslice3" },
                { "OOutCsc4", "OOutDataslice4" },
                { "OOutCsc5", "OOutDataslice5" },
                { "OOutCsc6", "OOutDataslice6" },
                { "OOutCsc7", "OOutDataslice7" },
                { "OOutCsc8", "OOutDataslice8" },
                { "OOutCsz9", "OOutDataslice9" },
                { "OOutIndicator", "OOutStreetVerification" },
                { "OOutOrganization", "OOutFirmName" },
                { "OOutRecordType", "OOutAddressType" },
                { "OOutBldgLevel", "OOutSecondaryRangeLevel" },
                // inout
                { "InOutBldgLevel", "InOutSecondaryRangeLevel" }
            };

            /// <summary>
            /// Exact inverse of CompatibleFields, with 58 entries in each (14 address, 4 location,
            /// 13 carrier route, 12 name, 14 office, 1 inout). When you add or rename a pair in one
            /// dictionary, mirror it here, or translating a name and then translating it back stops
            /// returning the starting name. A duplicate key in either initializer throws
            /// ArgumentException when the object is constructed.
            /// </summary>
            public Dictionary<string, string> ReverseCompatibleFields = new Dictionary<string, string> {
                // address
                {"AOutCRRT", "AOutCrrt" },
                {"AOutDataslice1", "AOutCsc1"},
                {"AOutDataslice2", "AOutCsc2"},
                {"AOutDataslice3", "AOutCsc3"},
                {"AOutDataslice4", "AOutCsc4"},
                {"AOutDataslice5", "AOutCsc5"},
                {"AOutDataslice6", "AOutCsc6"},
                {"AOutDataslice7", "AOutCsc7"},
                {"AOutDataslice8", "AOutCsc8"},
                {"AOutDataslice9", "AOutCsz9"},
                {"AOutStreetVerification", "AOutIndicator"},
                {"AOutFirmName", "AOutOrganization"},
                {"AOutAddressType", "AOutRecordType"},
                {"AOutSecondaryRangeLevel", "AOutBldgLevel"},
                //location
                {"LOutCRRT", "LOutCrrt"},
                {"LOutSecondaryRangeLevel", "LOutBldgLevel"},
                {"LOutStreetVerification", "LOutIndicator"},
                {"LOutAddressType", "LOutRecordType"},
                // carrier route
                {"COutCRRT", "COutCrrt"},
                {"COutDataslice1", "COutCsc1"},
                {"COutDataslice2", "COutCsc2"},
                {"COutDataslice3", "COutCsc3"},
                {"COutDataslice4", "COutCsc4"},
                {"COutDataslice5", "COutCsc5"},
                {"COutDataslice6", "COutCsc6"},
                {"COutDataslice7", "COutCsc7"},
                {"COutDataslice8", "COutCsc8"},
                {"COutDataslice9", "COutCsz9" },
                {"COutStreetVerification", "COutIndicator"},
                {"COutFirmName", "COutOrganization"},
                {"COutAddressType", "COutRecordType"},
                // name
                {"NOutCRRT", "NOutCrrt"},
                {"NOutDataslice1", "NOutCsc1"},
                { "NOutDataslice2", "NOutCsc2"},
                {"NOutDataslice3", "NOutCsc3"},
                {"NOutDataslice4", "NOutCsc4"},
                {"NOutDataslice5", "NOutCsc5"},
                {"NOutDataslice6", "NOutCsc6"},
                {"NOutDataslice7", "NOutCsc7"},
                {"NOutDataslice8", "NOutCsc8"},
                {"NOutDataslice9", "NOutCsz9"},
                {"NOutStreetVerification", "NOutIndicator"},
                {"NOutAddressType", "NOutRecordType"},
                // office
                {"OOutCRRT", "OOutCrrt"},
                {"OOutDataslice1", "OOutCsc1"},
                {"OOutDataslice2", "OOutCsc2"},
                {"OOutDataslice3", "OOutCsc3"},
                {"OOutDataslice4", "OOutCsc4"},
                {"OOutDataslice5", "OOutCsc5"},
                {"OOutDataslice6", "OOutCsc6"},
                {"OOutDataslice7", "OOutCsc7"},
                {"OOutDataslice8", "OOutCsc8"},
                {"OOutDataslice9", "OOutCsz9"},
                {"OOutStreetVerification", "OOutIndicator"},
                {"OOutFirmName", "OOutOrganization"},
                {"OOutAddressType", "OOutRecordType"},
                {"OOutSecondaryRangeLevel", "OOutBldgLevel"},
                // inout
                {"InOutSecondaryRangeLevel", "InOutBldgLevel"}
            };
            public bool IsBackwardCompat; // this is true if the backward compatible fields are live

            private GlobalVerifySettings Settings;

            /// <summary>
            /// Kept separately from OutputFields, so any per-field loop over OutputFields leaves
            /// these entries out.
            /// </summary>
            public OutputField[] ExtrasOutputFields;

            private int totalOutputField;

            private const int DEFAULT_SIZE = 100;
            #endregion
        };
    }
}

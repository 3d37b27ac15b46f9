using System;
using System.Text;

using System.Web;

using Microsoft.SqlServer.Dts.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Runtime.Wrapper;

using TalriRex.Resources;

/// <summary>
/// Holds the fixed names the component uses for its display name, settings files, license variable,
/// help file and data-flow pins. Changing a value here changes names that existing packages and
/// settings files may already contain.
/// </summary>
class GlobalVerifyConstants
{
    public const string DISPLAY_NAME = "MD GlobalVerify";
    public const string CONFIG_PATH = @"Norvira DATA\GlobalVerify";
    public const string CONFIG_FILE = "GlobalVerify.SSIS.Config";
    public const string CONFIG_SECTION = "GlobalVerify";
    public const string DEFAULT_SETTINGS_FILE = "GlobalVerify.SSIS.DefaultSettings.Config";
    public const int INPUT_PIN_NO = 1;
    /// <summary>
    /// The {0} placeholder is filled in with string.Format, so this text must keep exactly one
    /// format item. A stray brace would make the format call throw at run time.
    /// </summary>
    public const string INPUT_PIN = "GlobalVerify Input {0}";
    public const int OUTPUT_PIN_NO = 4;
    /// <summary>
    /// This uses the same {0} format rule as the input pin name. OUTPUT_PIN_NO sets how many
    /// outputs carry this name.
    /// </summary>
    public const string OUTPUT_PIN = "GlobalVerify Output {0}";
    public const string ADD_EXTRAS_PIN = "Extras Output";
    public const string ADD_EXTRAS_PIN_DESC = "This pin is for Extras Address output";
    public const string LICENSE_ENV = "MD_LICENSE";
    public const string HELP_FILE = "GlobalVerify_Ref.pdf";
    /// <summary>
    /// This is one comma-separated string, not an array. Code that reads it has to split on the
    /// commas, so no spaces may be added around the entries.
    /// </summary>
    public const string PRODUCT_ID = "2757,2759,2761,2763";
}

namespace GlobalPhoneService
{
    /// <summary>
    /// This is the body sent to the phone service. A JSON serializer matches these property names
    /// to the wire field names, so renaming a property changes the request the service gets.
    /// </summary>
    public class GlobalPhoneJsonRequest
    {
        public string CustomerID { get; set; }
        public string TransmissionReference { get; set; }
        public string Options { get; set; }
        /// <summary>
        /// Each element becomes one record in the batch. When this is null, the serializer writes
        /// null rather than an empty list.
        /// </summary>
        public GlobalPhoneJsonRequestRecord[] Records { get; set; }
    }

    /// <summary>
    /// The serializer fills this from the phone service reply by property name. Any field the
    /// service sends that has no matching property here is dropped without an error.
    /// </summary>
    public class GlobalPhoneJsonResponse
    {
        public string Version { get; set; }
        public string TransmissionReference { get; set; }
        public string TransmissionResults { get; set; }
        /// <summary>
        /// This stays null when the reply has no Records field, so callers must check it before
        /// indexing.
        /// </summary>
        public GlobalPhoneJsonResponseRecord[] Records { get; set; }
    }
}

#region JSON Request RestSharp [Do Not Remove]
namespace GlobalNameService
{
    /// <summary>
    /// This has the same shape as the phone request. Only the order of the properties differs, and
    /// that order does not matter to name-based JSON mapping.
    /// </summary>
    public class GlobalNameJsonRequest
    {
        public string TransmissionReference { get; set; }
        public string CustomerID { get; set; }
        public string Options { get; set; }
        public GlobalNameJsonRequestRecord[] Records { get; set; }
    }

    /// <summary>
    /// RecordID is a string so the caller can match each reply record back to its input row. Every
    /// record in a batch needs its own value for that match to work.
    /// </summary>
    public class GlobalNameJsonRequestRecord
    {
        public string RecordID { get; set; }
        public string Company { get; set; }
        public string FullName { get; set; }
        public string Country { get; set; }
    }
}

namespace GlobalEmailService
{
    /// <summary>
    /// This is one e-mail entry in a request batch. RecordID plays the same matching role as it
    /// does in the name records.
    /// </summary>
    public class GlobalEmailJsonRequestRecord
    {
        public string RecordID { get; set; }
        public string Email{ get; set; }
    }

}

namespace GlobalAddressService
{
    /// <summary>
    /// This is the batch body for the address service. Property names are kept exactly as the
    /// service expects them.
    /// </summary>
    public class GlobalAddressJsonRequest
	{
        public string TransmissionReference { get; set; }
        public string CustomerID { get; set; }
        public string Options { get; set; }
        public GlobalAddressJsonRequestRecord[] Records { get; set; }
    }

/// <summary>
/// A plain key/value pair. The lower-case property names match JSON fields named "key" and "value"
/// exactly, so they must not be changed to the usual C# casing.
/// </summary>
public class Root
	{
		public string key { get; set; }
		public string value { get; set; }
	}
}
#endregion

// QuadeVikLoc below is a second copy of the shared library's class: it stays out of the build.
#if QUADEVIKLOC_SECOND_COPY
namespace TalriRex
{
    namespace Resources
    {
        // Loads resource strings into local classes.
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal class QuadeVikLoc
        {
            /// <summary>
            /// This is created lazily on the first read of ResourceManager and then reused.
            /// </summary>
            private static global::System.Resources.ResourceManager resourceMan;
            /// <summary>
            /// This stays null unless Culture is set. A null culture makes the ResourceManager look
            /// up strings using the current thread's UI culture.
            /// </summary>
            private static global::System.Globalization.CultureInfo resourceCulture;

            internal QuadeVikLoc()
            {
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Resources.ResourceManager ResourceManager
            {
                get
                {
                    // There is no lock here. Two threads reading at the same moment may each build
                    // a manager, and the last one assigned is kept. Both instances read the same
                    // embedded resource.
                    if (object.ReferenceEquals(resourceMan, null))
                    {
                        // The base name must match the namespace and file name of the embedded
                        // .resources. If it does not, every string lookup throws
                        // MissingManifestResourceException.
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TalriRex.Resources.QuadeVikLoc", typeof(QuadeVikLoc).Assembly);
                        resourceMan = temp;
                    }
                    return resourceMan;
                }
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            internal static global::System.Globalization.CultureInfo Culture
            {
                get
                {
                    return resourceCulture;
                }
                set
                {
                    resourceCulture = value;
                }
            }
            internal static string dsnSetup1
            {
                get
                {
                    // GetString returns null when the key is missing for this culture and also for
                    // its fallbacks. Code that shows or formats these strings should allow for
                    // null.
                    return ResourceManager.GetString("dsnSetup1", resourceCulture);
                }
            }
            internal static string dsnSetup10
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup10", resourceCulture);
                }
            }
            /// <summary>
            /// Keys ending in "t" come in pairs with the key of the same number without the suffix.
            /// Adding a new entry needs both keys in the resource file.
            /// </summary>
            internal static string dsnSetup10t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup10t", resourceCulture);
                }
            }
            internal static string dsnSetup11
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup11", resourceCulture);
                }
            }
            internal static string dsnSetup11t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup11t", resourceCulture);
                }
            }
            internal static string dsnSetup12
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup12", resourceCulture);
                }
            }
            internal static string dsnSetup12t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup12t", resourceCulture);
                }
            }
            internal static string dsnSetup13
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup13", resourceCulture);
                }
            }
            internal static string dsnSetup13t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup13t", resourceCulture);
                }
            }
            internal static string dsnSetup14
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup14", resourceCulture);
                }
            }
            internal static string dsnSetup14t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup14t", resourceCulture);
                }
            }
            internal static string dsnSetup15
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup15", resourceCulture);
                }
            }
            internal static string dsnSetup15t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup15t", resourceCulture);
                }
            }
            internal static string dsnSetup1t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup1t", resourceCulture);
                }
            }
            internal static string dsnSetup2
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup2", resourceCulture);
                }
            }
            internal static string dsnSetup2t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup2t", resourceCulture);
                }
            }
            internal static string dsnSetup3
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup3", resourceCulture);
                }
            }
            internal static string dsnSetup3t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup3t", resourceCulture);
                }
            }
            internal static string dsnSetup4
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup4", resourceCulture);
                }
            }
            internal static string dsnSetup4t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup4t", resourceCulture);
                }
            }
            internal static string dsnSetup5
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup5", resourceCulture);
                }
            }
            internal static string dsnSetup5t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup5t", resourceCulture);
                }
            }
            internal static string dsnSetup6
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup6", resourceCulture);
                }
            }
            internal static string dsnSetup6t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup6t", resourceCulture);
                }
            }
            internal static string dsnSetup7
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup7", resourceCulture);
                }
            }
            internal static string dsnSetup7t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup7t", resourceCulture);
                }
            }
            internal static string dsnSetup8
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup8", resourceCulture);
                }
            }
            internal static string dsnSetup8t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup8t", resourceCulture);
                }
            }
            internal static string dsnSetup9
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup9", resourceCulture);
                }
            }
            internal static string dsnSetup9t
            {
                get
                {
                    return ResourceManager.GetString("dsnSetup9t", resourceCulture);
                }
            }
            internal static string expBuilder1
            {
                get
                {
                    return ResourceManager.GetString("expBuilder1", resourceCulture);
                }
            }
            internal static string expBuilder1t
            {
                get
                {
                    return ResourceManager.GetString("expBuilder1t", resourceCulture);
                }
            }
            internal static string expBuilder2
            {
                get
                {
                    return ResourceManager.GetString("expBuilder2", resourceCulture);
                }
            }
            internal static string expBuilder2t
            {
                get
                {
                    return ResourceManager.GetString("expBuilder2t", resourceCulture);
                }
            }
            internal static string expBuilder3
            {
                get
                {
                    return ResourceManager.GetString("expBuilder3", resourceCulture);
                }
            }
            internal static string expBuilder3t
            {
                get
                {
                    return ResourceManager.GetString("expBuilder3t", resourceCulture);
                }
            }
            /// <summary>
            /// Each property name must match a key in the .resx file exactly, including its case.
            /// </summary>
            internal static string expError1
            {
                get
                {
                    return ResourceManager.GetString("expError1", resourceCulture);
                }
            }
            internal static string expError2
            {
                get
                {
                    return ResourceManager.GetString("expError2", resourceCulture);
                }
            }
            internal static string expError3
            {
                get
                {
                    return ResourceManager.GetString("expError3", resourceCulture);
                }
            }
            internal static string expError4
            {
                get
                {
                    return ResourceManager.GetString("expError4", resourceCulture);
                }
            }
            internal static string expError5
            {
                get
                {
                    return ResourceManager.GetString("expError5", resourceCulture);
                }
            }
            /// <summary>
            /// These are button captions. They are read again each time the property is accessed,
            /// so they follow any later change to Culture.
            /// </summary>
            internal static string msgButton1
            {
                get
                {
                    return ResourceManager.GetString("msgButton1", resourceCulture);
                }
            }
            internal static string msgButton2
            {
                get
                {
                    return ResourceManager.GetString("msgButton2", resourceCulture);
                }
            }
            internal static string msgButton3
            {
                get
                {
                    return ResourceManager.GetString("msgButton3", resourceCulture);
                }
            }
            internal static string msgButton4
            {
                get
                {
                    return ResourceManager.GetString("msgButton4", resourceCulture);
                }
            }
            internal static string msgButton5
            {
                get
                {
                    return ResourceManager.GetString("msgButton5", resourceCulture);
                }
            }
            internal static string msgButton6
            {
                get
                {
                    return ResourceManager.GetString("msgButton6", resourceCulture);
                }
            }
            internal static string msgButton7
            {
                get
                {
                    return ResourceManager.GetString("msgButton7", resourceCulture);
                }
            }
        }
    }
}
#endif

namespace TalriRex.Properties
{
    // Strongly typed access to this part's embedded resources (TalriRex.Properties.Resources):
    // the country tables IsoConverter reads and the images the forms show.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TalriRex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// One country a line: ISO2|ISO3|numeric code|NAME.
        /// </summary>
        internal static string CountryIsoList
        {
            get { return ResourceManager.GetString("CountryIsoList", resourceCulture); }
        }

        /// <summary>
        /// One country name a line, upper case, with its ISO2 code: NAME|ISO2.
        /// </summary>
        internal static string Country
        {
            get { return ResourceManager.GetString("Country", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap NorviraData
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("NorviraData", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap UpArrow
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("UpArrow", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap DownArrow
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DownArrow", resourceCulture))); }
        }
    }
}

namespace TalriRex.Properties
{
    /// <summary>
    /// Strongly typed access to this part's embedded resources (TalriRex.Properties.Resources):
    /// the country table the licence test reads and the images the forms show.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    resourceMan = new global::System.Resources.ResourceManager("TalriRex.Properties.Resources", typeof(Resources).Assembly);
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

        internal static global::System.Drawing.Bitmap CalmeRen
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("CalmeRen", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap NorviraData
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("NorviraData", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap stop
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("stop", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap warning
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("warning", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap checkmark
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("checkmark", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap DownArrow
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DownArrow", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap UpArrow
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("UpArrow", resourceCulture))); }
        }
    }
}

namespace TalriRex.Properties
{
    // Strongly typed access to this part's embedded images (TalriRex.Properties.Resources).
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

        internal static global::System.Drawing.Bitmap NorviraData
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("NorviraData", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap NorviraData1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("NorviraData1", resourceCulture))); }
        }
    }
}

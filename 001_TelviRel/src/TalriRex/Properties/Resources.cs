namespace TalriRex.Properties {
    // Strongly typed access to TalriRex.Properties.Resources (src/TalriRex/Properties/Resources.resx):
    // the editor's logo and the JSON catalogue of the output groups and fields.
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built on first use and the same instance is returned on every
                // later call.
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TalriRex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap CalmeRen {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("CalmeRen")));
            }
        }

        internal static byte[] personatorOutFields {
            get {
                // A missing resource comes back as null, which this cast passes through without
                // throwing.
                return ((byte[])(ResourceManager.GetObject("personatorOutFields")));
            }
        }
    }
}

using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("QuadeVik")]
[assembly: AssemblyProduct("QuadeVik")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

// The parts read the shared resource classes (TalriRex.Resources.QuadeVikLoc, MDHelpUrlsLoc),
// which are internal.
[assembly: InternalsVisibleTo("mdPersonatorComponent")]
[assembly: InternalsVisibleTo("mdMatchUPComponent")]
[assembly: InternalsVisibleTo("ixdaLinComponent")]
[assembly: InternalsVisibleTo("mdFuzzyMatching")]
[assembly: InternalsVisibleTo("mdPropertyComponent")]
[assembly: InternalsVisibleTo("cyroVia")]
[assembly: InternalsVisibleTo("mdProfilerComponent")]
[assembly: InternalsVisibleTo("mdIPLocatorComponent")]
[assembly: InternalsVisibleTo("ixlaVia")]
[assembly: InternalsVisibleTo("elveTro")]
[assembly: InternalsVisibleTo("mdSmartMoverComponent")]
[assembly: InternalsVisibleTo("velneZa")]
[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("Tests.QuadeVik")]

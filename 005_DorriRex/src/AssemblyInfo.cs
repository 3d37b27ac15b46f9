using System.Reflection;

// AssemblyBuildNumber and AssemblyFileVersion are read by the editor, the About form and the
// configuration test form; the version is the one UITypeName names.
[assembly: AssemblyBuildNumber("2.0.0")]
[assembly: AssemblyTitle("mdFuzzyMatching")]
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]

using System.Reflection;

// AssemblyBuildNumber and AssemblyFileVersion are read by the About form and the configuration
// test form; the version is the one UITypeName names.
[assembly: AssemblyBuildNumber("1")]
[assembly: AssemblyTitle("cyroVia")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.1")]

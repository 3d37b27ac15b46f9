using System.Reflection;

// AssemblyBuildNumber and AssemblyFileVersion are read by the About form and the configuration
// test form; the version is the one UITypeName names. The file version is the data version
// written to metadata and settings files: the address object reads data not from a 2.0 version
// under its older field names.
[assembly: AssemblyBuildNumber("1")]
[assembly: AssemblyTitle("cyroVia")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.1")]

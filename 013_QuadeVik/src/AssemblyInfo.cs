using System.Reflection;

// AssemblyBuildNumber, AssemblyFileVersion and AssemblyTitle (its SSIS version) are read by the editor,
// the About and test forms and the request's transmission reference; the version is the one UITypeName names.
[assembly: AssemblyBuildNumber("1.0.0")]
[assembly: AssemblyTitle("MD BusinessCoder for SSIS2019")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

using System.Reflection;

// AssemblyBuildNumber, AssemblyFileVersion and AssemblyTitle are read by the editor, the About and
// test forms and MDSSISDataStore.GetVersion/GetSQLVersion; the version is the one UITypeName names.
[assembly: AssemblyBuildNumber("1.0.0")]
[assembly: AssemblyTitle("MD Property for SSIS2019")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

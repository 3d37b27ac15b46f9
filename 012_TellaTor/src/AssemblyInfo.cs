using System.Reflection;

// AssemblyFileVersion and AssemblyTitle are read by SmartMoverData (GetVersion, GetSQLVersion) and the
// editor; AssemblyBuildNumber by the About form. The version is the one UITypeName names.
[assembly: AssemblyBuildNumber("1")]
[assembly: AssemblyTitle("mdSmartMoverComponent SSIS2019")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.2.0.1")]

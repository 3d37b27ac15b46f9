using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyBuildNumber("3342.DTFWW64.5712.0")]
[assembly: AssemblyTitle("MD Contact Verify for SSIS2019")]
[assembly: AssemblyFileVersion("1.0.0.4")]
[assembly: AssemblyVersion("1.0.0.0")]

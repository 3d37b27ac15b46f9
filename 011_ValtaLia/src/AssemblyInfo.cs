using System.Runtime.CompilerServices;

[assembly: AssemblyBuildNumber("3342.DTFWW64.5712.0")]

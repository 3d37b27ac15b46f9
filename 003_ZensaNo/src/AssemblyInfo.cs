using System.Reflection;

// Attributes the part reads at run time (MatchUPForm, ConfigurationTestForm).
[assembly: AssemblyTitle("MD MatchUp")]
[assembly: AssemblyVersion("2.2.0.0")]
[assembly: AssemblyFileVersion("2.2.0.0")]
[assembly: AssemblyBuildNumber("2.2.0")]

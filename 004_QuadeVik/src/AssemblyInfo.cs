using System.Reflection;

// Read by CleanserForm (AssemblyBuildNumber), AboutForm and AdvancedConfigurationForm
// (AssemblyFileVersion); the version is the one CleanserUI's UITypeName names.
[assembly: AssemblyTitle("MD Generalized Cleanser")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: AssemblyBuildNumber("1.0.0")]

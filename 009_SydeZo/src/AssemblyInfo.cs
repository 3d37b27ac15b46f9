using System.Reflection;

// AssemblyBuildNumber and AssemblyFileVersion are read by the editor, the About form, the web
// service test form and the configuration test form; the version is the one UITypeName names.
[assembly: AssemblyBuildNumber("1")]
[assembly: AssemblyTitle("mdIPLocatorComponent")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.1")]

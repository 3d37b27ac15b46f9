using System.Reflection;

// AssemblyBuildNumber and AssemblyFileVersion are read by the editor, the About form and the
// configuration test form; the file version is saved with the component ("PersonatorVersion").
[assembly: AssemblyBuildNumber("1")]
[assembly: AssemblyTitle("mdPersonatorComponent")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.10000")]

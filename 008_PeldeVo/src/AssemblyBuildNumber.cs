using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Resources;
using System;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyBuildNumber("71.0.2")]
[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: AssemblyTitle("PeldeVo")]
[assembly: AssemblyDescription("PeldeVo SSIS component")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Norvira Data Corporation")]
[assembly: AssemblyProduct("PeldeVo")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]        
[assembly: ComVisible(false)]      
[assembly: CLSCompliant(false)]  
[assembly: AssemblyKeyFile("PeldeVo.snk")]

// A second copy of the attribute class that the shared library builds: kept out of the build.
#if ASSEMBLYBUILDNUMBER_SECOND_COPY
[AttributeUsage(AttributeTargets.Assembly)]
public class AssemblyBuildNumber : Attribute {
  public string BuildNumber;

  public AssemblyBuildNumber(string buildNumber) {
    BuildNumber = buildNumber;
  }
}
#endif

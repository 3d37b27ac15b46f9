using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("ixlaVia")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Norvira Data")]
[assembly: AssemblyProduct("SSIS 2012 ixlaVia")]
[assembly: AssemblyCopyright("Copyright © Norvira Data Corporation 2004-2024")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: CLSCompliant(false)]
[assembly: AssemblyBuildNumber("1.0.0")]

// A second copy of the attribute class that the shared library builds: kept out of the build.
#if ASSEMBLYBUILDNUMBER_SECOND_COPY
[AttributeUsage(AttributeTargets.Assembly)]
public class AssemblyBuildNumber : Attribute
{
    public string BuildNumber;
    public AssemblyBuildNumber(string buildNumber)
    {
        this.BuildNumber = buildNumber;
    }
}
#endif

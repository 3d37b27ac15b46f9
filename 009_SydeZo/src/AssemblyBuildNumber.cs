using System;
using System.Data.Odbc;
using System.Windows.Forms;

/// <summary>
/// Allowed only at assembly level, so it is read from the assembly's attributes.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly)]
public class AssemblyBuildNumber : Attribute
{
    // build number stored on the assembly
    public string BuildNumber;

    // constructor
    public AssemblyBuildNumber(string buildNumber)
    {
        BuildNumber = buildNumber;
    }
}

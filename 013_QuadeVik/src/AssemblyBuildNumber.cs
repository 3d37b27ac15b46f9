using System;

/// <summary>
/// Specifies the build number for a assembly.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly)]
public class AssemblyBuildNumber : Attribute
{
    //** Variables **\\

    public string BuildNumber;


    /// <summary>
    /// The build number is kept as a string and shown as given.
    /// </summary>
    public AssemblyBuildNumber(string buildNumber)
    {
        this.BuildNumber = buildNumber;
    }
}

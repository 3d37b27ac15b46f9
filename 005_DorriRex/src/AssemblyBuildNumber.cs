/*
 * Assembly-level attribute holding a build number string as passed in.
 */
using System;

[AttributeUsage(AttributeTargets.Assembly)]
public class AssemblyBuildNumber : Attribute
{
    public string BuildNumber;
    public AssemblyBuildNumber(string buildNumber)
    {
        BuildNumber = buildNumber;
    }
}

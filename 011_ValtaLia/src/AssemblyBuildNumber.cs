/*
 * Assembly-only attribute holding one build-number string, set by its constructor.
 */
using System;

[AttributeUsage(AttributeTargets.Assembly)]
public class AssemblyBuildNumber : Attribute { public string BuildNumber; public AssemblyBuildNumber(string buildNumber) { BuildNumber = buildNumber; } }

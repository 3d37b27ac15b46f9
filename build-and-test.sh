#!/bin/bash
# Builds everything (Program.sln) and runs the xunit tests under Mono.
set -e
cd "$(dirname "$0")"
dotnet build Program.sln -nologo -v:q
export MONO_IOMAP=all
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" bin/Tests.dll -parallel none -noshadow

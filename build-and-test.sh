#!/bin/bash
# Builds everything (Program.sln) and runs the xunit tests under Mono.
set -e
cd "$(dirname "$0")"
dotnet build Program.sln -nologo -v:q
export MONO_IOMAP=all
run_tests() {
  mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" bin/Tests.dll -parallel none -noshadow 2>&1 | tee bin/xunit.log
  return ${PIPESTATUS[0]}
}
# Mono's file dialog, which some editor tests open, hangs when the folder it showed last (kept in
# ~/.mono/mwf_config) is gone, so the tests start without that file.
rm -f "$HOME/.mono/mwf_config"
set +e
run_tests; rc=$?
# Mono at times crashes while unloading the test domain after the last test, before the runner
# prints its summary; the run is then repeated once.
if ! grep -q "TEST EXECUTION SUMMARY" bin/xunit.log; then
  run_tests; rc=$?
fi
exit $rc

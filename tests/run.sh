#!/usr/bin/env bash
# Builds the program and its tests, runs them under Xvfb and ends with "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build tests/ConfigSOLMEVIA.Tests/ConfigSOLMEVIA.Tests.csproj -v q -nologo -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
# The runner is started from the test output folder, so the program finds Init.txt and IAm.exe
# there as it does beside its own exe.
out=tests/ConfigSOLMEVIA.Tests/bin/Debug/net48
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* "$out/"
# The stand-in devices the tests talk to, started afresh (needs root: network namespaces).
bash stubs/netns.sh down >/dev/null 2>&1
bash stubs/mstp.sh down >/dev/null 2>&1
bash stubs/netns.sh up
bash stubs/mstp.sh up
trap 'bash stubs/netns.sh down >/dev/null 2>&1; bash stubs/mstp.sh down >/dev/null 2>&1' EXIT
rm -f /tmp/xunit-results.xml
lib=$PWD/stubs/ptyioctl/libptyioctl.so
(cd "$out" && MONO_IOMAP=all LD_PRELOAD="$lib" timeout 1200 xvfb-run -a mono xunit.console.exe ConfigSOLMEVIA.Tests.dll -noshadow -xml /tmp/xunit-results.xml)
rc=$?
total=$(grep -o 'total="[0-9]*"' /tmp/xunit-results.xml | head -1 | grep -o '[0-9]*')
failed=$(grep -o 'failed="[0-9]*"' /tmp/xunit-results.xml | head -1 | grep -o '[0-9]*')
errors=$(grep -o 'errors="[0-9]*"' /tmp/xunit-results.xml | head -1 | grep -o '[0-9]*')
skipped=$(grep -o 'skipped="[0-9]*"' /tmp/xunit-results.xml | head -1 | grep -o '[0-9]*')
failed=$(( ${failed:-0} + ${errors:-1} ))
echo "$(( ${total:-0} - failed - ${skipped:-0} )) passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]

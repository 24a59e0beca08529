#!/usr/bin/env bash
# Builds the program and its tests, runs them under Xvfb and ends with "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build tests/ConfigSOLMEVIA.Tests/ConfigSOLMEVIA.Tests.csproj -v q -nologo || { echo "0 passed, 1 failed"; exit 1; }
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=tests/ConfigSOLMEVIA.Tests/bin/Debug/net48
MONO_IOMAP=all xvfb-run -a mono "$runner" "$out/ConfigSOLMEVIA.Tests.dll" -noshadow -xml /tmp/xunit-results.xml | tee /tmp/xunit-output.txt
rc=${PIPESTATUS[0]}
total=$(grep -o 'total="[0-9]*"' /tmp/xunit-results.xml | head -1 | grep -o '[0-9]*')
failed=$(grep -o 'failed="[0-9]*"' /tmp/xunit-results.xml | head -1 | grep -o '[0-9]*')
errors=$(grep -o 'errors="[0-9]*"' /tmp/xunit-results.xml | head -1 | grep -o '[0-9]*')
skipped=$(grep -o 'skipped="[0-9]*"' /tmp/xunit-results.xml | head -1 | grep -o '[0-9]*')
failed=$(( ${failed:-0} + ${errors:-1} ))
echo "$(( ${total:-0} - failed - ${skipped:-0} )) passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]

#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono inside Xvfb, prints "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/PanelAnchise.Tests/PanelAnchise.Tests.csproj -nologo -v q -clp:ErrorsOnly || exit 1
out=tests/PanelAnchise.Tests/bin/Debug
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
MONO_IOMAP=all xvfb-run -a mono "$runner" "$out/PanelAnchise.Tests.dll" -noappdomain -parallel none | tee /tmp/xunit.txt
status=${PIPESTATUS[0]}
line=$(grep -E "Total: [0-9]+" /tmp/xunit.txt | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line"); failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line"); errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line"); skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
echo "${total:-0} passed, 0 failed" | awk -v f="${failed:-0}" -v e="${errors:-0}" -v s="${skipped:-0}" '{print ($1-f-e-s) " passed, " (f+e) " failed"}'
[ -n "$line" ] && [ "${total:-0}" -gt 0 ] || status=1
exit $status

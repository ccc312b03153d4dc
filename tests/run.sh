#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono inside Xvfb, prints "N passed, N failed".
# The runner is copied beside the tests so that Application.StartupPath is the tests' folder, which
# gets Language/, FW/ and a fresh Data/DB.mdb made from Data/DB.sql.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/PanelAnchise.Tests/PanelAnchise.Tests.csproj -nologo -v q -clp:ErrorsOnly || exit 1
out=tests/PanelAnchise.Tests/bin/Debug
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/* "$out/"
rm -rf "$out/Data" && mkdir -p "$out/Data" && sqlite3 "$out/Data/DB.mdb" < Data/DB.sql || exit 1
gcc -shared -fPIC -o "$out/modemlines.so" stubs/Serial/modemlines.c -ldl || exit 1     # the backup CPU's serial line (README)
mkdir -p "$HOME/Desktop"     # where Mono's file dialog opens once the folder it last used is gone; without it the dialog refuses every file
# One process per test class: the program calls GC.Collect often, and what each class leaves on the heap
# would slow every class after it.
: > /tmp/xunit.txt; status=0
# Mono can abort in libgdiplus's font code (a native double free, seen at random) and its crash report may then
# never end: such a class is stopped there and run once more; every class is stopped after 25 minutes.
for class in $(sed -nE 's/^ *public class ([A-Za-z]+Tests)$/\1/p' tests/PanelAnchise.Tests/*.cs); do
    for try in 1 2; do
        (cd "$out" && MONO_IOMAP=all exec timeout -k 10 1500 xvfb-run -a env LD_PRELOAD="$PWD/modemlines.so" mono xunit.console.exe PanelAnchise.Tests.dll \
            -noappdomain -parallel none -class "PanelAnchise.Tests.$class") > /tmp/class.txt 2>&1 &
        run=$!
        while kill -0 $run 2>/dev/null; do
            grep -q "Native Crash Reporting" /tmp/class.txt && { sleep 20; kill -KILL -- -$run 2>/dev/null; }
            sleep 2
        done
        wait $run; rc=$?
        tee -a /tmp/xunit.txt < /tmp/class.txt
        grep -q "TEST EXECUTION SUMMARY" /tmp/class.txt && break
    done
    [ $rc -eq 0 ] || status=1
done
num() { grep -E "Total: [0-9]+" /tmp/xunit.txt | sed -nE "s/.*$1: ([0-9]+).*/\1/p" | awk '{ s += $1 } END { print s + 0 }'; }
total=$(num Total); failed=$(num Failed); errors=$(num Errors); skipped=$(num Skipped)
echo "$(( ${total:-0} - ${failed:-0} - ${errors:-0} - ${skipped:-0} )) passed, $(( ${failed:-0} + ${errors:-0} )) failed"
[ "${total:-0}" -gt 0 ] || status=1
exit $status

#!/bin/bash
# Builds every project and runs every test assembly under Mono, one test at a time (tools share the host stand-in and settings files); prints "N passed, N failed".
set -o pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build build.proj -nologo -clp:ErrorsOnly || exit 1
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
passed=0; failed=0; rc=0
for dll in out/tests/*/*.Tests.dll; do
  xml=$(mktemp)
  # Mono can hang as a run ends (its timer thread aborted while the test domain unloads), before the results are
  # written: such a run is stopped and run once more.
  for try in 1 2; do
    timeout -k 10 900 xvfb-run -a mono "$runner" "$dll" -noshadow -nologo -parallel none -xml "$xml" && break
    [ -s "$xml" ] && { rc=1; break; }
    echo "no result from $dll (try $try)"
  done
  p=$(grep -o 'passed="[0-9]*"' "$xml" | head -1 | tr -dc 0-9); f=$(grep -o 'failed="[0-9]*"' "$xml" | head -1 | tr -dc 0-9)
  [ -z "$p$f" ] && rc=1
  passed=$((passed + ${p:-0})); failed=$((failed + ${f:-0})); rm -f "$xml"
done
echo "$passed passed, $failed failed"
[ "$failed" = 0 ] && [ "$passed" -gt 0 ] && exit $rc
exit 1

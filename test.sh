#!/usr/bin/env bash
# Builds everything, then runs the tests under Mono with a display from Xvfb and the game stand-in
# on 127.0.0.1:2999. Ends with a line "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build CreatorSuiteAPI.sln -nologo -v q || exit 1

export MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled
export PATH="$PWD/stubs/explorer:$PATH"
dotnet stubs/ReplayApi/bin/Debug/net10.0/ReplayApi.dll >/dev/null 2>&1 &
server=$!
# The Games menu test ends the stand-in and starts another, which tells its id at /replay/game.
trap 'kill $server $(curl -sk https://127.0.0.1:2999/replay/game | sed -n "s/.*\"processID\": *\([0-9]*\).*/\1/p") 2>/dev/null' EXIT
for _ in $(seq 1 100); do
    curl -sk https://127.0.0.1:2999/replay/game >/dev/null && break
    sleep 0.2
done

runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
xvfb-run -a -s "-screen 0 1600x1000x24" mono "$runner" \
    tests/CreatorSuiteAPI.Tests/bin/Debug/net48/CreatorSuiteAPI.Tests.dll -noshadow -noappdomain -parallel none -xml tests/results.xml
status=$?
python3 - tests/results.xml <<'PY' || status=1
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
total, failed = int(a.get("total")), int(a.get("failed")) + int(a.get("errors"))
print(f"{total - failed - int(a.get('skipped'))} passed, {failed} failed")
PY
exit $status

#!/usr/bin/env bash
# Starts the game stand-in (stubs/ReplayApi), waits until it answers, then starts the program
# under Mono from run/ (its settings, sequences and recordings land there). The stand-in is
# stopped when the program exits. Without a display, one comes from Xvfb.
set -u
cd "$(dirname "$0")"
dotnet build CreatorSuiteAPI.sln -nologo -v q || exit 1

export MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled
export PATH="$PWD/stubs/explorer:$PATH"
dotnet stubs/ReplayApi/bin/Debug/net10.0/ReplayApi.dll &
server=$!
trap 'kill $server 2>/dev/null' EXIT
until curl -sk https://127.0.0.1:2999/replay/game >/dev/null; do sleep 0.2; done

mkdir -p run && cd run
if [ -n "${DISPLAY:-}" ]; then
    mono ../src/bin/Debug/net48/CreatorSuiteAPI.exe
else
    xvfb-run -a -s "-screen 0 1600x1000x24" mono ../src/bin/Debug/net48/CreatorSuiteAPI.exe
fi

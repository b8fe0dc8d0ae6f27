#!/bin/sh
# Builds and runs the tests under Mono. The panel link tests (trait panel=live) run in a process
# of their own, since a connected link polls the panel without end. Run it through
# stubs/panel/run-with-panel.sh under xvfb-run (see the README).
set -e
cd "$(dirname "$0")"
dotnet build tests.csproj -nologo -v q
cd bin/Debug/net48
mono xunit.console.exe tests.dll -noshadow -noappdomain -notrait panel=live
mono xunit.console.exe tests.dll -noshadow -noappdomain -trait panel=live

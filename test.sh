#!/usr/bin/env bash
# Builds the program and runs its NUnit tests under Mono, on a virtual display, against the stand-in card.
set -euo pipefail
cd "$(dirname "$0")"
./deps.sh
dotnet build tests -c Release -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" tests/bin/Release/net48/Tests.dll --noresult

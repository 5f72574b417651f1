#!/usr/bin/env bash
# Builds the program and starts it on the current display with the stand-in card: status from
# stubs/card.txt, every report the program sends logged to card.log.
set -euo pipefail
cd "$(dirname "$0")"
./deps.sh
dotnet build src -c Release -nologo -v q
HIDCARD_STATUS="$PWD/stubs/card.txt" HIDCARD_LOG="$PWD/card.log" exec mono src/bin/Release/net48/USB_to_PC_Test_Card.exe

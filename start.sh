#!/usr/bin/env bash
# Usage: ./start.sh [USR PASS CODE params...]
# Starts MariaDB if needed, builds, then runs BlackListsNET.exe under Mono (under Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
. ./db.sh
dotnet build src/BlackListsNET.csproj -nologo -v q
run=(mono src/bin/Debug/net48/BlackListsNET.exe "$@")
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
exec "${run[@]}"

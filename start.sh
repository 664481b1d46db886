#!/usr/bin/env bash
# Usage: ./start.sh [USR PASS CODE params...]
# Starts MariaDB if needed, builds, starts the ListServer stand-in in the background (on the port of
# App.config's list URLs, unless something listens there already), then runs BlackListsNET.exe under Mono
# (under Xvfb when there is no display). The ListServer it started stops when the program ends.
set -euo pipefail
cd "$(dirname "$0")"
. ./db.sh
dotnet build src/BlackListsNET.csproj -nologo -v q
dotnet build stubs/ListServer/ListServer.csproj -nologo -v q
LIST_PORT=$(setting UrlArticulo69B | sed 's|^http://[^:/]*:\([0-9]*\)/.*|\1|')
if ! (exec 3<>/dev/tcp/127.0.0.1/"$LIST_PORT") 2>/dev/null; then
  mono stubs/ListServer/bin/Debug/net48/ListServer.exe "$LIST_PORT" >/tmp/blacklistsnet-listserver.log 2>&1 &
  LIST_PID=$!
  trap 'kill $LIST_PID' EXIT
  for _ in $(seq 40); do (exec 3<>/dev/tcp/127.0.0.1/"$LIST_PORT") 2>/dev/null && break; sleep 0.25; done
fi
run=(mono src/bin/Debug/net48/BlackListsNET.exe "$@")
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
"${run[@]}"

#!/usr/bin/env bash
# Starts MariaDB if needed, builds the solution and runs the tests under Xvfb with Mono.
set -euo pipefail
cd "$(dirname "$0")"
. ./db.sh
dotnet build BlackListsNET.sln -nologo -v q
xvfb-run -a dotnet test tests/BlackListsNET.Tests.csproj --no-build -nologo "$@"

#!/usr/bin/env bash
# Installs what is missing, builds everything and runs every test (under Mono, with a screen).
set -euo pipefail
cd "$(dirname "$0")"
./install.sh
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :98 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    xvfb=$!
    trap 'kill $xvfb' EXIT
    export DISPLAY=:98
fi
dotnet build WELRIVEX.slnx -nologo
dotnet test tests/WELRIVEX.Tests/WELRIVEX.Tests.csproj --no-build -nologo

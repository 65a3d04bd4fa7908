#!/usr/bin/env bash
# Builds and starts WELRIVEX.net with its stand-ins: the price-list server (127.0.0.1:8081) and
# the Aastra Plan Online server (127.0.0.1:8082), stubs/bin (IExplore) on PATH, MONO_IOMAP=all,
# and an Xvfb of its own when no DISPLAY is given. The stand-ins stop when the program exits.
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
./install.sh
dotnet build WELRIVEX.slnx -nologo -v quiet
out=$root/WELRIVEX.net/bin/Debug/net48
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
python3 -m http.server --bind 127.0.0.1 8081 --directory "$out/pricelist" >/dev/null 2>&1 &
pids+=($!)
python3 stubs/aastra/server.py --port 8082 --store "$out/aastra" >/dev/null 2>&1 &
pids+=($!)
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    pids+=($!)
    export DISPLAY=:97
fi
export PATH="$root/stubs/bin:$PATH" MONO_IOMAP=all
sleep 1
cd "$out"
mono WELRIVEX.net.exe

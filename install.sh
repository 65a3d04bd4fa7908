#!/usr/bin/env bash
# Installs the Debian packages WELRIVEX.net needs where they are missing (run as root).
# NuGet packages (reference assemblies, SharpZipLib, xunit) come with `dotnet build`.
set -euo pipefail
packages="mono-devel libmono-system-windows-forms4.0-cil libmono-sqlite4.0-cil xvfb sqlite3 python3"
missing=""
for p in $packages; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $missing
fi
command -v dotnet >/dev/null || { echo "dotnet (the .NET SDK) is needed on PATH" >&2; exit 1; }

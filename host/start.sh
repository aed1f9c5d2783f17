#!/usr/bin/env bash
# The phone's part on this machine, started with what it needs: builds the stub server and the
# host, starts the server on 127.0.0.1:5080, runs the host (commands on standard input, one a line)
# and stops the server when the host ends. The phone keeps the app's stored data in host/bin/phone;
# --fresh clears it first, so the start is a first start as after a new install.
set -euo pipefail
cd "$(dirname "$0")/.."
phone="$PWD/host/bin/phone"
if [ "${1:-}" = "--fresh" ]; then rm -rf "$phone"; fi
for project in stubs/Server/Server.csproj host/NorrerexSitMobile.Host.csproj; do
  dotnet build "$project" -nologo -v q -clp:ErrorsOnly >&2
done
server_dll=$(dotnet msbuild stubs/Server/Server.csproj -getProperty:TargetPath)
host_dll=$(dotnet msbuild host/NorrerexSitMobile.Host.csproj -getProperty:TargetPath)
mkdir -p host/bin
dotnet "$server_dll" --urls http://127.0.0.1:5080 >host/bin/server.log 2>&1 &
server=$!
trap 'kill "$server" 2>/dev/null || true; wait "$server" 2>/dev/null || true' EXIT
for _ in $(seq 150); do
  if (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null; then break; fi
  if ! kill -0 "$server" 2>/dev/null; then cat host/bin/server.log >&2; exit 1; fi
  sleep 0.2
done
XDG_DATA_HOME="$phone" dotnet "$host_dll"

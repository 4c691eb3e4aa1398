#!/usr/bin/env bash
# Starts DTUConfig with the DTU stand-in (DtuStandIn.cs) instead of a device: socat joins a pty,
# linked at $DTU_PORT (default /tmp/ttyDTU), to the stand-in, and the program runs under Mono with
# the modem-line shim (nomodem.c) preloaded. Type the port name into Port and press Open.
set -euo pipefail
cd "$(dirname "$0")/.."
port=${DTU_PORT:-/tmp/ttyDTU}
dotnet build -nologo -v q src/DTUConfig.csproj >/dev/null
dotnet build -nologo -v q stubs/DtuStandIn.csproj >/dev/null
[ -f stubs/libnomodem.so ] || gcc -shared -fPIC -o stubs/libnomodem.so stubs/nomodem.c -ldl
socat PTY,link="$port",raw,echo=0 EXEC:"mono $PWD/stubs/bin/Debug/net48/DtuStandIn.exe" &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null || true' EXIT
echo "DTU stand-in on $port: type $port into Port and press Open"
LD_PRELOAD=$PWD/stubs/libnomodem.so mono src/bin/Debug/net48/DTUConfig.exe

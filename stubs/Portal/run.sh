#!/bin/bash
# Stand-in for the registry portal: builds it and starts it in the background on
# 127.0.0.1:$PORTAL_PORT (default 8089), keeping requests in stubs/Portal/bin/portal-data,
# and waits until it accepts connections.
set -euo pipefail
root=$(cd "$(dirname "$0")/../.." && pwd)
port=${PORTAL_PORT:-8089}
out=$root/stubs/Portal/bin

dotnet build "$root/stubs/Portal/Portal.csproj" -c Release -o "$out" -nologo -v q >/dev/null
[ -f "$out/stand-in.pid" ] && kill "$(cat "$out/stand-in.pid")" 2>/dev/null && sleep 1
setsid dotnet "$out/Portal.dll" "$port" "$out/portal-data" >"$out/stand-in.log" 2>&1 < /dev/null &
echo $! > "$out/stand-in.pid"
for i in $(seq 60); do (echo > /dev/tcp/127.0.0.1/"$port") 2>/dev/null && exit 0; sleep 1; done
echo "Portal stand-in did not start; see $out/stand-in.log" >&2
exit 1

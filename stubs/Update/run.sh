#!/bin/bash
# Stand-in for the update server: builds the release files (dllInfo.cs) into bin/www/upd as
# dllInformation.dll and dllContainer.exe and serves bin/www over HTTP on 127.0.0.1:$UPDATE_PORT
# (default 8090; the setting ucHTTP points at http://127.0.0.1:8090/upd), in the background.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${UPDATE_PORT:-8090}
out=$here/bin

dotnet build "$here/Update.csproj" -c Release -o "$out" -nologo -v q >/dev/null
mkdir -p "$out/www/upd"
cp "$out/dllInformation.exe" "$out/www/upd/dllInformation.dll"
cp "$out/dllInformation.exe" "$out/www/upd/dllContainer.exe"
[ -f "$out/stand-in.pid" ] && kill "$(cat "$out/stand-in.pid")" 2>/dev/null && sleep 1
setsid python3 -m http.server "$port" --bind 127.0.0.1 --directory "$out/www" >"$out/stand-in.log" 2>&1 < /dev/null &
echo $! > "$out/stand-in.pid"
for i in $(seq 30); do (echo > /dev/tcp/127.0.0.1/"$port") 2>/dev/null && exit 0; sleep 1; done
echo "Update stand-in did not start; see $out/stand-in.log" >&2
exit 1

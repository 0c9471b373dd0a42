#!/bin/bash
# Builds screen UID02212D and serves it: fastcgi-mono-server4 (application "/" is src/) on 127.0.0.1:9000,
# behind nginx on 127.0.0.1:8080. Creates src/App_Data/ixlelin.db from the schema when it is missing. Ctrl-C stops both.
set -e
cd "$(dirname "$0")"
dotnet build src/Ixlelin.UserPanel.csproj -nologo -v q
[ -f src/App_Data/ixlelin.db ] || sqlite3 src/App_Data/ixlelin.db < src/App_Data/UID02212D.sql
RUN=$(mktemp -d)
chmod 755 "$RUN"
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
FASTCGI=$!
nginx -p "$RUN" -c "$PWD/nginx.conf" -g "pid $RUN/nginx.pid; error_log $RUN/error.log;" &
NGINX=$!
trap 'kill $FASTCGI $NGINX 2>/dev/null; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
LIVE_BLOCK=$(sqlite3 src/App_Data/ixlelin.db "SELECT LIVE_BLOCK FROM ZZLIVEBLOCK LIMIT 1")
echo "open http://127.0.0.1:8080/UID02212D.aspx?ZZLiveBlock=$LIVE_BLOCK&UID02212A.XPN_NET_CODE=<network>"
wait

#!/bin/sh
# Starts or stops the web site: the SQL Server stand-in on 127.0.0.1:14330 (stubs/SqlServerStandIn, its
# databases in $RUN/db), fastcgi-mono-server4 on 127.0.0.1:9000 and nginx on 127.0.0.1:8080.
# Usage: host/start.sh start|stop, after `dotnet build BackEnd.sln`. Logs, pid files and nginx's temporary
# files go to $EVTAVIA_RUN (default /tmp/evtavia-host), the web editions' SQLite files to $EVTAVIA_RUN/sqlite.
HOST=$(cd "$(dirname "$0")" && pwd)
SITE=$(dirname "$HOST")
RUN=${EVTAVIA_RUN:-/tmp/evtavia-host}
STANDIN="$SITE/../stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll"
case "$1" in
start)
    mkdir -p "$RUN/db" "$RUN/sqlite"
    nohup dotnet "$STANDIN" --port 14330 --db "$RUN/db/master.db" --schema EVTAVIA="$SITE/App_Data/EVTAVIA.sql" >"$RUN/standin.log" 2>&1 &
    echo $! >"$RUN/standin.pid"
    for i in $(seq 100); do grep -q "listening on" "$RUN/standin.log" && break; sleep 0.1; done
    sed "s|@SITE@|$SITE|" "$HOST/nginx.conf" >"$RUN/nginx.conf"
    EVTAVIA_RUN="$RUN" MONO_IOMAP=all nohup fastcgi-mono-server4 --applications=/:"$SITE" --socket=tcp:127.0.0.1:9000 \
        --logfile="$RUN/fastcgi.log" --loglevels=Standard >"$RUN/fastcgi.out" 2>&1 &
    echo $! >"$RUN/fastcgi.pid"
    nginx -p "$RUN/" -c "$RUN/nginx.conf"
    ;;
stop)
    [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")"
    for p in fastcgi standin; do
        [ -f "$RUN/$p.pid" ] && kill "$(cat "$RUN/$p.pid")" 2>/dev/null; rm -f "$RUN/$p.pid"
    done
    ;;
*)
    echo "usage: $0 start|stop" >&2; exit 2
    ;;
esac

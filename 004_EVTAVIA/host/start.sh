#!/bin/sh
# Starts or stops the web site: fastcgi-mono-server4 on 127.0.0.1:9000 and nginx on 127.0.0.1:8080.
# Usage: host/start.sh start|stop. The site's databases are the SQL Server stand-in on 127.0.0.1:14330
# (stubs/SqlServerStandIn), started apart. Logs, pid files and nginx's temporary files go to $EVTAVIA_RUN
# (default /tmp/evtavia-host).
HOST=$(cd "$(dirname "$0")" && pwd)
SITE=$(dirname "$HOST")
RUN=${EVTAVIA_RUN:-/tmp/evtavia-host}
case "$1" in
start)
    mkdir -p "$RUN"
    sed "s|@SITE@|$SITE|" "$HOST/nginx.conf" >"$RUN/nginx.conf"
    nohup fastcgi-mono-server4 --applications=/:"$SITE" --socket=tcp:127.0.0.1:9000 \
        --logfile="$RUN/fastcgi.log" --loglevels=Standard >"$RUN/fastcgi.out" 2>&1 &
    echo $! >"$RUN/fastcgi.pid"
    nginx -p "$RUN/" -c "$RUN/nginx.conf"
    ;;
stop)
    [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")"
    [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null; rm -f "$RUN/fastcgi.pid"
    ;;
*)
    echo "usage: $0 start|stop" >&2; exit 2
    ;;
esac

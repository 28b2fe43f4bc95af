#!/usr/bin/env bash
# Starts EasyTDS: build if needed, MariaDB (own data folder under .run/), fastcgi-mono-server4 and
# nginx on 127.0.0.1:8080. `./run.sh stop` stops all three. Running it again starts only what is down.
# MariaDB runs with lower_case_table_names=1: table names resolve without regard to case, as on SQL Server.
# Settings: EASYTDS_DB_PORT (MariaDB port, default 3307; web.config's altconn names the same port),
# EASYTDS_SITE_ROOT (site folder, default 001_EasyTDSView/src; another folder skips the build).
set -euo pipefail

ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
RUN="$ROOT/.run"
DEFAULT_SITE="$ROOT/001_EasyTDSView/src"
SITE="$(cd "${EASYTDS_SITE_ROOT:-$DEFAULT_SITE}" && pwd)"
DB_PORT="${EASYTDS_DB_PORT:-3307}"
DATADIR="$RUN/mysql"
SOCK="$RUN/mysql.sock"
FCGI_ADDR="127.0.0.1"
FCGI_PORT=9000
HTTP="127.0.0.1:8080"

log() { echo "run.sh: $*"; }

running() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }

stop_pid() {
    local pidfile="$1" name="$2"
    if running "$pidfile"; then
        local pid; pid="$(cat "$pidfile")"
        kill "$pid"
        for _ in $(seq 1 60); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
        log "$name stopped"
    fi
    rm -f "$pidfile"
}

stop_all() {
    stop_pid "$RUN/nginx.pid" nginx
    stop_pid "$RUN/fastcgi.pid" fastcgi-mono-server4
    stop_pid "$RUN/mysql.pid" mariadbd
}

# The database name, user and password are the ones web.config's altconn names.
conn_value() {
    sed -n 's/.*key="altconn"[^>]*value="\([^"]*\)".*/\1/p' "$SITE/web.config" | tr ';' '\n' \
        | sed -n "s/^[[:space:]]*$1[[:space:]]*=[[:space:]]*//Ip" | head -n 1
}

build() {
    local dll="$ROOT/001_EasyTDSView/src/bin/EasyTDS.dll"
    if [ -f "$dll" ] && [ -z "$(find "$ROOT/001_EasyTDSView" "$ROOT/002_HelperLib" "$ROOT/003_TdsBAL" "$ROOT/stubs" \
            \( -name bin -o -name obj \) -prune -o \( -name '*.cs' -o -name '*.csproj' \) -newer "$dll" -print -quit)" ]; then
        return
    fi
    log "building"
    (cd "$ROOT" && dotnet build EasyTDS.slnx)
}

start_db() {
    mkdir -p "$RUN"
    if [ ! -d "$DATADIR/mysql" ]; then
        log "initialising MariaDB in $DATADIR"
        mariadb-install-db --no-defaults --datadir="$DATADIR" --auth-root-authentication-method=normal \
            --user=root --skip-test-db --lower-case-table-names=1 > "$RUN/mysql-install.log" 2>&1
    fi
    if ! running "$RUN/mysql.pid"; then
        log "starting mariadbd on 127.0.0.1:$DB_PORT"
        setsid mariadbd --no-defaults --datadir="$DATADIR" --socket="$SOCK" --port="$DB_PORT" \
            --bind-address=127.0.0.1 --user=root --lower-case-table-names=1 --pid-file="$RUN/mysql.pid" --log-error="$RUN/mysql.err" \
            --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci < /dev/null > /dev/null 2>&1 &
        for _ in $(seq 1 60); do
            mariadb-admin --no-defaults --socket="$SOCK" -uroot ping > /dev/null 2>&1 && break
            sleep 0.5
        done
        mariadb-admin --no-defaults --socket="$SOCK" -uroot ping > /dev/null || { log "mariadbd did not start, see $RUN/mysql.err"; exit 1; }
    fi

    local db user pass
    db="$(conn_value database)"; user="$(conn_value uid)"; pass="$(conn_value pwd)"
    local sql=(mariadb --no-defaults --socket="$SOCK" -uroot)
    if [ -z "$("${sql[@]}" -N -e "SHOW DATABASES LIKE '$db'")" ]; then
        log "creating database $db and loading 003_TdsBAL/db/schema.sql"
        "${sql[@]}" -e "CREATE DATABASE \`$db\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci"
        "${sql[@]}" "$db" < "$ROOT/003_TdsBAL/db/schema.sql"
    fi
    # SELECT on mysql.proc: SHOW CREATE PROCEDURE (DataBase_Serialise) gives the text of root's routines.
    for host in 127.0.0.1 localhost; do
        "${sql[@]}" -e "CREATE USER IF NOT EXISTS '$user'@'$host' IDENTIFIED BY '$pass';
            ALTER USER '$user'@'$host' IDENTIFIED BY '$pass';
            GRANT ALL PRIVILEGES ON \`$db\`.* TO '$user'@'$host';
            GRANT SELECT ON mysql.proc TO '$user'@'$host';"
    done
}

start_web() {
    mkdir -p "$RUN/nginx-tmp"
    if ! running "$RUN/fastcgi.pid"; then
        log "starting fastcgi-mono-server4 for $SITE"
        MONO_IOMAP=all setsid fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:$FCGI_ADDR:$FCGI_PORT \
            /logfile="$RUN/fastcgi.log" /loglevels=Standard < /dev/null >> "$RUN/fastcgi.out" 2>&1 &
        echo $! > "$RUN/fastcgi.pid"
    fi
    local user_line=""
    [ "$(id -u)" = 0 ] && user_line="user root;"
    cat > "$RUN/nginx.conf" <<EOF
$user_line
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
    access_log $RUN/nginx-access.log;
    client_body_temp_path $RUN/nginx-tmp/body;
    fastcgi_temp_path $RUN/nginx-tmp/fastcgi;
    proxy_temp_path $RUN/nginx-tmp/proxy;
    client_max_body_size 50m;
    server {
        listen $HTTP;
        root $SITE;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass $FCGI_ADDR:$FCGI_PORT;
        }
    }
}
EOF
    if ! running "$RUN/nginx.pid"; then
        log "starting nginx on http://$HTTP/"
        nginx -e "$RUN/nginx-error.log" -p "$RUN" -c "$RUN/nginx.conf"
    fi
    # fastcgi-mono-server4 takes a while to listen: wait until the site answers (not 502).
    for _ in $(seq 1 120); do
        code="$(curl -s -o /dev/null -w '%{http_code}' "http://$HTTP/Scripts/easytds.js" || true)"
        [ -n "$code" ] && [ "$code" != 000 ] && [ "$code" != 502 ] && break
        sleep 1
    done
}

case "${1:-start}" in
    stop)
        stop_all
        ;;
    start)
        [ "$SITE" = "$DEFAULT_SITE" ] && build
        start_db
        start_web
        log "ready: http://$HTTP/"
        ;;
    *)
        echo "usage: $0 [start|stop]" >&2
        exit 2
        ;;
esac

#!/usr/bin/env bash
# Builds the site, makes the database from schema.sql when it is missing, and serves the manage
# area on 127.0.0.1:$PORT (nginx in front of fastcgi-mono-server4) until Ctrl-C.
# WEB names another copy of web/ to serve (the tests use one with a fresh database).
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
WEB=${WEB:-$PWD/web}
dotnet build src/EvreTix.csproj -nologo -v q
[ -f "$WEB/App_Data/EvreTix.db" ] || sqlite3 "$WEB/App_Data/EvreTix.db" < web/App_Data/schema.sql
RUN=$(mktemp -d)
sed -e "s#FCGI_PORT#$((PORT + 1))#; s#PORT#$PORT#; s#WEB#$WEB#; s#RUN#$RUN#g" nginx.conf > "$RUN/nginx.conf"
fastcgi-mono-server4 /applications=/:"$WEB" /socket=tcp:127.0.0.1:$((PORT + 1)) > "$RUN/fastcgi.log" 2>&1 &
FCGI=$!
nginx -p "$RUN" -c "$RUN/nginx.conf" &
NGINX=$!
trap 'kill $FCGI $NGINX 2>/dev/null; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
echo "Sign in at http://127.0.0.1:$PORT/manage/Login.aspx"
wait

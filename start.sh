#!/bin/sh
# Sets up the database, builds the application and serves it on http://127.0.0.1:8080/
# with fastcgi-mono-server4 behind nginx, which stand in for IIS.
set -e
cd "$(dirname "$0")"
./setup-db.sh
dotnet build src
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
trap 'kill $!' EXIT INT TERM
nginx -c "$PWD/nginx.conf"

#!/usr/bin/env bash
# Builds and starts the two services: the vendor stand-in (stubs/Vendors) on port 9090,
# fastcgi-mono-server4 for src/ on 127.0.0.1:9000 and nginx on 127.0.0.1:8080. Ctrl-C stops them.
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build src && dotnet build stubs/Vendors
mkdir -p run/dep/depOrder run/dep/depCheck run/dep/depBulk run/log/FPX
mono stubs/Vendors/bin/Vendors.exe 9090 &
pids=$!
trap 'kill $pids 2>/dev/null' EXIT
trap 'exit 130' INT TERM
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
pids="$pids $!"
nginx -p "$PWD/" -c host/nginx.conf -g "daemon off;" &
pids="$pids $!"
echo "AppleCareConnect: http://127.0.0.1:8080/AppleCareConnect.svc (WSDL: ?wsdl)"
echo "FPXService:       http://127.0.0.1:8080/Alberex/Ralnono/ServicesHost/FPX/FPXService.svc (WSDL: ?wsdl)"
wait

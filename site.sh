#!/usr/bin/env bash
# build: compiles the stand-ins of stubs/ (src/Bin/ for the site, build/ for the database).
# start: serves src/ on http://127.0.0.1:8080/ with the database stand-in, until Ctrl-C.
# test:  serves a copy of src/ with the tests' own session page, runs the tests, stops.
set -euo pipefail
cd "$(dirname "$0")"
top=$PWD
pids=()

build() {
    mkdir -p src/Bin build
    mcs -target:library -out:src/Bin/AjaxControlToolkit.dll -r:System.Web -r:System.Drawing stubs/AjaxControlToolkit/*.cs
    mcs -target:library -out:src/Bin/GoogleMap.dll -r:System.Web stubs/GoogleMap/*.cs
    mcs -out:build/TdsServer.exe -r:System.Data -r:Mono.Data.Sqlite stubs/SqlServer/*.cs
}

stop() {
    for pid in "${pids[@]}"; do kill "$pid" 2>/dev/null || true; done
    [ -f build/nginx.pid ] && kill "$(cat build/nginx.pid)" 2>/dev/null || true
}

serve() { # $1: the site's root
    trap stop EXIT
    trap exit INT TERM
    mono build/TdsServer.exe 1433 src/App_Data/hotel.sql > build/tds.log 2>&1 &
    pids+=($!)
    fastcgi-mono-server4 /applications=/:"$1"/ /socket=tcp:127.0.0.1:9000 > build/fastcgi.log 2>&1 &
    pids+=($!)
    cat > build/nginx.conf <<CONF
worker_processes 1; pid $top/build/nginx.pid; error_log $top/build/nginx-error.log;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:8080;
    root $1;
    location / {
      index default.aspx;
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
    nginx -c "$top/build/nginx.conf"
    for _ in $(seq 120); do
        [ "$(curl -s -o /dev/null -w '%{http_code}' 'http://127.0.0.1:8080/CustomerViewHotelDetails.aspx?HotelID=1')" = 200 ] && return
        sleep 1
    done
    echo "the site did not start" >&2
    exit 1
}

case "${1:-}" in
build) build ;;
start)
    build
    serve "$top/src"
    echo "Open http://127.0.0.1:8080/CustomerViewHotelDetails.aspx?HotelID=1 (Ctrl-C stops)"
    wait "${pids[0]}"
    ;;
test)
    build
    rm -rf build/testsite
    cp -r src build/testsite
    cp tests/TestSession.aspx build/testsite/
    serve "$top/build/testsite"
    node --test tests/
    dotnet test tests/HotelTests.csproj
    ;;
*) echo "usage: $0 build|start|test" >&2; exit 2 ;;
esac

#!/usr/bin/env bash
# Builds PcInventory and serves it on http://127.0.0.1:8080/ (fastcgi-mono-server4 behind nginx)
# until stopped, with PostgreSQL started for its database. Needs the Debian packages that README.md names.
set -e
root=$(cd "$(dirname "$0")" && pwd)
"$root/setup-db.sh"
dotnet build "$root/src" -nologo -v q

run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    server {
        listen 127.0.0.1:8080;
        root $root/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF

fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 &
mono_pid=$!
nginx -c "$run/nginx.conf" &
nginx_pid=$!
trap 'kill $mono_pid $nginx_pid 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
echo "PcInventory is served on http://127.0.0.1:8080/"
wait

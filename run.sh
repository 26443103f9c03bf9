#!/usr/bin/env bash
# Builds the site and serves src/ on http://127.0.0.1:PORT/ (default 8080) with Mono's
# FastCGI server behind nginx. Ctrl+C (or ending this script) stops both.
set -e
port=${1:-8080}
root=$(cd "$(dirname "$0")/src" && pwd)
dotnet build "$root" -v q -nologo >&2
tmp=$(mktemp -d)
cat > "$tmp/nginx.conf" <<CONF
user root;
worker_processes 1;
pid $tmp/nginx.pid;
error_log $tmp/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $tmp/body;
  fastcgi_temp_path $tmp/fastcgi;
  server {
    listen 127.0.0.1:$port;
    root $root;
    location / {
      index Default.aspx;
      fastcgi_index Default.aspx;
      fastcgi_pass unix:$tmp/mono.sock;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$root" /socket=unix:"$tmp/mono.sock" &
mono=$!
nginx -c "$tmp/nginx.conf" -g 'daemon off;' &
web=$!
trap 'kill $mono $web 2>/dev/null; wait; rm -rf "$tmp"' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:$port/" >&2
wait -n

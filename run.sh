#!/bin/bash
# Starts the shop on 127.0.0.1: the SQL Server stand-in (a fresh database when there is none),
# the FastCGI Mono server and nginx in front of it, and prints the site's address.
# SHOP_DATA names the folder for the database file, logs and nginx's files (default: ./data);
# SHOP_PORT the site's port (default 8088).
set -e
root=$(cd "$(dirname "$0")" && pwd)
data=${SHOP_DATA:-$root/data}
port=${SHOP_PORT:-8088}
db_port=$(grep -o "127.0.0.1,[0-9]*" "$root/Web/Web.config" | head -1 | cut -d, -f2)   # the port in Web/Web.config's "conn"
fcgi_port=$((port + 1000))
mkdir -p "$data/nginx"
cd "$root"
[ -f Web/bin/DALTELIX.WEB.dll ] || dotnet build Shop.sln -nologo -v q
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; nginx -c "$data/nginx/nginx.conf" -s stop 2>/dev/null; wait' EXIT INT TERM

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll $db_port "$data/shop.db" Database \
  > "$data/sqlserver.log" 2>&1 &
pids+=($!)
until grep -q listening "$data/sqlserver.log" 2>/dev/null; do
  kill -0 "${pids[0]}" 2>/dev/null || { cat "$data/sqlserver.log"; exit 1; }
  sleep 0.2
done
echo "database: 127.0.0.1:$db_port ($data/shop.db)"

kuaidi_port=$((port + 2000))   # the courier API stand-in (stubs/Kuaidi), which the FastCGI server reaches as its HTTP proxy
# Mono's configuration with its legacy unhandled-exception policy: an exception on the finalizer thread (the
# OLE DB connection of BatchUpload's type 1, which Mono lacks) is dropped instead of stopping the server.
sed 's|</configuration>|<legacyUnhandledExceptionPolicy enabled="1"/></configuration>|' /etc/mono/config > "$data/mono.config"
http_proxy=http://127.0.0.1:$kuaidi_port no_proxy=127.0.0.1,localhost MONO_IOMAP=all MONO_CONFIG="$data/mono.config" fastcgi-mono-server4 /applications=/:"$root/Web/" /socket=tcp:127.0.0.1:$fcgi_port \
  > "$data/fastcgi.log" 2>&1 &
pids+=($!)

smtp_port=$(grep -o 'port="[0-9]*"' "$root/Web/Web.config" | head -1 | cut -d'"' -f2)   # Web/Web.config's mailSettings port
python3 -u -m smtpd -n -c DebuggingServer 127.0.0.1:$smtp_port > "$data/smtp.log" 2>&1 &   # the mail sink: every mail into smtp.log
pids+=($!)
python3 -u stubs/Kuaidi/kuaidi.py $kuaidi_port > "$data/kuaidi.log" 2>&1 &
pids+=($!)

cat > "$data/nginx/nginx.conf" <<CONF
worker_processes 1;
pid $data/nginx/nginx.pid;
error_log $data/nginx/error.log;
events { worker_connections 256; }
http {
  access_log off;
  client_max_body_size 20m;
  client_body_temp_path $data/nginx/body;
  fastcgi_temp_path $data/nginx/fastcgi;
  proxy_temp_path $data/nginx/proxy;
  uwsgi_temp_path $data/nginx/uwsgi;
  scgi_temp_path $data/nginx/scgi;
  server {
    listen 127.0.0.1:$port;
    root $root/Web;
    index Default.aspx;
    location / {
      fastcgi_pass 127.0.0.1:$fcgi_port;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -c "$data/nginx/nginx.conf"
until curl -sf -o /dev/null -m 120 "http://127.0.0.1:$port/Close.aspx"; do
  kill -0 "${pids[1]}" 2>/dev/null || { cat "$data/fastcgi.log"; exit 1; }
  sleep 0.5
done
echo "site: http://127.0.0.1:$port/"
wait

#!/bin/bash
# Starts the shop on 127.0.0.1: the SQL Server stand-in (a fresh database when there is none).
# SHOP_DATA names the folder for the database file and logs (default: ./data).
set -e
root=$(cd "$(dirname "$0")" && pwd)
data=${SHOP_DATA:-$root/data}
db_port=14330   # the port in Web/Web.config's "conn"
mkdir -p "$data"
cd "$root"
[ -f stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll ] || dotnet build Shop.sln -nologo -v q
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait' EXIT INT TERM
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll $db_port "$data/shop.db" Database \
  > "$data/sqlserver.log" 2>&1 &
pids+=($!)
until grep -q listening "$data/sqlserver.log" 2>/dev/null; do
  kill -0 "${pids[0]}" 2>/dev/null || { cat "$data/sqlserver.log"; exit 1; }
  sleep 0.2
done
echo "database: 127.0.0.1:$db_port ($data/shop.db)"
wait

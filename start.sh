#!/usr/bin/env bash
# 启动网站：bash start.sh [端口]（默认 PORT 或 8080），只监听 127.0.0.1。
# 先用 dotnet build src/PelroDor.csproj 生成 src/bin/；数据库 src/App_Data/shop.db 不存在时由 shop.sql 生成。
set -e
root=$(cd "$(dirname "$0")" && pwd)
src="$root/src"
port=${1:-${PORT:-8080}}
fcgi=$((port + 1011))
[ -f "$src/App_Data/shop.db" ] || sqlite3 "$src/App_Data/shop.db" < "$src/App_Data/shop.sql"
conf=$(mktemp -d)
chmod 755 "$conf"
cat > "$conf/nginx.conf" <<CONF
daemon off;
pid $conf/nginx.pid;
error_log $conf/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $conf/body;
  fastcgi_temp_path $conf/fastcgi;
  include /etc/nginx/mime.types;
  server { listen 127.0.0.1:$port; root $src;
    location / { fastcgi_pass 127.0.0.1:$fcgi; include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO ""; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; } }
}
CONF
fastcgi-mono-server4 /applications=/:"$src/" /socket=tcp:127.0.0.1:$fcgi > "$conf/fastcgi.log" 2>&1 &
server=$!
nginx -c "$conf/nginx.conf" &
web=$!
trap 'kill $server $web 2>/dev/null; rm -rf "$conf"' EXIT INT TERM
echo "PelroDor: http://127.0.0.1:$port/"
wait $web

#!/bin/bash
# 升级网站替身（stand-in for the vendor's update site used by ObretoUpdate: CommonData.obretoUrl/sourceUrl/sourceBakUrl）：
# 静态文件由 python3 http.server 在 http://127.0.0.1:${ZXO_PORT:-8071}/ 提供——
#   source/itdata.txt：远程数据源清单（sourceUrl）（指向教师机替身的数据库 127.0.0.1:5166）；
#   Obreto/NewSubCode/<科目>：回答 zxrdcode[<科目>]（科目不变），科目取自样例数据的 kmdm.txt。
# 用法：stubs/obreto/start.sh；停止：stubs/obreto/stop.sh
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
ROOT=$(cd "$HERE/../.." && pwd)
D=${ZXO_DIR:-/tmp/zxobreto}
PORT=${ZXO_PORT:-8071}
DATA=${ZXT_DATA:-$ROOT/002_ZalneVik/data}
"$HERE/stop.sh" >/dev/null 2>&1 || true
rm -rf "$D"; mkdir -p "$D"; cp -r "$HERE/www" "$D/www"
KM=$(LC_ALL=C sed -n 's/[^[]*\[\([^]]*\)\].*/\1/p' "$DATA/kmdm.txt" | head -1 | tr 'A-Z' 'a-z')
KM=${KM: -4}
mkdir -p "$D/www/Obreto/NewSubCode"; printf 'zxrdcode[%s]' "$KM" > "$D/www/Obreto/NewSubCode/$KM"
setsid python3 -m http.server "$PORT" --bind 127.0.0.1 --directory "$D/www" >"$D/http.log" 2>&1 < /dev/null &
echo $! > "$D/http.pid"
for i in $(seq 1 50); do
  python3 -c "import urllib.request;urllib.request.urlopen('http://127.0.0.1:$PORT/source/itdata.txt',timeout=1)" 2>/dev/null && break
  sleep 0.1
done
echo "obreto stand-in: http://127.0.0.1:$PORT/ (subject $KM)"

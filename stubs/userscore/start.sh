#!/bin/bash
# 在线成绩网站替身（stand-in for the online class/score site, CommonData.userScoreUrl）：
# python3 userscore.py 在 http://127.0.0.1:${USERSCORE_PORT:-8072}/ ，记录在 $USERSCORE_DATA（默认 /tmp/zxuserscore/scores.json）
# 用法：stubs/userscore/start.sh；停止：stubs/userscore/stop.sh
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
D=${USERSCORE_DIR:-/tmp/zxuserscore}
PORT=${USERSCORE_PORT:-8072}
"$HERE/stop.sh" >/dev/null 2>&1 || true
mkdir -p "$D"
USERSCORE_DATA=${USERSCORE_DATA:-$D/scores.json} USERSCORE_PORT=$PORT \
  setsid python3 "$HERE/userscore.py" >"$D/http.log" 2>&1 < /dev/null &
echo $! > "$D/http.pid"
for i in $(seq 1 50); do
  python3 -c "import urllib.request;urllib.request.urlopen('http://127.0.0.1:$PORT/User/userscore/0',timeout=1)" 2>/dev/null && break
  sleep 0.1
done
echo "userscore stand-in: http://127.0.0.1:$PORT/"

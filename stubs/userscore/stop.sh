#!/bin/bash
# 停止在线成绩网站替身（stand-in for the online class/score site）
D=${USERSCORE_DIR:-/tmp/zxuserscore}
[ -f "$D/http.pid" ] && kill "$(cat "$D/http.pid")" 2>/dev/null
rm -f "$D/http.pid"
exit 0

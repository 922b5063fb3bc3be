#!/bin/bash
# 停止教师机替身（stand-in for the teacher machine）：MariaDB 与 http.server
D=${ZXT_DIR:-/tmp/zxteacher}
[ -f "$D/http.pid" ] && for P in $(cat "$D/http.pid"); do kill "$P" 2>/dev/null; done
mariadb-admin --no-defaults --socket="$D/mysqld.sock" -uroot -ppass shutdown 2>/dev/null \
  || { [ -f "$D/mysqld.pid" ] && kill "$(cat "$D/mysqld.pid")" 2>/dev/null; }
P=$(cat "$D/mariadbd.bgpid" 2>/dev/null || true)
for i in $(seq 1 50); do [ -n "$P" ] && kill -0 "$P" 2>/dev/null || break; sleep 0.2; done
rm -f "$D/http.pid" "$D/mariadbd.bgpid"
exit 0

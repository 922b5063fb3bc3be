#!/bin/bash
# 教师机替身（stand-in for the teacher machine of the computer-room mode）：
#  - MariaDB（Debian 包）在 127.0.0.1:${ZXT_PORT:-5166}，数据库 zxrdtser，账号 root/pass（DataRemoteLink.GetConnStr 所用）；
#    表与存储过程见 zxrdtser.sql，样例科目文件由 loaddata.py 装入；
#  - 同样的文件由 python3 http.server 在 http://127.0.0.1:${ZXT_WEBPORT:-80}/ 提供（客户端 fileWebUrl = http://<教师机IP>/）。
#  两者也在第二个回环地址 127.0.0.2 上应答：客户端 getUrlByConString 把 127.0.0.1/localhost 换成厂家的网址，
#  所以机房运行时 connect.ini 写 127.0.0.2（仍是本机），web 备用路径才留在本机。
# 用法：stubs/teacher/start.sh   （在程序生成到 bin/ 之后运行，bin 里的新版程序文件装入 sysdll 分区）
# 客户端通过程序目录的 connect.ini（127.0.0.2 或 127.0.0.1）与 port.ini 指向本机；停止：stubs/teacher/stop.sh
# ZXT_LAN=1：另在本机的局域网地址（hostname -I 的第一个 IPv4）上应答——DalneTo 只连与本机 IP 前 5 个字符相同的教师机，
#   这时 connect.ini 写本机的局域网地址。
set -euo pipefail
HERE=$(cd "$(dirname "$0")" && pwd)
ROOT=$(cd "$HERE/../.." && pwd)
D=${ZXT_DIR:-/tmp/zxteacher}
PORT=${ZXT_PORT:-5166}
WEBPORT=${ZXT_WEBPORT:-80}
ADDRS="127.0.0.1 127.0.0.2"
LANIP=""; [ "${ZXT_LAN:-0}" = 1 ] && LANIP=$(hostname -I 2>/dev/null | tr ' ' '\n' | grep -E '^[0-9.]+$' | grep -v '^127\.' | head -1)
[ -n "$LANIP" ] && ADDRS="$ADDRS $LANIP"
DATA=${ZXT_DATA:-$ROOT/002_ZalneVik/data}
"$HERE/stop.sh" >/dev/null 2>&1 || true
rm -rf "$D"; mkdir -p "$D/data" "$D/www"
mariadb-install-db --no-defaults --user=root --datadir="$D/data" --auth-root-authentication-method=normal \
  --skip-test-db --lower-case-table-names=1 >"$D/install.log" 2>&1
mariadbd --no-defaults --user=root --datadir="$D/data" --socket="$D/mysqld.sock" --pid-file="$D/mysqld.pid" \
  --port="$PORT" --bind-address=$(echo $ADDRS | tr ' ' ,) --skip-name-resolve --log-error="$D/error.log" \
  --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci --max-allowed-packet=256M --lower-case-table-names=1 \
  --old-mode=UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS >"$D/stdout.log" 2>&1 &
echo $! > "$D/mariadbd.bgpid"
for i in $(seq 1 100); do
  mariadb-admin --no-defaults --socket="$D/mysqld.sock" -uroot ping >/dev/null 2>&1 && break; sleep 0.2
done
SQL="mariadb --no-defaults --socket=$D/mysqld.sock -uroot --max-allowed-packet=256M --default-character-set=utf8mb4"
$SQL -e "ALTER USER 'root'@'127.0.0.1' IDENTIFIED BY 'pass'; ALTER USER 'root'@'localhost' IDENTIFIED BY 'pass';
  CREATE USER 'root'@'127.0.0.2' IDENTIFIED BY 'pass'; GRANT ALL PRIVILEGES ON *.* TO 'root'@'127.0.0.2';"
SQL="$SQL -ppass"
[ -n "$LANIP" ] && $SQL -e "CREATE USER 'root'@'$LANIP' IDENTIFIED BY 'pass'; GRANT ALL PRIVILEGES ON *.* TO 'root'@'$LANIP';"
$SQL < "$HERE/zxrdtser.sql"
/usr/bin/python3 "$HERE/loaddata.py" "$DATA" "$ROOT/bin" "$D/www" "$D/mysqld.sock"   # Debian 的 python3 与 python3-pymysql
for A in $ADDRS; do
  setsid python3 -m http.server "$WEBPORT" --bind $A --directory "$D/www" >"$D/http-$A.log" 2>&1 < /dev/null &
  echo $! >> "$D/http.pid"
  for i in $(seq 1 50); do
    python3 -c "import urllib.request;urllib.request.urlopen('http://$A:$WEBPORT/urltest.txt',timeout=1)" 2>/dev/null && break
    sleep 0.1
  done
done
echo "teacher stand-in: mysql $(echo $ADDRS | tr ' ' /):$PORT (zxrdtser, root/pass), web http://<same>:$WEBPORT/ ($(cat "$D/www/urltest.txt"))"

#!/bin/bash
# 停止升级网站替身（stand-in for the vendor's update site）
D=${ZXO_DIR:-/tmp/zxobreto}
[ -f "$D/http.pid" ] && kill "$(cat "$D/http.pid")" 2>/dev/null
rm -f "$D/http.pid"
exit 0

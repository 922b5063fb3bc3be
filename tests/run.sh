#!/bin/bash
# 生成全部程序并运行全部测试：bash tests/run.sh
# 程序与库都生成到 bin/（程序目录），测试在程序目录里运行，与真实安装一样。
set -uo pipefail
cd "$(dirname "$0")/.."
ROOT=$(pwd)
export MONO_IOMAP=all
dotnet restore Exam.slnx -v q || exit 1
dotnet build Exam.slnx --no-restore -nologo -v q || exit 1
# 替身：教师机（MariaDB + 网页目录）、升级网站、在线成绩网站；生成之后启动（教师机替身装入新生成的程序文件）
stubs/teacher/start.sh || exit 1
stubs/obreto/start.sh || exit 1
stubs/userscore/start.sh || exit 1
trap '"$ROOT"/stubs/userscore/stop.sh; "$ROOT"/stubs/obreto/stop.sh; "$ROOT"/stubs/teacher/stop.sh' EXIT
XDIR=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48
cp -f "$XDIR"/* bin/
out=$(mktemp)
rc=0
cd bin
for t in "$ROOT"/tests/*.Tests/bin/Debug/*.Tests.dll; do
  timeout -k 10 1200 xvfb-run -a -s "-screen 0 1280x1024x24" \
    mono xunit.console.exe "$t" -parallel none -noappdomain 2>&1 | tee -a "$out"
  r=${PIPESTATUS[0]}; [ $r -ne 0 ] && rc=$r
done
awk '/ Total: [0-9]+, Errors: /{seen=1;gsub(",","");for(i=1;i<=NF;i++){if($i=="Total:")t+=$(i+1);if($i=="Failed:")f+=$(i+1);if($i=="Skipped:")s+=$(i+1);if($i=="Errors:")e+=$(i+1)}}
     END{if(seen) printf "%d passed, %d failed\n", t-f-s, f+e; else print "0 passed, 1 failed"}' "$out"
exit $rc

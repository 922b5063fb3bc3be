#!/bin/bash
# 生成全部程序并运行全部测试：bash tests/run.sh
# 程序与库都生成到 bin/（程序目录），测试在程序目录里运行，与真实安装一样。
set -uo pipefail
cd "$(dirname "$0")/.."
ROOT=$(pwd)
export MONO_IOMAP=all
dotnet restore Exam.slnx -v q || exit 1
dotnet build Exam.slnx --no-restore -nologo -v q || exit 1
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

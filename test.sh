#!/usr/bin/env bash
# 编译整个解决方案, 在 Mono 下 (Xvfb 显示) 运行全部测试
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Valnovan.slnx -c Release
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
export MONO_IOMAP=all
set +e
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Release/net48/Valnovan.Tests.dll -parallel none | tee /tmp/valnovan-tests.log
code=${PIPESTATUS[0]}
set -e
# 统一的结尾行: N passed, N failed
sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' /tmp/valnovan-tests.log | tail -n 1 |
    while read -r total errors failed skipped; do
        echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"
    done
exit "$code"

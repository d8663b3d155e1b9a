#!/usr/bin/env bash
# 构建并在 Xvfb 下运行测试；缺少 Mono 或 Xvfb 时从 Debian 的软件包安装。
set -e
cd "$(dirname "$0")/.."
pkgs="mono-devel libmono-system-servicemodel4.0a-cil libmono-sqlite4.0-cil xvfb xauth"
if ! dpkg -s $pkgs >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $pkgs >/dev/null
fi
dotnet build tests/tests.csproj -c Release -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/bin/Release/net48/tests.dll

#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, and runs every test under Mono.
# Needs DISPLAY set to a running X server (Xvfb), socat, and root for the device stand-in in /dev.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/SmartSerial.Tests -c Release
gcc -shared -fPIC -o stubs/ptyioctl/libptyioctl.so stubs/ptyioctl/ptyioctl.c -ldl
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/ptyioctl/libptyioctl.so" timeout 1200 mono "$runner" tests/SmartSerial.Tests/bin/Release/net48/SmartSerial.Tests.dll

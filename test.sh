#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono (xunit.runner.console, net48) inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build MwAccess.sln -c Debug -nologo -v q
export MONO_IOMAP=all
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/MwAccess.Tests/bin/Debug/MwAccess.Tests.dll -noshadow -parallel none

#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono (xunit.runner.console, net48) inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build MwAccess.sln -c Debug -nologo -v q
export MONO_IOMAP=all
log=$(mktemp)
set +e
# The output goes to a file, not a pipe: a helper program that the server under test started outlives the run and
# would hold a pipe open. Those helpers of this checkout are stopped afterwards.
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/MwAccess.Tests/bin/Debug/MwAccess.Tests.dll -noshadow -parallel none "$@" > "$log" 2>&1
rc=$?
set -e
cat "$log"
pkill -f "$PWD/stubs/MarkitwireApiService/bin/Debug/MarkitwireApiService.exe" || true
# The plain closing line: "N passed, N failed, N skipped".
grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -1 |
  awk -F'[:,] *' '{ printf "Tests: %d passed, %d failed, %d skipped\n", $2-$6-$8, $6+$4, $8 }'
rm -f "$log"
exit $rc

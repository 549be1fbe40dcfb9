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
# A display of its own: xvfb-run waits for a SIGUSR1 from Xvfb, which never comes when the caller ignores that signal.
display=99
while [ -e "/tmp/.X11-unix/X$display" ] || [ -e "/tmp/.X$display-lock" ]; do display=$((display + 1)); done
Xvfb ":$display" -screen 0 1280x1024x24 -nolisten tcp > /dev/null 2>&1 &
xvfb=$!
for _ in $(seq 100); do [ -e "/tmp/.X11-unix/X$display" ] && break; sleep 0.1; done
DISPLAY=":$display" timeout -k 30 1800 mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/MwAccess.Tests/bin/Debug/MwAccess.Tests.dll -noshadow -parallel none "$@" > "$log" 2>&1
rc=$?
kill "$xvfb" 2> /dev/null
set -e
cat "$log"
pkill -f "$PWD/stubs/MarkitwireApiService/bin/Debug/MarkitwireApiService.exe" || true
# The plain closing line: "N passed, N failed, N skipped".
grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -1 |
  awk -F'[:,] *' '{ printf "Tests: %d passed, %d failed, %d skipped\n", $2-$6-$8, $6+$4, $8 }'
rm -f "$log"
exit $rc

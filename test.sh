#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono (xunit.runner.console, net48) inside Xvfb.
# Without arguments: the tests without a client in one process, then each client test class in a process of its own
# (WinForms under Mono keeps process-wide state: one client run per class, as one client per process when it is run).
# With arguments: one run with them (e.g. -class MwAccess.Tests.Client.ClientStartTests).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build MwAccess.sln -c Debug -nologo -v q
export MONO_IOMAP=all
# The client's local data and settings of this run only (not the user's, nor another run's).
XDG_DATA_HOME=$(mktemp -d)
XDG_CONFIG_HOME=$(mktemp -d)
export XDG_DATA_HOME XDG_CONFIG_HOME
log=$(mktemp)
set +e
# A display of its own: xvfb-run waits for a SIGUSR1 from Xvfb, which never comes when the caller ignores that signal.
display=99
while [ -e "/tmp/.X11-unix/X$display" ] || [ -e "/tmp/.X$display-lock" ]; do display=$((display + 1)); done
Xvfb ":$display" -screen 0 1280x1024x24 -nolisten tcp > /dev/null 2>&1 &
xvfb=$!
for _ in $(seq 100); do [ -e "/tmp/.X11-unix/X$display" ] && break; sleep 0.1; done
if [ $# -gt 0 ]; then
  runs=("$*")
else
  runs=("-nonamespace MwAccess.Tests.Client")
  for file in tests/MwAccess.Tests/Client/*Tests.cs; do
    runs+=("-class MwAccess.Tests.Client.$(basename "$file" .cs)")
  done
fi
rc=0
for run in "${runs[@]}"; do
  # The output goes to a file, not a pipe: a helper program that the server under test started outlives the run and
  # would hold a pipe open. Those helpers of this checkout are stopped after each run.
  # shellcheck disable=SC2086
  DISPLAY=":$display" timeout -k 30 900 mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/MwAccess.Tests/bin/Debug/MwAccess.Tests.dll -noshadow -parallel none $run > "$log.run" 2>&1
  code=$?
  [ $code -ne 0 ] && rc=$code
  cat "$log.run" >> "$log"
  cat "$log.run"
  pkill -f "$PWD/stubs/MarkitwireApiService/bin/Debug/MarkitwireApiService.exe"
done
kill "$xvfb" 2> /dev/null
set -e
# The plain closing line, over all runs: "N passed, N failed, N skipped".
grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" |
  awk -F'[:,] *' '{ t += $2; e += $4; f += $6; s += $8 } END { printf "Tests: %d passed, %d failed, %d skipped\n", t-f-s, f+e, s }'
rm -rf "$log" "$log.run" "$XDG_DATA_HOME" "$XDG_CONFIG_HOME"
exit $rc

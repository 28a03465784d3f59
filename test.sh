#!/bin/bash
# Builds the program, then runs it as the README starts it; run under a display (xvfb-run -a).
cd "$(dirname "$0")"
dotnet build -nologo -v q OCR3_4.csproj >/dev/null || exit 1
passed=0 failed=0
check() { if [ "$2" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }
# Each test has its own empty config folder, so the log holds only that test's lines.
fresh() { export XDG_CONFIG_HOME=$(mktemp -d); log=$XDG_CONFIG_HOME/OCR3_4.log; }
# A process that ends while a starting copy scans the list stops that start, so the tests
# wait with one sleep rather than polling.

fresh
mono bin/Debug/net48/OCR3_4.exe & pid=$!
sleep 5
check "start: window stays up, one start line, no error" "$(kill -0 $pid 2>/dev/null && [ "$(grep -c '\[94\]$' "$log")" = 1 ] && [ "$(wc -l <"$log")" = 1 ] && echo ok)"
kill $pid; wait $pid

fresh
env -u DISPLAY mono bin/Debug/net48/OCR3_4.exe
check "no display: exits 0, error logged with its exception" "$([ $? = 0 ] && grep -q '\[156\] .*Exception' "$log" && echo ok)"

echo "$passed passed, $failed failed"
[ $failed = 0 ]

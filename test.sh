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
./start & pid=$!
sleep 5
check "start: window stays up, one start line, no error" "$(kill -0 $pid 2>/dev/null && [ "$(grep -c '\[94\]$' "$log")" = 1 ] && [ "$(wc -l <"$log")" = 1 ] && echo ok)"
kill $pid; wait $pid

fresh
env -u DISPLAY ./start
check "no display: exits 0, error logged with its exception" "$([ $? = 0 ] && grep -q '\[156\] .*Exception' "$log" && echo ok)"

fresh
./start & first=$!
sleep 5
cp "$(command -v sleep)" "$XDG_CONFIG_HOME/OCR3_4x"; "$XDG_CONFIG_HOME/OCR3_4x" 60 & other=$!
./start & second=$!
sleep 5
check "second start ends the first copy, not itself, not another name" "$(! kill -0 $first 2>/dev/null && kill -0 $second && kill -0 $other && [ "$(grep -c '\[94\]$' "$log")" = 2 ] && echo ok)"
kill $first $second $other 2>/dev/null; wait

echo "$passed passed, $failed failed"
[ $failed = 0 ]

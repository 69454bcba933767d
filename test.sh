#!/bin/bash
# Builds Shop.sln and runs tests/Shop.Tests under Mono; ends with the line "N passed, N failed".
cd "$(dirname "$0")"
dotnet build Shop.sln -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
out=$(mktemp)
# -verbose marks each test [FINISHED]: Mono sometimes crashes or hangs as the runner unloads the tests' domain,
# after "Finished:" and before the summary; the results are then counted from those lines.
MONO_IOMAP=all timeout 1200 mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/Shop.Tests/bin/Debug/net48/Shop.Tests.dll -noshadow -parallel none -verbose "$@" 2>&1 \
  | tee "$out" | grep -Ev "\[(STARTING|FINISHED)\]"
summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$out" | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$summary" ]; then
  total=$(grep -c "\[FINISHED\]" "$out"); failed=$(grep -c "\[FAIL\]" "$out"); skipped=$(grep -c "\[SKIP\]" "$out"); errors=0
  grep -q "^  Finished: " "$out" || errors=1
fi
rm -f "$out"
passed=$((total - failed - skipped))
failed=$((failed + errors))
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$total" -gt 0 ]

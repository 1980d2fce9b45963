#!/usr/bin/env bash
# Builds everything and runs every test under Xvfb. The tests get a scratch HOME, so the
# registry (~/.mono/registry) and the work folder are theirs alone. Ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
dotnet build Belraren.slnx -v q -nologo || exit 1
scratch=$(mktemp -d)
out="$scratch/xunit.log"
(cd tests/Belraren.Tests/bin/Debug/net48 &&
  HOME="$scratch" LANG=C.UTF-8 timeout -k 10 1200 xvfb-run -a -s "-screen 0 1280x800x24" \
    mono xunit.console.exe Belraren.Tests.dll -noshadow -parallel none "$@") 2>&1 | tee "$out"
summary=$(grep -E 'Total: [0-9]+' "$out" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then total=0; errors=1; failed=0; skipped=0; fi
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
[ "$((failed + errors))" -eq 0 ] && [ "$total" -gt 0 ]

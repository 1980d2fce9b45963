#!/usr/bin/env bash
# Builds everything and runs every test under Xvfb. The tests get a scratch HOME, so the
# registry (~/.mono/registry) and the work folder are theirs alone. Ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
dotnet build Belraren.slnx -v q -nologo || exit 1
cd tests/Belraren.Tests/bin/Debug/net48
# libgdiplus is not thread-safe: now and then Mono aborts in native code (seen: a double free in
# GdipDeleteFont, from the finalizer thread) and then hangs. Such a run gives no result, so it is
# ended at once and run once more; a run that ends with a result, failed tests too, is final.
limit=1200
for attempt in 1 2; do
  start=$SECONDS
  scratch=$(mktemp -d)
  out="$scratch/xunit.log"
  HOME="$scratch" LANG=C.UTF-8 setsid timeout -k 10 $limit xvfb-run -a -s "-screen 0 1280x800x24" \
    mono xunit.console.exe Belraren.Tests.dll -noshadow -parallel none "$@" > "$out" 2>&1 &
  runner=$!
  tail -f "$out" --pid=$runner &
  # A window a test left behind (a message box on a background thread) can keep Mono alive after
  # the summary: give it a few seconds, then end the run.
  while kill -0 $runner 2>/dev/null; do
    if grep -qs 'Total: [0-9]' "$out"; then sleep 10; kill -- -$runner 2>/dev/null; break; fi
    if grep -qs 'Native Crash Reporting' "$out"; then sleep 5; kill -- -$runner 2>/dev/null; break; fi
    sleep 2
  done
  wait $runner 2>/dev/null
  sleep 1
  grep -qs 'Total: [0-9]' "$out" && break
  [ $((SECONDS - start)) -lt $((limit - 10)) ] || break  # a hang until the limit is not run again
  echo "Mono crashed before the tests ended; the run is repeated."
done
summary=$(grep -E 'Total: [0-9]+' "$out" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then total=0; errors=1; failed=0; skipped=0; fi
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
[ "$((failed + errors))" -eq 0 ] && [ "$total" -gt 0 ]

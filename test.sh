#!/usr/bin/env bash
# Builds every part and runs every test assembly under Mono; ends with "N passed, N failed".
set -u
cd "$(dirname "$0")"
# Chart and form tests need an X display.
if [ -z "${DISPLAY:-}" ] && command -v xvfb-run >/dev/null; then exec xvfb-run -a bash "$0" "$@"; fi
export MONO_IOMAP=all
dotnet build Instruments.slnx -c Debug -nologo -v q || exit 1
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
total=0; failed=0; rc=0
for dll in tests/*/bin/Debug/net48/*.Tests.dll tests/*/bin/Debug/net48/*.Tests.exe; do
  out=$(cd "$(dirname "$dll")" && mono "$runner" "$(basename "$dll")" -noshadow -parallel none 2>&1) || rc=1
  echo "$out"
  line=$(echo "$out" | grep -E '^ *[^ ]+ +Total: ' | tail -1)
  t=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/'); f=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
  e=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
  [ -n "$line" ] || { t=0; f=0; e=1; rc=1; }
  total=$((total + t)); failed=$((failed + f + e))
done
echo "$((total - failed)) passed, $failed failed"
[ "$failed" -eq 0 ] && exit $rc || exit 1

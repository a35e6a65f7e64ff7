#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb (README: "Build and test").
set -euo pipefail
cd "$(dirname "$0")"
dotnet build CramLinkCS.slnx -nologo -v q
out=tests/CramLinkCS.Tests/bin/Debug/net48
log=$(mktemp)
set +e
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" \
  mono "$out/xunit.console.exe" "$out/CramLinkCS.Tests.dll" -noappdomain -parallel none 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
set -e
# Debian's mono and libgdiplus now and then abort (SIGABRT, 134) while they finalize fonts at exit,
# after xunit has reported every test; the outcome is then xunit's summary
if [ "$rc" = 134 ] && grep -q "Errors: 0, Failed: 0," "$log" &&
  awk '/=== TEST EXECUTION SUMMARY ===/ { s = 1 } s && /System.Drawing.Font:Finalize/ { f = 1 } END { exit !f }' "$log"; then
  echo "mono aborted in a font finalizer at exit, after all tests had passed"
  rc=0
fi
# xunit's summary as the plain closing line
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
  while read -r total errors failed skipped; do
    echo "tests: $((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
  done
rm -f "$log"
exit "$rc"

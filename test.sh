#!/usr/bin/env bash
# Builds everything, starts the local FTP sites (stubs/sites.sh, as root), runs the tests under
# Mono, in a virtual X display, with MONO_IOMAP=all, and stops the sites again. The blame options name the
# test that was running if the test host dies or hangs (killed after 5 minutes on one test).
# Now and then Mono 6.8's native code aborts the test host; the project makes no native calls of its own.
# Seen in about one fresh-clone CI run in five: "double free or corruption (out)" after all 37 tests had
# passed, and a silent abort during an FXP test. When the host crashed and no test failed, the run is
# repeated, at most twice; a failed test is never repeated.
set -eo pipefail
here=$(cd "$(dirname "$0")" && pwd)
cd "$here"
MP3TOOL_NO_RUN=1 ./start.sh
stubs/sites.sh
log=$(mktemp)
trap 'stubs/sites.sh stop; rm -f "$log"' EXIT
export MONO_IOMAP=all PATH="$here/stubs/tools:$PATH"
for attempt in 1 2 3; do
  rc=0
  xvfb-run -a dotnet test MP3Tool.sln --blame --blame-hang-timeout 5m --blame-hang-dump-type none "$@" 2>&1 | tee "$log" || rc=$?
  [ "$rc" -eq 0 ] && exit 0
  grep -q "Test host process crashed" "$log" && ! grep -Eq "Failed: +[1-9]|\[FAIL\]" "$log" || exit "$rc"
  echo "test.sh: the test host crashed with no failed test; running the tests again"
done
exit "$rc"

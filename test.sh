#!/usr/bin/env bash
# Builds everything, starts the local FTP sites (stubs/sites.sh, as root), runs the tests under
# Mono, in a virtual X display, with MONO_IOMAP=all, and stops the sites again. The blame options name the
# test that was running if the test host dies or hangs (killed after 5 minutes on one test).
set -e
here=$(cd "$(dirname "$0")" && pwd)
cd "$here"
MP3TOOL_NO_RUN=1 ./start.sh
stubs/sites.sh
trap "stubs/sites.sh stop" EXIT
export MONO_IOMAP=all PATH="$here/stubs/tools:$PATH"
xvfb-run -a dotnet test MP3Tool.sln --blame --blame-hang-timeout 5m --blame-hang-dump-type none "$@"

#!/usr/bin/env bash
# Builds everything, starts the local FTP sites (stubs/sites.sh, as root), runs the tests under
# Mono, in a virtual X display, with MONO_IOMAP=all, and stops the sites again.
set -e
here=$(cd "$(dirname "$0")" && pwd)
cd "$here"
MP3TOOL_NO_RUN=1 ./start.sh
stubs/sites.sh
trap "stubs/sites.sh stop" EXIT
export MONO_IOMAP=all PATH="$here/stubs/tools:$PATH"
xvfb-run -a dotnet test MP3Tool.sln "$@"

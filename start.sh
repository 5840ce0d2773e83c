#!/usr/bin/env bash
# Builds MP3Tool and starts it from the working folder run/bin/Release, laid out as shared/NOTES.md
# says (the real folder C:/1 plus the links c: -> C: and C:\1 -> C:/1), under MONO_IOMAP=all.
# It also starts the local FTP sites (stubs/sites.sh, as root). MP3TOOL_NO_RUN=1 only builds and lays
# out the folder (the tests use it).
set -e
here=$(cd "$(dirname "$0")" && pwd)
work="$here/run/bin/Release"
dotnet build "$here/src/MP3Tool.csproj" -nologo -v q -o "$here/run/app" >/dev/null
mkdir -p "$work/C:/1"
ln -sfn C: "$work/c:"
ln -sfn C:/1 "$work/C:\\1"
for ini in Settings.ini FXP.ini; do
  [ -e "$work/C:/1/$ini" ] || cp "$here/stubs/$ini" "$work/C:/1/$ini"
done
[ -n "$MP3TOOL_NO_RUN" ] && exit 0
[ "$(id -u)" = 0 ] && "$here/stubs/sites.sh"
cd "$work"
export MONO_IOMAP=all PATH="$here/stubs/tools:$PATH"
exec mono "$here/run/app/MP3Tool.exe" "$@"

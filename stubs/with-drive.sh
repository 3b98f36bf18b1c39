#!/usr/bin/env bash
# Stand-in for the drive's serial line, for tests and tries only: builds the serial-line shim and the
# drive stand-in, joins the stand-in to a pseudo-terminal with socat (link in DRIVE_PORT, default
# /tmp/drive-pty), runs the given command with LD_PRELOAD set (under xvfb-run when there is no DISPLAY),
# and stops the stand-in when the command ends. The stand-in's log: stubs/bin/drive.log.
set -u
here=$(cd "$(dirname "$0")" && pwd)
out="$here/bin"
mkdir -p "$out"
gcc -shared -fPIC -o "$out/serial-shim.so" "$here/serial-shim.c" -ldl || exit 1
mcs -nologo -out:"$out/Drive.exe" "$here/Drive.cs" || exit 1
export DRIVE_PORT="${DRIVE_PORT:-/tmp/drive-pty}"
socat pty,raw,echo=0,ignoreeof,link="$DRIVE_PORT" EXEC:"mono $out/Drive.exe $here/drive.txt" 2>"$out/drive.log" &
drive=$!
for i in $(seq 50); do [ -e "$DRIVE_PORT" ] && break; sleep 0.1; done
export LD_PRELOAD="$out/serial-shim.so"
if [ -z "${DISPLAY:-}" ]; then xvfb-run -a "$@"; else "$@"; fi
rc=$?
kill $drive 2>/dev/null
wait $drive 2>/dev/null
exit $rc

#!/usr/bin/env bash
# Runs COMMAND with the panel stand-in on a pseudo-terminal that the configurator finds as a COM
# port (/dev/ttyUSB<n>), the modem-line shim preloaded, and the machine's own serial ports hidden:
# /dev/ttyS* is the console here, so /dev/null is bound over each in a mount namespace of its own.
# Stops what it started when COMMAND ends, and exits with COMMAND's status.
#   run-with-panel.sh [--board-type N] [--address N] [--led NAME=STATE]... [--] COMMAND...
# The stand-in prints a line for each request, to $PANEL_LOG when that is set.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)

options=()
while [ $# -gt 0 ] && [ "${1#--}" != "$1" ]; do
  if [ "$1" = "--" ]; then shift; break; fi
  options+=("$1" "$2"); shift 2
done
[ $# -gt 0 ] || { echo "usage: $0 [panel options] [--] COMMAND..." >&2; exit 2; }

work=$(mktemp -d)
cleanup() {
  kill "${panel_pid:-}" "${socat_pid:-}" 2>/dev/null || true
  rm -f "${port:-}"
  rm -rf "$work"
}
trap cleanup EXIT

gcc -shared -fPIC -O2 -o "$work/modem_lines.so" "$here/modem_lines.c" -ldl
dotnet build "$here/panel.csproj" -nologo -v q -o "$work/panel" > "$work/build.log" || { cat "$work/build.log"; exit 1; }

n=0
while [ -e "/dev/ttyUSB$n" ] || [ -L "/dev/ttyUSB$n" ]; do n=$((n + 1)); done
port=/dev/ttyUSB$n
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$work/panel.pty" &
socat_pid=$!
while [ ! -e "$work/panel.pty" ] || [ ! -e "$port" ]; do sleep 0.1; done
mono "$work/panel/panel.exe" "$work/panel.pty" "${options[@]}" > "${PANEL_LOG:-/dev/stdout}" &
panel_pid=$!

export PANEL_PORT=$port
status=0
unshare -m sh -c 'for p in /dev/ttyS*; do [ -e "$p" ] && mount --bind /dev/null "$p"; done; exec "$@"' \
  sh env LD_PRELOAD="$work/modem_lines.so" "$@" || status=$?
exit $status

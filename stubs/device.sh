#!/bin/bash
# Stand-in for the laser controller at the other end of the serial cable: a loopback that sends
# back every byte it receives, on a socat pseudo-terminal pair whose program end is /dev/ttyUSB0.
# Usage: stubs/device.sh CMD...  builds ptyserial.so, starts the loopback, runs CMD with it
# preloaded (so Mono can open the pseudo-terminal), and stops the loopback when CMD ends.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
work=$(mktemp -d)
gcc -shared -fPIC -o "$work/ptyserial.so" "$here/ptyserial.c" -ldl
socat PTY,link=/dev/ttyUSB0,rawer EXEC:cat &
loopback=$!
trap 'exec 3>&-; kill $loopback 2>/dev/null; rm -rf "$work"' EXIT
for _ in $(seq 50); do [[ -e /dev/ttyUSB0 ]] && break; sleep 0.1; done
# Held open so that the loopback outlives each close of the port by the program.
exec 3<>/dev/ttyUSB0
LD_PRELOAD="$work/ptyserial.so" "$@"

#!/usr/bin/env bash
# Starts EncoSight with the simulated E201-9B interface and encoder (stubs/device/simulator.py);
# arguments go to the simulator. Build first (see README.md). Closing the program unplugs it.
set -eu
cd "$(dirname "$0")"
python3 stubs/device/simulator.py "$@" > /tmp/encosight-simulator.$$ &
simulator=$!
trap 'kill $simulator 2>/dev/null; rm -f /tmp/encosight-simulator.$$' EXIT
until [ -s /tmp/encosight-simulator.$$ ]; do kill -0 $simulator; sleep 0.1; done
LD_PRELOAD="$PWD/stubs/native/build/libptyserial.so" MONO_IOMAP=all mono EncoSightWin/bin/Debug/net48/EncoSightWin.exe

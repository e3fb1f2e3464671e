#!/bin/bash
# Starts the reader system stand-in: a socat pty pair whose program end is linked as
# /dev/ttyUSB0 (or $MRS_PORT) and whose device end DeviceStub.exe answers. The arguments go to
# DeviceStub.exe, e.g. 1:SU232 2:SU232 5:SUHID FFFF='\x02ABC\r'. Ctrl+C or a TERM stops both.
dir=$(cd "$(dirname "$0")" && pwd)
end=$(mktemp -u /tmp/mrs-device.XXXXXX)
socat pty,raw,echo=0,link="${MRS_PORT:-/dev/ttyUSB0}" pty,raw,echo=0,link="$end" &
socat_pid=$!
while [ ! -e "$end" ]; do sleep 0.1; done
mono "$dir/bin/DeviceStub.exe" "$end" "$@" &
device_pid=$!
trap 'kill $socat_pid $device_pid 2>/dev/null; exit 0' INT TERM
wait $device_pid
kill $socat_pid 2>/dev/null

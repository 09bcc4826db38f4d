#!/usr/bin/env bash
# Serial device stand-in: a pty that the program lists and opens as /dev/ttyUSB<n>, and that echoes
# back what it is sent. Run as root (it makes the link in /dev); Ctrl+C or a TERM removes it again.
# Usage: stubs/serial-device.sh [n]   (default 0; never ttyS0, the machine's own line)
set -eu
link=/dev/ttyUSB${1:-0}
exec socat PTY,link="$link",raw,echo=0 EXEC:cat,pty,raw,echo=0

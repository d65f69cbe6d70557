#!/bin/sh
# Starts the servers TelnoNia talks to, on loopback, both serving ROOT: an HTTP file server
# (update and calibration downloads) and an FTP server with login telnonia/telnonia (Debian's
# python3-pyftpdlib). Usage: servers.sh ROOT HTTP_PORT FTP_PORT; prints the two server pids.
mkdir -p "$1"
/usr/bin/python3 -m http.server "$2" --bind 127.0.0.1 --directory "$1" >/dev/null 2>&1 &
echo $!
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$3" -w -d "$1" -u telnonia -P telnonia >/dev/null 2>&1 &
echo $!
sleep 1

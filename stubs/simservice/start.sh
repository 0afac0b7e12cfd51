#!/bin/sh
# Starts the iRacing simulator local service stand-in on 127.0.0.1:32034 (http and https).
# Makes (once) a self-signed certificate for 127.0.0.1 in .cert/ and has Mono trust it (cert-sync --user).
# Argument, if any: the data file (default ../membersite/world.json).
set -e
D="$(cd "$(dirname "$0")" && pwd)"
if [ ! -f "$D/.cert/cert.pem" ]; then
  mkdir -p "$D/.cert"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -keyout "$D/.cert/key.pem" -out "$D/.cert/cert.pem" \
    -subj "/CN=127.0.0.1/O=sim stand-in $$" -addext subjectAltName=IP:127.0.0.1 2>/dev/null
fi
cert-sync --user "$D/.cert/cert.pem" >/dev/null   # idempotent; also redoes a Mono store that was reset
exec python3 "$D/simservice.py" "${1:-$D/../membersite/world.json}" "$D/.cert/cert.pem" "$D/.cert/key.pem"

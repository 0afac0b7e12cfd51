#!/bin/sh
# Starts the iRacing member site stand-in on http://127.0.0.1:8090 with the default data file.
# Arguments, if any, replace the defaults: start.sh [data file] [port]
D="$(cd "$(dirname "$0")" && pwd)"
exec python3 "$D/membersite.py" "${1:-$D/world.json}" "${2:-8090}"

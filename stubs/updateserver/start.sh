#!/usr/bin/env bash
# Stand-in for the update server: static files served on 127.0.0.1 by python3's http.server:
# version.ver (the newer version), changelog.htm, and iRacingFriends_<version>.zip, made here from
# the install folder with the newer version.ver inside, leaving out the updater's own library
# DotNetZip.dll (loaded while update.exe extracts; its code leaves out "Ionic.Zip.dll" for that reason).
# usage: start.sh [version] [port] [install folder]
set -e
here=$(cd "$(dirname "$0")" && pwd)
ver=${1:-0.0.3}
port=${2:-8091}
install=${3:-$here/../../install}
www=$here/www
rm -rf "$www"
mkdir -p "$www"
printf '%s' "$ver" > "$www/version.ver"
sed "s/@VERSION@/$ver/" "$here/changelog.htm" > "$www/changelog.htm"
python3 - "$install" "$www/iRacingFriends_$ver.zip" "$ver" <<'PY'
import os, sys, zipfile
src, dst, ver = sys.argv[1:]
with zipfile.ZipFile(dst, "w", zipfile.ZIP_DEFLATED) as z:
    for name in sorted(os.listdir(src)):
        if os.path.isfile(os.path.join(src, name)) and name not in ("version.ver", "DotNetZip.dll"):
            z.write(os.path.join(src, name), name)
    z.writestr("version.ver", ver)
PY
exec python3 -m http.server "$port" --bind 127.0.0.1 --directory "$www"

#!/usr/bin/env bash
# Starts every stand-in in the background (logs in /tmp/iracingfriends-*.log):
# the member site and status feed (127.0.0.1:8090), the simulator's local service (127.0.0.1:32034)
# and the update server (127.0.0.1:8091, serving version 0.0.3 made from install/).
here=$(cd "$(dirname "$0")" && pwd)
# the update's zip carries the client's config: point it at the member-site stand-in first
sed -i 's#https://members.iracing.com#http://127.0.0.1:8090#; s#https://status.iracing.com/status.json#http://127.0.0.1:8090/status.json#' "$here/../install/iRacingOnlineStatus.exe.config"
nohup "$here/membersite/start.sh" > /tmp/iracingfriends-membersite.log 2>&1 &
nohup "$here/simservice/start.sh" > /tmp/iracingfriends-simservice.log 2>&1 &
nohup "$here/updateserver/start.sh" 0.0.3 8091 "$here/../install" > /tmp/iracingfriends-updateserver.log 2>&1 &
sleep 2
echo "stand-ins started: member site http://127.0.0.1:8090, simulator 127.0.0.1:32034, update server http://127.0.0.1:8091"

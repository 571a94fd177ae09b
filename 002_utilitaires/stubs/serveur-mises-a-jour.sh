#!/usr/bin/env bash
# Stand-in for the update server updates.example (a host that does not exist here): points the name at
# this machine in /etc/hosts and serves stubs/updates.example/ on port 80 with Python's http.server. The
# installer it hands out is the stand-in of stubs/rememarage, copied in from its build.
set -e
cd "$(dirname "$0")"
grep -q ' updates.example$' /etc/hosts || echo '127.0.0.1 updates.example' >> /etc/hosts
cp rememarage/bin/Debug/net48/rememarage.exe updates.example/setup/installateur.exe
exec python3 -m http.server 80 --bind 127.0.0.1 --directory updates.example

#!/usr/bin/env bash
# Starts the utilitaire here, among the stand-ins of stubs/: the player's data folder ($1, by default
# ~/donnees-utilitaire, laid out once by lecteur-media.sh), rememarage.exe beside the utilitaire's exe,
# and the update server. Without a display, it runs under Xvfb.
set -e
cd "$(dirname "$0")/.."
donnees=$(realpath -m "${1:-$HOME/donnees-utilitaire}")
dotnet build utilitaires.csproj -nologo -v q
dotnet build stubs/rememarage -nologo -v q
[ -d "$donnees/lecteur média" ] || bash stubs/lecteur-media.sh "$donnees"
cp stubs/rememarage/bin/Debug/net48/rememarage.exe bin/Debug/net48/
bash stubs/serveur-mises-a-jour.sh 2>/dev/null & serveur=$!
trap 'kill $serveur 2>/dev/null' EXIT
export XDG_CONFIG_HOME=$donnees MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then mono bin/Debug/net48/utilitaires.exe; else xvfb-run -a mono bin/Debug/net48/utilitaires.exe; fi

#!/usr/bin/env bash
# Stand-in for the player "lecteur média" (a host program that is not rebuilt here): lays out its data
# folder as the player leaves it for the utilitaire. Usage: lecteur-media.sh FOLDER
set -e
mkdir -p "$1/lecteur média/paramètres/widgets" "$1/lecteur média backup/configuration" "$1/lecteur média backup/mes backup"
echo 1 > "$1/lecteur média/théme.txt"
printf '0\n0\n' > "$1/lecteur média backup/configuration/utilitaire.txt"

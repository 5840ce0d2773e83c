#!/usr/bin/env bash
# Uploads a release folder (made by the main window's Create Release) to the DUMP site that sites.sh
# runs: upload.sh <folder> puts its files into /<folder name>/ there over implicit TLS.
set -e
dir=${1%/}
name=$(basename "$dir")
for f in "$dir"/*; do
  curl -sS --ftp-create-dirs -T "$f" -u mp3ftp:mp3ftp-pass "ftps://127.0.0.1:2990/$name/"
done
echo "uploaded $name to DUMP"

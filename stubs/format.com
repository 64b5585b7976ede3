#!/bin/sh
# Stand-in for Windows' format.com, for the tests: the folder named as the drive (first argument)
# plays the drive, and formatting it empties it. It fails when there is no such folder. The other
# arguments (/FS:FAT32 /V:label /Q /Y) are taken as given.
drive=$(printf '%s' "$1" | tr '\\' '/')
if [ ! -d "$drive" ]; then
    echo "Invalid drive specification." >&2
    exit 4
fi
echo "Insert new disk for drive $1"
echo "and press ENTER when ready..."
read -r answer || true
find "$drive" -mindepth 1 -delete || exit 4
echo "Format complete."

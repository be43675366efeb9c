#!/bin/bash
# Installs BibleMax's sample data into DEST (the program's data folder): data/<folder>/<name>.sql becomes DEST/<folder>/<name>.bix
# (or the file its first line names, "-- target: <file>"), other files are copied, and the case links are made. Re-runnable.
set -euo pipefail

if [ $# -ne 1 ]; then
    echo "usage: $0 DEST" >&2
    exit 2
fi
DEST=$1
SRC=$(cd "$(dirname "$0")" && pwd)
command -v sqlite3 >/dev/null || { echo "$0: sqlite3 is needed (apt-get install sqlite3)" >&2; exit 1; }

# The folders the program ensures (ModuleInitiator.EnsureAllFoldersExist), Data (personal.mdb) and InterFaith.
FOLDERS="bibles Commentaries maps other References OKtoDelete devotionals books Data InterFaith"

# Case links: "<folder or folder/file as created> <other spelling in the same folder>" (the code spells these both ways).
LINKS="
bibles Bibles
Commentaries commentaries
maps Maps
other Other
References references
OKtoDelete OkToDelete
OKtoDelete oktodelete
devotionals Devotionals
books Books
Data data
InterFaith interfaith
Data/personal.mdb Personal.mdb
References/VerseMatrix.bix versematrix.BIX
maps/dore.bix Dore.bix
"

mkdir -p "$DEST"
DEST=$(cd "$DEST" && pwd)
for f in $FOLDERS; do
    mkdir -p "$DEST/$f"
done

# Build the databases and copy the plain files.
cd "$SRC"
find . -mindepth 2 -type f | sort | while read -r file; do
    file=${file#./}
    dir=$(dirname "$file")
    mkdir -p "$DEST/$dir"
    case "$file" in
    *.sql)
        target=$(sed -n '1s/^-- *target: *\([^ ]*\) *$/\1/p' "$file")
        [ -n "$target" ] || target=$(basename "$file" .sql).bix
        tmp="$DEST/$dir/.$target.tmp"
        rm -f "$tmp"
        if ! sqlite3 -bail "$tmp" < "$file"; then
            rm -f "$tmp"
            echo "$0: $file failed" >&2
            exit 1
        fi
        mv -f "$tmp" "$DEST/$dir/$target"
        ;;
    *)
        cp -f "$file" "$DEST/$file"
        ;;
    esac
done

# Blank placeholder pictures (a white 64x48 JPEG) where the code reads picture files: the historical picture maps
# (maps/*.jpg, one with an upper-case extension as Windows names some) and two Holy Land albums (maps/HolyLand/<album>/).
PLACEHOLDER=/9j/2wBDAAEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQH/wAALCAAwAEABAREA/8QAFQAAAgAAAAAAAAAAAAAAAAAAAAr/xAAUEAEAAAAAAAAAAAAAAAAAAAAA/9oACAEBAAA/AH+AAAAAAAAAAAAAAAAAAAAAAAA//9k=
PICTURES="maps/Ancient_Jerusalem.jpg maps/The_Holy_Land_in_the_Time_of_Christ.jpg maps/Journeys_of_Paul.JPG
maps/HolyLand/Jerusalem/Dome_of_the_Rock.jpg maps/HolyLand/Jerusalem/Mount_of_Olives.jpg maps/HolyLand/Jerusalem/Western_Wall.jpg
maps/HolyLand/Galilee/Sea_of_Galilee.jpg maps/HolyLand/Galilee/Capernaum.jpg"
for picture in $PICTURES; do
    mkdir -p "$DEST/$(dirname "$picture")"
    echo "$PLACEHOLDER" | base64 -d > "$DEST/$picture"
done

# Make each other spelling a symbolic link to the one created (relative, so DEST can move).
echo "$LINKS" | while read -r real alias; do
    [ -n "$real" ] || continue
    parent=$(dirname "$real")
    name=$(basename "$real")
    [ -e "$DEST/$real" ] || continue
    link="$DEST/$parent/$alias"
    if [ -e "$link" ] && [ ! -L "$link" ]; then
        # the same entry on a case-insensitive file system: nothing to do
        [ "$link" -ef "$DEST/$real" ] && continue
        # a real folder made under the other spelling (e.g. by an earlier run of the program): move its files over
        if [ -d "$link" ] && [ -d "$DEST/$real" ]; then
            cp -a "$link/." "$DEST/$real/"
            rm -rf "$link"
        else
            rm -f "$link"
        fi
    fi
    ln -sfn "$name" "$link"
done

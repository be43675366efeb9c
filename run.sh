#!/bin/bash
# Builds BibleMax, installs the sample data into the data folder when it is not there, and starts the program.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
export XDG_DATA_HOME="${XDG_DATA_HOME:-$HOME/.local/share}"
dotnet build BibleMax.csproj -nologo -v q
DATA="$XDG_DATA_HOME/BibleMax"
if [ -x data/install.sh ] && [ ! -d "$DATA/bibles" ]; then
    data/install.sh "$DATA"
fi
# --- the stand-in of the maker's web site (stubs/site: download list and package, sign-up, CD offer,
# community and help pages) on http://localhost:8765/, in the background until the program (this process, after exec) ends ---
SITE_PID=$(stubs/site/start.sh --until $$)
[ -z "$SITE_PID" ] || echo "The site stand-in serves http://localhost:8765/ (process $SITE_PID)."
# ---
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a mono bin/Debug/net48/BibleMax.exe
fi
exec mono bin/Debug/net48/BibleMax.exe

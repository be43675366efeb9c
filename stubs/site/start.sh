#!/bin/bash
# Starts the stand-in of the maker's web site: builds its generated files (build.sh), then serves stubs/site on
# http://localhost:8765/ (the address App.config's URLs name) with python3's http.server, in the background, unless
# something already answers there. Prints the server's process id when it starts one. With "--until PID" the server
# it starts ends once that process has ended. run.sh, .ci/run and the tests run it.
set -euo pipefail
SITE=$(cd "$(dirname "$0")" && pwd)
PORT=8765
UNTIL=
if [ "${1:-}" = "--until" ]; then
    UNTIL=$2
fi

"$SITE/build.sh"

answers() {
    python3 -c "import socket, sys; s = socket.socket(); s.settimeout(1); sys.exit(s.connect_ex(('127.0.0.1', $PORT)))"
}

if answers; then
    exit 0
fi
nohup python3 -m http.server "$PORT" --bind 127.0.0.1 --directory "$SITE" > /dev/null 2>&1 < /dev/null &
pid=$!
if [ -n "$UNTIL" ]; then
    (while kill -0 "$UNTIL" 2> /dev/null; do sleep 1; done; kill "$pid" 2> /dev/null) > /dev/null 2>&1 < /dev/null &
fi
for _ in $(seq 50); do
    if answers; then
        echo "$pid"
        exit 0
    fi
    sleep 0.1
done
echo "$0: the site did not start on port $PORT" >&2
exit 1

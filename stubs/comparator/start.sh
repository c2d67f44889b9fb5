#!/bin/bash
# Starts the stand-in for the frequency comparator (频标比对仪) device, written
# for this project: builds the LD_PRELOAD shim, runs comparator.py in the
# background and prints the absolute path of libptyshim.so.
# Usage: bash stubs/comparator/start.sh [dir [comparator.py options, e.g. --period 0.25]]
#        (default dir: /tmp/rbfreq)
# Stop:  kill "$(cat <dir>/comparator.pid)"
set -e
here="$(cd "$(dirname "$0")" && pwd)"
dir="${1:-/tmp/rbfreq}"
mkdir -p "$dir" "$here/build"
dir="$(cd "$dir" && pwd)"
shim="$here/build/libptyshim.so"

if [ ! -f "$shim" ] || [ "$here/ptyshim.c" -nt "$shim" ]; then
    gcc -shared -fPIC -o "$shim" "$here/ptyshim.c" -ldl >&2
fi

pidfile="$dir/comparator.pid"
if [ -f "$pidfile" ]; then
    old="$(cat "$pidfile")"
    if [ -n "$old" ] && kill -0 "$old" 2>/dev/null; then
        kill "$old"
        for _ in $(seq 50); do kill -0 "$old" 2>/dev/null || break; sleep 0.1; done
    fi
    rm -f "$pidfile"
fi

shift || true
nohup python3 "$here/comparator.py" --dir "$dir" "$@" >"$dir/comparator.log" 2>&1 </dev/null &
echo $! >"$pidfile"

for _ in $(seq 100); do
    ok=1
    for n in 1 2 3 4 5; do [ -L "$dir/ttyCH$n" ] || ok=0; done
    [ $ok = 1 ] && break
    kill -0 "$(cat "$pidfile")" 2>/dev/null || { echo "comparator.py died, see $dir/comparator.log" >&2; exit 1; }
    sleep 0.1
done
[ $ok = 1 ] || { echo "links did not appear in $dir" >&2; exit 1; }
echo "$shim"

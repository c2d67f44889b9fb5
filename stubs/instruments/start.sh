#!/usr/bin/env bash
# Stand-in instruments, written for this project: starts instruments.py (signal source and
# counter on 127.0.0.1) in the background and waits until both ports accept connections.
#   start.sh [dir]      dir (default /tmp/rbfreq) gets instruments.pid and instruments.log
#   ports: 56010 (source) and 56011 (counter), as in stubs/Visa/visa.conf
#   stop:  kill "$(cat /tmp/rbfreq/instruments.pid)"
set -eu
dir="${1:-/tmp/rbfreq}"
here="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$dir"
pidfile="$dir/instruments.pid"

# True while the pid runs instruments.py (an exited one, even a zombie, has an empty cmdline).
running() { grep -q instruments.py "/proc/$1/cmdline" 2>/dev/null; }

# Stop an earlier instance, only if the pid file still names instruments.py.
if [ -f "$pidfile" ]; then
    old="$(cat "$pidfile")"
    if [ -n "$old" ] && running "$old"; then
        kill "$old"
        for _ in $(seq 50); do running "$old" || break; sleep 0.1; done
    fi
    rm -f "$pidfile"
fi

nohup python3 -u "$here/instruments.py" >"$dir/instruments.log" 2>&1 </dev/null &
echo $! >"$pidfile"

port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
for _ in $(seq 100); do
    if port_open 56010 && port_open 56011; then
        echo "instruments running, pid $(cat "$pidfile"), log $dir/instruments.log"
        exit 0
    fi
    kill -0 "$(cat "$pidfile")" 2>/dev/null || break   # our own child: bash reaps it when it exits
    sleep 0.1
done
echo "instruments did not start; see $dir/instruments.log" >&2
cat "$dir/instruments.log" >&2
exit 1

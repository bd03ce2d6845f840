#!/bin/bash
# run-device.sh: starts the stand-in ST scoreboard (stubs/device/scoreboard.py, not the real
# device) on a pty that socat links as /dev/ttyUSB<n>, builds the LD_PRELOAD shim ptyshim.so that
# Mono's SerialPort needs to open a pty, and says how to start IxreNo against it.
#   run-device.sh [start] [--link /dev/ttyUSB0] [scoreboard.py options]   start in the background
#   run-device.sh fg      [--link /dev/ttyUSB0] [scoreboard.py options]   run in the foreground
#   run-device.sh stop    [--link /dev/ttyUSB0]                           stop it
# scoreboard.py --help lists its options (--platform, --others, --version P=V, --down ...).
set -e
here=$(cd "$(dirname "$0")" && pwd)
repo=$(cd "$here/../.." && pwd)
cmd=start
case "$1" in start|stop|fg) cmd=$1; shift ;; esac
link=/dev/ttyUSB0
args=()
while [ $# -gt 0 ]; do
    case "$1" in
        --link) link=$2; shift 2 ;;
        --link=*) link=${1#--link=}; shift ;;
        *) args+=("$1"); shift ;;
    esac
done
rundir=/tmp/ixreno-device-$(basename "$link")
pidfile=$rundir/scoreboard.pid
logfile=$rundir/scoreboard.log

running() { [ -f "$pidfile" ] && kill -0 "$(cat "$pidfile")" 2>/dev/null; }

stop() {
    if running; then
        pid=$(cat "$pidfile")
        kill "$pid"
        for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
        if kill -0 "$pid" 2>/dev/null; then
            kill -9 "$pid"
            [ -f "$rundir/socat.pid" ] && kill "$(cat "$rundir/socat.pid")" 2>/dev/null || true
            [ -L "$link" ] && rm -f "$link"
        fi
        echo "stand-in on $link stopped"
    else
        echo "no stand-in running on $link"
    fi
    rm -f "$pidfile"
}

if [ "$cmd" = stop ]; then stop; exit 0; fi

for tool in socat gcc python3; do
    command -v $tool >/dev/null || { echo "run-device.sh: $tool is missing (apt-get install $tool)" >&2; exit 1; }
done
if [ ! -f "$here/ptyshim.so" ] || [ "$here/ptyshim.c" -nt "$here/ptyshim.so" ]; then
    gcc -shared -fPIC -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl
fi
if running; then
    echo "a stand-in already runs on $link (pid $(cat "$pidfile")); run-device.sh stop --link $link first" >&2
    exit 1
fi
mkdir -p "$rundir"

if [ "$cmd" = fg ]; then
    exec python3 "$here/scoreboard.py" --link "$link" --rundir "$rundir" "${args[@]}"
fi

setsid python3 "$here/scoreboard.py" --link "$link" --rundir "$rundir" "${args[@]}" >"$logfile" 2>&1 < /dev/null &
echo $! > "$pidfile"
for _ in $(seq 50); do [ -e "$link" ] && break; running || break; sleep 0.1; done
if [ ! -e "$link" ]; then
    echo "run-device.sh: the stand-in did not come up; its log ($logfile):" >&2
    cat "$logfile" >&2
    stop >/dev/null
    exit 1
fi

exe=$(find "$repo/src/bin" -name IxreNo.exe 2>/dev/null | head -1)
outdir=$(dirname "${exe:-$repo/src/bin/Debug/net48/IxreNo.exe}")
echo "stand-in device running on $link -> $(readlink "$link") (pid $(cat "$pidfile"), log $logfile)"
sed -n 's/^.*started: /  code blocks: /p' "$logfile"
echo "start the program against it, from its output folder (it reads ./firmware/*.hex there):"
echo "  cd '$outdir'"
echo "  [ -d firmware ] || cp -r '$repo/stubs/firmware' firmware"
echo "  LD_PRELOAD='$here/ptyshim.so' mono IxreNo.exe"
echo "stop the stand-in with: bash '$here/run-device.sh' stop --link $link"

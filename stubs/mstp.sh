#!/bin/bash
# Stand-in for an MS/TP line with BACnet devices on it: a pty pair from socat (/dev/ttyBAC0 for the
# program, /dev/ttyBAC1 for the devices) and MSTPDevice.exe hosting stubs/devices/*.txt, in name
# order, as master stations 13, 11, 12 (each its MAC address, property 9700). The LD_PRELOAD library stubs/ptyioctl stands in for the
# serial adapter's modem lines.
#   stubs/mstp.sh up | down | status
# Both are idempotent. PIDs and logs go to $MSTP_RUN_DIR (default /tmp/mstp-stub). Settings:
# MSTP_BAUD (38400), MSTP_STATIONS ("13 11 12"), MSTP_MAX_MASTER (15: the devices poll for masters
# up to this address, and the program's MAC must be at most this; with 127 a program that comes
# to a running line waits about a minute before the devices poll it into the token ring).
set -u
here=$(cd "$(dirname "$0")" && pwd)
run=${MSTP_RUN_DIR:-/tmp/mstp-stub}
baud=${MSTP_BAUD:-38400}
read -r -a stations <<< "${MSTP_STATIONS:-13 11 12}"
maxmaster=${MSTP_MAX_MASTER:-15}
lib=$here/ptyioctl/libptyioctl.so
exe=$here/MSTPDevice/bin/Debug/net48/MSTPDevice.exe

alive() { [ -f "$run/$1.pid" ] && kill -0 "$(cat "$run/$1.pid")" 2>/dev/null; }

stop() {
    if alive "$1"; then
        local pid
        pid=$(cat "$run/$1.pid")
        kill "$pid"
        for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
    fi
    rm -f "$run/$1.pid"
}

up() {
    mkdir -p "$run"
    if [ ! -f "$lib" ] || [ "$here/ptyioctl/ptyioctl.c" -nt "$lib" ]; then
        gcc -shared -fPIC -O2 -o "$lib" "$here/ptyioctl/ptyioctl.c" -ldl || exit 1
    fi
    if [ ! -f "$exe" ] || [ -n "$(find "$here/MSTPDevice" "$here/BACnetDevice" -name '*.cs*' -newer "$exe" -not -path '*/obj/*')" ]; then
        dotnet build "$here/MSTPDevice/MSTPDevice.csproj" >"$run/build.log" 2>&1 || { cat "$run/build.log"; exit 1; }
    fi
    if ! alive socat; then
        stop device                     # it would hold the old pty
        socat pty,raw,echo=0,link=/dev/ttyBAC0 pty,raw,echo=0,link=/dev/ttyBAC1 >"$run/socat.log" 2>&1 &
        echo $! >"$run/socat.pid"
        for _ in $(seq 50); do [ -e /dev/ttyBAC0 ] && [ -e /dev/ttyBAC1 ] && break; sleep 0.1; done
        [ -e /dev/ttyBAC1 ] || { echo "mstp.sh: socat made no /dev/ttyBAC1" >&2; cat "$run/socat.log" >&2; exit 1; }
    fi
    if ! alive device; then
        local args=() i=0 f
        for f in "$here"/devices/*.txt; do
            [ "$i" -lt "${#stations[@]}" ] || break
            args+=("${stations[$i]}" "$f")
            i=$((i + 1))
        done
        LD_PRELOAD=$lib mono "$exe" --max-master "$maxmaster" /dev/ttyBAC1 "$baud" "${args[@]}" >"$run/device.log" 2>&1 &
        echo $! >"$run/device.pid"
        for _ in $(seq 100); do grep -q "MS/TP on" "$run/device.log" && break; alive device || break; sleep 0.1; done
        alive device || { echo "mstp.sh: MSTPDevice.exe did not start" >&2; cat "$run/device.log" >&2; exit 1; }
    fi
    echo "MS/TP line up: program side /dev/ttyBAC0, devices in $run/device.log"
}

case "${1:-}" in
    up) up ;;
    down) stop device; stop socat; echo "MS/TP line down" ;;
    status) for n in socat device; do if alive "$n"; then echo "$n running, pid $(cat "$run/$n.pid")"; else echo "$n stopped"; fi; done ;;
    *) echo "usage: $0 up|down|status" >&2; exit 2 ;;
esac

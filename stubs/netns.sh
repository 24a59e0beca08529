#!/bin/bash
# Stand-in for the BACnet/IP network with its devices: a bridge and one network namespace per device.
#
#   stubs/netns.sh up     build BACnetDevice.exe if missing, create bridge bacbr0 (10.47.208.1/24 on
#                         the host) and namespaces bacdev1..3 (10.47.208.11..13), start one device each
#   stubs/netns.sh down   stop those device processes (by their recorded PIDs), remove namespaces and bridge
#   stubs/netns.sh status show namespaces, addresses and device processes
#
# Run as root. up is idempotent (a second up restarts nothing that runs); down then up starts afresh.
# Device logs and PIDs: $BACNET_STUB_RUN (default /tmp/bacnet-stubs)/<namespace>.log|.pid
set -u

HERE="$(cd "$(dirname "$0")" && pwd)"
RUN="${BACNET_STUB_RUN:-/tmp/bacnet-stubs}"
EXE="$HERE/BACnetDevice/bin/Debug/net48/BACnetDevice.exe"
BRIDGE=bacbr0
HOST_ADDR=10.47.208.1/24
# namespace  host-side veth  device address  data file
DEVICES="bacdev1 bacv1 10.47.208.11 rtos2408.txt
bacdev2 bacv2 10.47.208.12 st1610.txt
bacdev3 bacv3 10.47.208.13 generic.txt"

die() { echo "netns.sh: $*" >&2; exit 1; }

running() {   # running NS -> true when the recorded PID is alive and is a BACnetDevice.exe
    local pidf="$RUN/$1.pid"
    [ -f "$pidf" ] && grep -qa BACnetDevice.exe "/proc/$(cat "$pidf")/cmdline" 2>/dev/null
}

up() {
    [ "$(id -u)" = 0 ] || die "run as root"
    if [ ! -f "$EXE" ]; then
        dotnet build "$HERE/BACnetDevice/BACnetDevice.csproj" -nologo -v q >/dev/null || die "build of BACnetDevice failed"
    fi
    mkdir -p "$RUN"
    if ! ip link show "$BRIDGE" >/dev/null 2>&1; then
        ip link add "$BRIDGE" type bridge || die "cannot create bridge"
    fi
    ip addr replace "$HOST_ADDR" brd + dev "$BRIDGE"
    ip link set "$BRIDGE" up
    while read -r ns veth addr file; do
        if ! ip netns list | grep -qw "^$ns"; then
            ip netns add "$ns" || die "cannot create namespace $ns"
        fi
        if ! ip link show "$veth" >/dev/null 2>&1; then
            ip link add "$veth" type veth peer name eth0 netns "$ns" || die "cannot create veth $veth"
        fi
        ip link set "$veth" master "$BRIDGE"
        ip link set "$veth" up
        ip -n "$ns" link set lo up
        ip -n "$ns" addr replace "$addr/24" brd + dev eth0
        ip -n "$ns" link set eth0 up
        if running "$ns"; then
            echo "$ns: $addr device already running (pid $(cat "$RUN/$ns.pid"))"
            continue
        fi
        # ip netns exec keeps the PID of the process it starts, so $! is the device's PID.
        ip netns exec "$ns" mono "$EXE" --bind 0.0.0.0 "$HERE/devices/$file" >"$RUN/$ns.log" 2>&1 &
        echo $! >"$RUN/$ns.pid"
        echo "$ns: $addr $file (pid $!)"
    done <<<"$DEVICES"
    # wait until every device has bound its port
    for i in $(seq 1 50); do
        n=$(grep -l "listening on UDP" "$RUN"/bacdev*.log 2>/dev/null | wc -l)
        [ "$n" -ge 3 ] && return 0
        sleep 0.2
    done
    die "devices did not start; see $RUN/*.log"
}

down() {
    [ "$(id -u)" = 0 ] || die "run as root"
    while read -r ns veth addr file; do
        if running "$ns"; then
            pid="$(cat "$RUN/$ns.pid")"
            kill "$pid"
            for i in $(seq 1 25); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
            kill -9 "$pid" 2>/dev/null
        fi
        rm -f "$RUN/$ns.pid"
        ip link del "$veth" 2>/dev/null
        ip netns del "$ns" 2>/dev/null
    done <<<"$DEVICES"
    ip link del "$BRIDGE" 2>/dev/null
    return 0
}

status() {
    ip -br addr show "$BRIDGE" 2>/dev/null || echo "no bridge $BRIDGE"
    while read -r ns veth addr file; do
        if running "$ns"; then state="running (pid $(cat "$RUN/$ns.pid"))"; else state="not running"; fi
        echo "$ns $addr $file: $state"
    done <<<"$DEVICES"
}

case "${1:-}" in
    up) up ;;
    down) down ;;
    status) status ;;
    *) echo "usage: $0 up|down|status" >&2; exit 2 ;;
esac

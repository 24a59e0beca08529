#!/usr/bin/env bash
# Starts the program: builds it, brings the stand-in devices up (BACnet/IP on 10.47.208.0/24 and
# MS/TP on the pty /dev/ttyBAC0; needs root), then runs it from its output folder under the
# user's display, or under xvfb-run where there is none.
set -eu
cd "$(dirname "$0")"
dotnet build ConfigSOLMEVIA.csproj -v q -nologo -clp:ErrorsOnly
bash stubs/netns.sh up
bash stubs/mstp.sh up
lib=$PWD/stubs/ptyioctl/libptyioctl.so
cd bin/Debug/net48
export MONO_IOMAP=all LD_PRELOAD=$lib
if [ -n "${DISPLAY:-}" ]; then
    mono ConfigSOLMEVIA.exe
else
    xvfb-run -a mono ConfigSOLMEVIA.exe
fi

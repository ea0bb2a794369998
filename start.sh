#!/usr/bin/env bash
# Builds GrayWolf.exe and starts it under Mono (Program.Main), on an Xvfb display of its own when
# there is no display. Arguments are passed on: "./start.sh N1 N2" runs the registration check.
set -u
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb || exit 1
fi
dotnet build GrayWolf/GrayWolf.csproj -nologo -v q || exit 1
cd GrayWolf/bin/Debug/net48
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a mono GrayWolf.exe "$@"
fi
exec mono GrayWolf.exe "$@"

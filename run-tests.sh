#!/usr/bin/env bash
# Installs what is missing (Mono and Xvfb, from Debian), builds the whole solution and runs every
# test under Mono with xunit.console, on an Xvfb display that it starts and stops itself.
# Prints "N passed, N failed" last; exits non-zero when a test fails or none ran.
set -u
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb || exit 1
fi
dotnet build GrayWolf.sln -nologo -v q || exit 1

display=":$((100 + RANDOM % 400))"
Xvfb "$display" -screen 0 1280x1024x24 >/dev/null 2>&1 &
xvfb=$!
trap 'kill $xvfb 2>/dev/null' EXIT
sleep 2

runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
output=$(mktemp)
DISPLAY="$display" MONO_IOMAP=all mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -noshadow 2>&1 | tee "$output"

summary=$(grep -oE "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$output" | tail -n 1)
rm -f "$output"
read -r total errors failed skipped <<<"$(echo "$summary" | grep -oE "[0-9]+" | tr '\n' ' ')"
total=${total:-0}; errors=${errors:-0}; failed=${failed:-0}; skipped=${skipped:-0}
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
[ "$total" -gt 0 ] && [ "$((failed + errors))" -eq 0 ]

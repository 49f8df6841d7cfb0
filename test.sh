#!/usr/bin/env bash
# Installs what is missing, builds, and runs the tests under a virtual X display, with a registry of
# their own.
set -euo pipefail
cd "$(dirname "$0")"
missing=""
for package in mono-devel xvfb xauth cabextract; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi
dotnet build tests/VisoneNote.Tests.csproj
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
registry=$(mktemp -d)
log=$(mktemp)
status=0
HOME=$registry MONO_REGISTRY_PATH=$registry/machine xvfb-run -a -s "-screen 0 1024x768x24" \
    mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/VisoneNote.Tests.dll -noshadow | tee "$log" || status=$?
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' "$log" | tail -n 1 | tr -dc '0-9 ')
[ -n "$summary" ] || exit 1
read -r total errors failed <<< "$summary"
echo "tests: $((total - errors - failed)) passed, $((errors + failed)) failed"
exit $status

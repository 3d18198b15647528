#!/bin/sh
# Builds the program and its tests, then runs the tests under Mono (on a virtual display when
# there is none, since the tests open windows and draw with OpenGL).
set -e
cd "$(dirname "$0")/.."
dotnet build tests/JeuDeMaterielAuthentique.Tests.csproj -nologo -v q
runner="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3" -name xunit.console.exe -path '*net48*' | head -n 1)"
run="mono $runner tests/bin/Debug/net48/JeuDeMaterielAuthentique.Tests.dll -noshadow $*"
if [ -z "$DISPLAY" ]; then
    run="xvfb-run -a -s \"-screen 0 1280x1024x24\" $run"
fi
status=0
eval "$run" > tests/bin/output.txt 2>&1 || status=$?
cat tests/bin/output.txt
# The closing line: passed and failed counts from the runner's summary.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' tests/bin/output.txt |
    awk '{ printf "%d passed, %d failed, %d skipped\n", $1 - $2 - $3 - $4, $2 + $3, $4 }'
exit $status

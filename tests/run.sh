#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono inside Xvfb and prints
# "N passed, N failed". Exits non-zero when a test fails or the build breaks.
set -euo pipefail
cd "$(dirname "$0")/.."

dotnet build tests/Free_Screenshot_Tool.Tests/Free_Screenshot_Tool.Tests.csproj -nologo -v q

packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
work=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null || true; rm -rf "$work"' EXIT

# The tests' settings and stand-in folders stay out of the user's own.
export MONO_IOMAP=all XDG_CONFIG_HOME="$work/config" XDG_DATA_HOME="$work/data"

# A local S3 server for the S3 uploader's test; the SDK is pointed at it by its own variable.
if command -v moto_server >/dev/null 2>&1; then
    moto_server -p 5055 >"$work/moto.log" 2>&1 &
    export AWS_ENDPOINT_URL_S3=http://127.0.0.1:5055
    for _ in $(seq 50); do curl -s -o /dev/null http://127.0.0.1:5055 && break; sleep 0.2; done
fi

# The runner sits beside the tests and runs them in its own domain, so the program's folder is the
# tests' folder and no domain unload waits on the forms' threads.
bin=tests/Free_Screenshot_Tool.Tests/bin/Debug/net48
cp -n "$(dirname "$runner")"/* "$bin"/
status=0
xvfb-run -a mono "$bin/xunit.console.exe" "$bin/Free_Screenshot_Tool.Tests.dll" \
    -parallel none -noappdomain -xml "$work/results.xml" || status=$?
python3 - "$work/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $status

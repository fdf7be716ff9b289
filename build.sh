#!/usr/bin/env bash
# Builds every part of the solution, then runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build BPM2014.sln -c Debug -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
results=$(mktemp)
status=0
mono "$runner" tests/BPM2014.Tests/bin/Debug/net48/BPM2014.Tests.dll -noshadow -parallel none -xml "$results" || status=$?
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
n = lambda k: int(a.get(k) or 0)
print(f"{n('passed')} passed, {n('failed') + n('errors')} failed, {n('skipped')} skipped")
PY
exit $status

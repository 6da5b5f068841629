#!/usr/bin/env bash
# Builds every part (Cash.sln) and runs the tests under Mono; ends with a line "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Cash.sln -c Debug -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
# WinForms under Mono needs a display: a virtual one where there is none.
x=(); [ -n "${DISPLAY:-}" ] || x=(xvfb-run -a -s "-screen 0 1366x768x24")
"${x[@]}" mono "$runner" Cash.Tests/bin/Cash.Tests.dll -noshadow -xml Cash.Tests/bin/results.xml "$@"
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('Cash.Tests/bin/results.xml').getroot().find('assembly')
print('%s passed, %s failed, %s skipped' % (a.get('passed'), int(a.get('failed')) + int(a.get('errors', 0)), a.get('skipped')))
PY
exit $rc

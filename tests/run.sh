#!/usr/bin/env bash
# Builds the program and its tests, runs them under Mono and Xvfb, ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
dotnet build -nologo -v q -clp:NoSummary App.Tests.csproj || { echo "0 passed, 1 failed"; exit 1; }
pkgs=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$pkgs/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
export MONO_IOMAP=all
# A fresh settings folder each run: the program's data folders and settings file start out absent.
export XDG_CONFIG_HOME=$(mktemp -d)
xml=$(mktemp --suffix .xml)
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" bin/Debug/net48/App.Tests.dll -noshadow -parallel none -xml "$xml" "$@"
rc=$?
if [ -s "$xml" ]; then
  echo "results: $xml"
  XML="$xml" python3 - <<'PY'
import os, xml.etree.ElementTree as ET
a = ET.parse(os.environ['XML']).getroot().find('assembly')
t, f, e = int(a.get('total')), int(a.get('failed')), int(a.get('errors', '0'))
print(f"{t - f - int(a.get('skipped'))} passed, {f + e} failed")
PY
else
  echo "0 passed, 1 failed"
fi
exit $rc

#!/usr/bin/env bash
# Installs what the build needs on a clean machine, builds every project and runs all tests.
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! ldconfig -p | grep -q libgdiplus; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel libgdiplus xvfb >/dev/null
fi

export MONO_IOMAP=all
dotnet build AutoMacro.sln -c Release -nologo -v q

runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/bin/Release/Tests.dll -noshadow -xml tests/bin/Release/results.xml
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/bin/Release/results.xml").getroot().find("assembly")
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY

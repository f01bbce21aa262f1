#!/usr/bin/env bash
# Installs what is missing, builds everything and runs every test under Mono and Xvfb.
# The last line it prints is "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"

missing=()
for pkg in mono-devel xvfb xauth libgdiplus; do
  dpkg -s "$pkg" >/dev/null 2>&1 || missing+=("$pkg")
done
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi

dotnet build Project.slnx -c Release -nologo -v q

packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
results=$(mktemp -d)
status=0
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Release/net48/Tests.dll -noappdomain -parallel none -xml "$results/results.xml" || status=$?
python3 - "$results/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
passed = failed = 0
for a in ET.parse(sys.argv[1]).getroot().iter('assembly'):
    passed += int(a.get('passed', 0)); failed += int(a.get('failed', 0)) + int(a.get('errors', 0))
print(f"{passed} passed, {failed} failed")
PY
exit $status

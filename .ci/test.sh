#!/usr/bin/env bash
# Builds the solution, then runs every test assembly of it under Mono and Xvfb; the last line is "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build PelvoTor.sln -c Release -nologo -v q
PKGS=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
DLLS=()
for p in $(dotnet sln PelvoTor.sln list | grep -E '^tests/.*\.csproj$'); do
  DLLS+=("$(dirname "$p")/bin/Release/net48/$(basename "$p" .csproj).dll")
done
[ ${#DLLS[@]} -gt 0 ] || { echo "0 passed, 0 failed"; echo "no test assembly"; exit 1; }
rm -f TestResults.xml
xvfb-run -a -s "-screen 0 1024x768x24" mono "$PKGS/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  "${DLLS[@]}" -noshadow -xml TestResults.xml || true
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    asms = ET.parse('TestResults.xml').getroot().findall('assembly')
except Exception as e:
    print('0 passed, 0 failed'); print('no test results:', e); sys.exit(1)
passed = sum(int(a.get('passed', 0)) for a in asms)
failed = sum(int(a.get('failed', 0)) + int(a.get('errors', 0)) for a in asms)
print(f'{passed} passed, {failed} failed')
sys.exit(1 if failed or not passed else 0)
PY

#!/usr/bin/env bash
# Builds both projects and the tests, runs the tests under Mono on a virtual display, prints "N passed, N failed".
set -o pipefail
cd "$(dirname "$0")/.."
dotnet build -c Release 001_ClassLibrary1c/ClassLibrary1c.csproj -v q -nologo || exit 1
dotnet build -c Release tests/IxneMex.Tests/IxneMex.Tests.csproj -v q -nologo || exit 1
out=tests/IxneMex.Tests/bin/Release/net48
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
xvfb-run -a mono "$runner" "$out/IxneMex.Tests.dll" -noshadow -xml /tmp/ixnemex-tests.xml "$@"
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as E
a = E.parse('/tmp/ixnemex-tests.xml').getroot().find('assembly')
print(f"{a.get('passed')} passed, {a.get('failed')} failed")
PY
exit $rc

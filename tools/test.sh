#!/usr/bin/env bash
# Builds both projects and the tests, runs each test class in its own Mono process (the windows keep static
# state), all on one virtual display (a new one per class could race with the last one's shutdown) that
# does not reset when a class's process leaves it (-noreset: a class connecting during the reset was refused),
# prints "N passed, N failed".
[ -n "$IXNEMEX_XVFB" ] || IXNEMEX_XVFB=1 exec xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" bash "$0" "$@"
cd "$(dirname "$0")/.."
dotnet build -c Release 001_ClassLibrary1c/ClassLibrary1c.csproj -v q -nologo || exit 1
dotnet build -c Release tests/IxneMex.Tests/IxneMex.Tests.csproj -v q -nologo || exit 1
# The e-fatura and accountant portal stand-ins answer for the host names the code calls.
grep -q services.efatura.cv /etc/hosts 2>/dev/null || echo "127.0.0.1 services.efatura.cv" >> /etc/hosts
grep -q www.contabil-portal.example /etc/hosts 2>/dev/null || echo "127.0.0.2 www.contabil-portal.example" >> /etc/hosts
out=tests/IxneMex.Tests/bin/Release/net48
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
results=$(mktemp -d)
rc=0
for f in tests/IxneMex.Tests/*Tests.cs; do
  c=$(basename "$f" .cs)
  timeout 600 mono "$runner" "$out/IxneMex.Tests.dll" -noshadow -class "IxneMex.Tests.$c" -xml "$results/$c.xml" "$@" || rc=1
done
python3 - "$results" <<'PY'
import sys, glob, xml.etree.ElementTree as E
p = f = 0
for x in glob.glob(sys.argv[1] + '/*.xml'):
    for a in E.parse(x).getroot().iter('assembly'):
        p += int(a.get('passed')); f += int(a.get('failed'))
print(f"{p} passed, {f} failed")
PY
exit $rc

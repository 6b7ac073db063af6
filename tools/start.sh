#!/usr/bin/env bash
# Starts the program here: builds it, starts the SQL Server stand-in with the schema, prepares the working
# folder (path.txt points at 127.0.0.1 and the stand-in's port), then runs IxneMex under Mono on the display.
set -e
cd "$(dirname "$0")/.."
root=$PWD
work=${IXNEMEX_HOME:-$root/run}
port=${IXNEMEX_SQL_PORT:-14330}
dotnet build -c Release 002_IxneMex/IxneMex.csproj -v q -nologo >/dev/null
dotnet build -c Release stubs/SqlServer/SqlServer.csproj -v q -nologo >/dev/null
mkdir -p "$work/shuju" "$work/sqldata" "$work/C:/Windows/Fonts"
[ -f "$work/path.txt" ] || printf '127.0.0.1\n%s\nsa\nsa\n' "$port" > "$work/path.txt"
[ -f "$work/empresaid.txt" ] || echo 1 > "$work/empresaid.txt"
[ -f "$work/pc.txt" ] || hostname > "$work/pc.txt"
[ -f "$work/version.txt" ] || echo 1.0 > "$work/version.txt"
for f in /usr/share/fonts/opentype/ipafont-gothic/ipag.ttf /usr/share/fonts/truetype/fonts-japanese-gothic.ttf; do
  if [ -f "$f" ]; then ln -sf "$f" "$work/C:/Windows/Fonts/simfang.ttf"; ln -sf "$f" "$work/C:/Windows/Fonts/SimSun.TTF"; break; fi
done
mono stubs/SqlServer/bin/Release/net48/SqlServerStandIn.exe --port "$port" --data "$work/sqldata" --login sa:sa &
sql=$!
trap 'kill $sql 2>/dev/null' EXIT
sleep 1
cd "$work"
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then mono "$root/002_IxneMex/bin/Release/net48/IxneMex.exe"; else xvfb-run -a mono "$root/002_IxneMex/bin/Release/net48/IxneMex.exe"; fi

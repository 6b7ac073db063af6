#!/usr/bin/env bash
# Starts the program here: builds it, starts the stand-ins (SQL Server, product cloud, e-fatura) on this machine,
# prepares the working folder (path.txt -> 127.0.0.1 and the stand-in's port, settings -> the local product cloud),
# then runs IxneMex under Mono on $DISPLAY (or a virtual one). Run as root: it adds /etc/hosts entries.
set -e
cd "$(dirname "$0")/.."
root=$PWD
work=${IXNEMEX_HOME:-$root/run}
port=${IXNEMEX_SQL_PORT:-14330}
cloud=${IXNEMEX_CLOUD_PORT:-5080}
for p in 002_IxneMex/IxneMex.csproj stubs/SqlServer/SqlServer.csproj stubs/ProductCloud/ProductCloud.csproj stubs/Efatura/Efatura.csproj \
    stubs/Smtp/Smtp.csproj stubs/AccountantPortal/AccountantPortal.csproj; do
  dotnet build -c Release "$p" -v q -nologo >/dev/null
done
mkdir -p "$work/shuju" "$work/sqldata" "$work/C:/Windows/Fonts" "$work/certs"
[ -f "$work/path.txt" ] || printf '127.0.0.1\n%s\nsa\nsa\n' "$port" > "$work/path.txt"
[ -f "$work/empresaid.txt" ] || echo 1 > "$work/empresaid.txt"
[ -f "$work/version.txt" ] || echo 1.0 > "$work/version.txt"
# The PDFs load C:/Windows/Fonts/simfang.ttf and SimSun.TTF (relative paths on Linux): a font with Latin and CJK.
font=/usr/share/fonts/opentype/ipafont-gothic/ipag.ttf
[ -f "$font" ] && ln -sf "$font" "$work/C:/Windows/Fonts/simfang.ttf" && ln -sf "$font" "$work/C:/Windows/Fonts/SimSun.TTF"
python3 - "$work/shuju/shuju3.db" "http://127.0.0.1:$cloud" <<'PY'
import sqlite3, sys
c = sqlite3.connect(sys.argv[1])
c.execute("create table if not exists printerpath(name TEXT, path TEXT, x INTEGER)")
c.execute("delete from printerpath where name='apiUrl'")
c.execute("insert into printerpath values('apiUrl', ?, 0)", (sys.argv[2],))
c.commit()
PY
# e-fatura: the code posts to https://services.efatura.cv; a test CA that Mono trusts signs the stand-in's certificate.
c=$work/certs
if [ ! -f "$c/efatura.pfx" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=IxneMex-Local-CA -keyout "$c/ca.key" -out "$c/ca.pem" 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -subj /CN=services.efatura.cv -keyout "$c/e.key" -out "$c/e.csr" 2>/dev/null
  openssl x509 -req -in "$c/e.csr" -CA "$c/ca.pem" -CAkey "$c/ca.key" -CAcreateserial -days 3650 \
    -extfile <(printf 'subjectAltName=DNS:services.efatura.cv\n') -out "$c/e.pem" 2>/dev/null
  openssl pkcs12 -export -legacy -in "$c/e.pem" -inkey "$c/e.key" -out "$c/efatura.pfx" -passout pass:efatura
fi
# On every start: Mono's user trust store may have been reset since the CA was made.
cert-sync --user "$c/ca.pem" >/dev/null
# The accountant portal (https://www.contabil-portal.example) answers on 127.0.0.2:443 with a certificate of the same CA.
if [ ! -f "$c/portal.pfx" ]; then
  openssl req -newkey rsa:2048 -nodes -subj /CN=www.contabil-portal.example -keyout "$c/p.key" -out "$c/p.csr" 2>/dev/null
  openssl x509 -req -in "$c/p.csr" -CA "$c/ca.pem" -CAkey "$c/ca.key" -CAcreateserial -days 3650 \
    -extfile <(printf 'subjectAltName=DNS:www.contabil-portal.example\n') -out "$c/p.pem" 2>/dev/null
  openssl pkcs12 -export -legacy -in "$c/p.pem" -inkey "$c/p.key" -out "$c/portal.pfx" -passout pass:portal
fi
[ -f "$work/portal.json" ] || echo '{"accountants":[],"links":[]}' > "$work/portal.json"
grep -q services.efatura.cv /etc/hosts || echo "127.0.0.1 services.efatura.cv" >> /etc/hosts
grep -q www.contabil-portal.example /etc/hosts || echo "127.0.0.2 www.contabil-portal.example" >> /etc/hosts
# Receipts that print through PrintDocument go to a CUPS-PDF printer "PDF" (files in ~/PDF), the default printer.
command -v cupsd >/dev/null || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq cups printer-driver-cups-pdf >/dev/null; } || true
if command -v cupsd >/dev/null; then
  pgrep -x cupsd >/dev/null || { cupsd; sleep 1; }
  lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
  lpadmin -d PDF
fi
pids=""
trap 'kill $pids 2>/dev/null' EXIT
mono stubs/SqlServer/bin/Release/net48/SqlServerStandIn.exe --port "$port" --data "$work/sqldata" --login sa:sa & pids="$pids $!"
sleep 1
mono stubs/ProductCloud/bin/Release/net48/ProductCloudStandIn.exe --port "$cloud" \
  --sql "Data Source=127.0.0.1,$port;Initial Catalog=PFS;User ID=sa;Password=sa" & pids="$pids $!"
mono stubs/Efatura/bin/Release/net48/EfaturaStandIn.exe --port 443 --pfx "$c/efatura.pfx" --password efatura & pids="$pids $!"
mono stubs/AccountantPortal/bin/Release/net48/AccountantPortalStandIn.exe --data "$work/portal.json" --pfx "$c/portal.pfx" --password portal & pids="$pids $!"
mono stubs/Smtp/bin/Release/net48/SmtpStandIn.exe --folder "$work/mail" --port 25 & pids="$pids $!"
cd "$work"
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then mono "$root/002_IxneMex/bin/Release/net48/IxneMex.exe"; else xvfb-run -a mono "$root/002_IxneMex/bin/Release/net48/IxneMex.exe"; fi

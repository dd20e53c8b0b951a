#!/usr/bin/env bash
# Starts the stand-in servers (stubs/Servidores: SEFAZ, city NFS-e services, conecta_prosolnet)
# on 127.0.0.1:8085 against the database of stubs/prepara_banco.sh, and an SMTP sink
# (python3-aiosmtpd) on 127.0.0.1:2525; waits until the servers answer.
set -euo pipefail
cd "$(dirname "$0")/.."
# A fresh start: the stand-ins keep what they have seen in memory, the database is reloaded.
pkill -f 'Servidores.exe --porta 8085' || true
pkill -f 'aiosmtpd -n -l 127.0.0.1:2525' || true
sleep 0.5
mono stubs/Servidores/bin/Debug/net48/Servidores.exe --porta 8085 \
  --banco "Host=127.0.0.1;Port=5432;Database=erp;Username=monitor;Password=monitor" > /tmp/servidores.log 2>&1 &
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 > /tmp/smtp.log 2>&1 &
for i in $(seq 1 50); do curl -sf http://127.0.0.1:8085/ >/dev/null && exit 0; sleep 0.2; done
echo "stand-in servers did not start" >&2; exit 1

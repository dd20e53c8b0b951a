#!/usr/bin/env bash
# Stand-in for the user's printer (a device): starts CUPS and makes a cups-pdf queue "PDF" the
# default printer. Mono's print preview (DANFE, NFS-e) draws nothing without an installed printer;
# with this one it shows the page, and what is printed lands as a PDF file (cups-pdf's folder).
set -euo pipefail
pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
for i in $(seq 1 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.2; done
lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF

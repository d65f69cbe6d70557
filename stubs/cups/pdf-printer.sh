#!/bin/sh
# Stand-in for a Windows printer: starts CUPS (Debian's cups) and adds a cups-pdf queue "PDF"
# (printer-driver-cups-pdf) as the default printer, so Mono, which prints through CUPS, has one.
# Each job becomes a PDF in $HOME/PDF of the user who printed (root: /root/PDF).
mkdir -p /run/cups
lpstat -r 2>/dev/null | grep -q "is running" || cupsd
i=0
until lpstat -r 2>/dev/null | grep -q "is running" || [ $i -ge 50 ]; do sleep 0.2; i=$((i+1)); done
lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
lpstat -d

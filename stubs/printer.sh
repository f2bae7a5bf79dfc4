#!/bin/bash
# Stand-in printer for the print jobs: starts cupsd, a listener on 127.0.0.1:9100 (socat) that
# keeps every byte it receives in /tmp/TestPrinter.out, and the raw CUPS queue TestPrinter that
# sends its jobs there.
set -e
pgrep -x cupsd >/dev/null || cupsd
until lpstat -r >/dev/null 2>&1; do sleep 0.2; done
if ! pgrep -f 'TCP-LISTEN:9100' >/dev/null; then
    setsid socat -u TCP-LISTEN:9100,bind=127.0.0.1,reuseaddr,fork OPEN:/tmp/TestPrinter.out,creat,append </dev/null >/dev/null 2>&1 &
fi
lpadmin -p TestPrinter -E -v socket://127.0.0.1:9100

#!/bin/bash
# Starts the desktop program as its users start it (Main with the DSN argument):
#   bash 003_Calrinix/start.sh [RUNDIR]
# RUNDIR (default /tmp/calrinix) holds the database behind DSN CALRINIX; it is made when it has none.
# Without a DISPLAY the program runs on a virtual screen (Xvfb :98). The program's font is drawn in Liberation Sans
# (fonts.conf; package fonts-liberation), whose widths its windows were laid out for.
set -e
root="$(cd "$(dirname "$0")/.." && pwd)"
run="${1:-/tmp/calrinix}"
if [ ! -f "$run/calrinix.mdb" ]; then
    bash "$root/database/make-db.sh" "$run" >/dev/null
fi
export ODBCSYSINI="$(cd "$run" && pwd)" MONO_IOMAP=all LANG=C.UTF-8 FONTCONFIG_FILE="$root/003_Calrinix/fonts.conf"
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :98 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    xvfb=$!
    trap 'kill $xvfb 2>/dev/null || true' EXIT
    export DISPLAY=:98
    sleep 1
fi
cd "$root/bin"
# Application.Restart (after a failed login) starts a new copy that inherits this pipe: the pipe ends, and the
# virtual screen is stopped, only when the last copy has ended
mono calrinix.exe CALRINIX 0 | cat

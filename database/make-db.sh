#!/bin/bash
# Makes a fresh Calrinix database and its ODBC settings in a run folder (nothing goes to /etc).
#   bash database/make-db.sh RUNDIR
# RUNDIR gets: libaccessqlodbc.so (the ODBC shim driver, built from stubs/odbc/shim.c with gcc),
#   calrinix.mdb (SQLite, under the Access file name the backup copies; database/schema.sql + seed.sql), the document folders the database names,
#   odbcinst.ini and odbc.ini (DSN CALRINIX).
# Then: export ODBCSYSINI=<absolute RUNDIR>
# Needs: gcc, unixodbc-dev, libsqliteodbc, sqlite3.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
root="$(dirname "$here")"
run="${1:?usage: make-db.sh RUNDIR}"
mkdir -p "$run"
run="$(cd "$run" && pwd)"

odbcdir="/usr/lib/$(gcc -print-multiarch)/odbc"
shim="$run/libaccessqlodbc.so"
if [ ! -f "$shim" ] || [ "$root/stubs/odbc/shim.c" -nt "$shim" ]; then
    gcc -shared -fPIC -O2 -Wall -o "$shim" "$root/stubs/odbc/shim.c" \
        -Wl,--no-as-needed -L"$odbcdir" -l:libsqlite3odbc.so -Wl,-rpath,"$odbcdir" -ldl
fi

db="$run/calrinix.mdb"
rm -f "$db" "$db-journal"
sqlite3 -bail "$db" < "$here/schema.sql"
sqlite3 -bail "$db" < "$here/seed.sql"
# the document folders beside the database
for d in Stationery Documents RiskAssessments Photos; do mkdir -p "$run/$d"; done
# the stationery pack's folders, one a kind of letter (StationeryType's document filters)
mkdir -p "$run/Stationery/New Starter" "$run/Stationery/Disciplinary" "$run/Stationery/Grievance"
sqlite3 -bail "$db" "UPDATE [documentSettings] SET [stationeryLocation] = '$run/Stationery', [savedDocumentsLocation] = '$run/Documents', [riskAssessmentsLocation] = '$run/RiskAssessments', [savedPhotosLocation] = '$run/Photos'"

sed "s|@SHIM@|$shim|" "$root/stubs/odbc/odbcinst.ini" > "$run/odbcinst.ini"
sed "s|@DB@|$db|" "$root/stubs/odbc/odbc.ini" > "$run/odbc.ini"
echo "made $db; export ODBCSYSINI=$run"

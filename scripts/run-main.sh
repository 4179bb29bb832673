#!/usr/bin/env bash
# Starts the main program (019 myAccomodation.exe) against the SQL Server stand-in. Writes myaccomodation.xml into
# the program folder (where the program reads it) unless one is there, pointing at the stand-in (database
# $MYACC_DBNAME, default myaccomodation; data folder bin/Debug/daten). Without a display the window opens under Xvfb.
# The licence check stays in force: with the licence stand-in (stubs/AccomodLicense) the program shows its licence
# message and the activation dialog, and ends when that is cancelled.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/sqlserver.sh start
source scripts/env.sh
dotnet build 019_myAccomodation/myAccomodation.csproj -clp:ErrorsOnly -nologo

BIN=019_myAccomodation/bin/Debug
SQLSERVER_USER="${SQLSERVER_USER:-sa}"
SQLSERVER_PASSWORD="${SQLSERVER_PASSWORD:-StandIn#1433}"
DBNAME="${MYACC_DBNAME:-myaccomodation}"
if [ ! -s "$BIN/myaccomodation.xml" ]; then
  mkdir -p "$BIN/daten"
  cat >"$BIN/myaccomodation.xml.tmp" <<EOF
<?xml version="1.0"?>
<Einstellungen>
  <dbserver>127.0.0.1</dbserver>
  <dbname>$DBNAME</dbname>
  <usewinlogon>false</usewinlogon>
  <dbuser>$SQLSERVER_USER</dbuser>
  <dbpassword>$SQLSERVER_PASSWORD</dbpassword>
  <data>$(pwd)/$BIN/daten</data>
</Einstellungen>
EOF
  mv "$BIN/myaccomodation.xml.tmp" "$BIN/myaccomodation.xml"
fi

if [ -n "${DISPLAY:-}" ]; then
  mono "$BIN/myAccomodation.exe"
else
  xvfb-run -a mono "$BIN/myAccomodation.exe"
fi

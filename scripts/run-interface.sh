#!/usr/bin/env bash
# Starts the POS interface program (006 myAccomodationInterface) against the SQL Server stand-in and opens its
# main window. Writes myaccomodation.xml into the program folder (where the program reads it) unless one is
# there, pointing at the stand-in (database $MYACC_DBNAME, default myaccomodation), and creates that database
# the way the main program does at its first start when it does not exist yet. The interfaces' settings files
# are kept in the program folder's Schnittstellen/ folder. Without a display the window opens under Xvfb.
# A till for the IP interface: mono stubs/VectronKasse/bin/Debug/VectronKasse.exe --port <port> info <room>
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/sqlserver.sh start
source scripts/env.sh
dotnet build 002_myAccomodation/VersionHandling.csproj -clp:ErrorsOnly -nologo
dotnet build 006_myAccomodationInterface/myAccomodationInterface.csproj -clp:ErrorsOnly -nologo
dotnet build stubs/VectronKasse/VectronKasse.csproj -clp:ErrorsOnly -nologo

BIN=006_myAccomodationInterface/bin/Debug
SERVER=127.0.0.1
SQLSERVER_USER="${SQLSERVER_USER:-sa}"
SQLSERVER_PASSWORD="${SQLSERVER_PASSWORD:-StandIn#1433}"
DBNAME="${MYACC_DBNAME:-myaccomodation}"
if [ ! -s "$BIN/myaccomodation.xml" ]; then
  cat >"$BIN/myaccomodation.xml.tmp" <<EOF
<?xml version="1.0"?>
<Einstellungen>
  <dbserver>$SERVER</dbserver>
  <dbname>$DBNAME</dbname>
  <usewinlogon>false</usewinlogon>
  <dbuser>$SQLSERVER_USER</dbuser>
  <dbpassword>$SQLSERVER_PASSWORD</dbpassword>
</Einstellungen>
EOF
  mv "$BIN/myaccomodation.xml.tmp" "$BIN/myaccomodation.xml"
fi

# Create the application database if it cannot be opened and bring its tables up to date (as the main program does
# at its start); stop when that fails.
script=$(mktemp --suffix=.cs)
trap 'rm -f "$script"' EXIT
cat >"$script" <<EOF
var db = new myAccomodation.database("$SERVER", "$SQLSERVER_USER", "$SQLSERVER_PASSWORD", "$DBNAME");
if (!db.checkConnectivity()) {
    new VersionHandling.VersionHandling("$SERVER", "$DBNAME", "$SQLSERVER_USER", "$SQLSERVER_PASSWORD", false, true).createDatabase("$DBNAME");
    System.Data.SqlClient.SqlConnection.ClearAllPools(); // after the failed check the client refuses this login for some seconds
    print("Datenbank $DBNAME angelegt");
}
var vh = new VersionHandling.VersionHandling("$SERVER", "$DBNAME", "$SQLSERVER_USER", "$SQLSERVER_PASSWORD", false, false);
if (db.aSelectSQL("select * from version") == null) vh.createVersionTable("$DBNAME");
vh.createUserTable("$DBNAME", (int)db.aSelectSQL("select * from version")[0].getValue());
vh.checkTables((int)db.aSelectSQL("select * from version")[0].getValue(), "$DBNAME");
var v = db.aSelectSQL("select * from version");
if (v == null || (int)v[0].getValue() != VersionHandling.VersionHandling.MIN_DB_VERSION || !string.IsNullOrEmpty(vh.LastError)) {
    print("Datenbank $DBNAME nicht vollständig angelegt: " + vh.LastError);
    Environment.Exit(1);
}
EOF
(cd 002_myAccomodation/bin/Debug && csharp -r:System.Data -r:./DatabaseHandling.dll -r:./VersionHandling.dll "$script")

if [ -n "${DISPLAY:-}" ]; then
  mono "$BIN/myAccomodationInterface.exe"
else
  xvfb-run -a mono "$BIN/myAccomodationInterface.exe"
fi

#!/usr/bin/env bash
# Installs what is missing, builds the solution, starts the stand-ins, runs every test under Xvfb.
# Exits non-zero on any failure.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/install.sh
source scripts/env.sh
# Mono: libgdiplus frees the fonts the finalizer disposes while the windows may be drawing text,
# which corrupted the heap of a test host now and then; a large nursery keeps collections (and with
# them finalizers) rare during a test, and the main tests collect between tests.
export MONO_GC_PARAMS=nursery-size=256m
dotnet build myAccomodation.sln -clp:ErrorsOnly -nologo
# Start the SQL Server stand-in, and stop it at the end unless it was running already.
if ! { [ -f .run/sqlserver-standin.pid ] && kill -0 "$(cat .run/sqlserver-standin.pid)" 2>/dev/null; }; then
  trap 'bash scripts/sqlserver.sh stop' EXIT
fi
bash scripts/sqlserver.sh start
log=$(mktemp)
set +e
# Test classes of one assembly share its database, so they run one after another.
xvfb-run -a dotnet test myAccomodation.sln --no-build -- xUnit.ParallelizeTestCollections=false 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
set -e
grep -E '^(Passed|Failed)!' "$log" | awk -F'[:,]' '{for(i=1;i<=NF;i++){g=$i; gsub(/ /,"",g); if(g ~ /Failed$/)f+=$(i+1); if(g ~ /Passed$/)p+=$(i+1)}} END {printf "%d passed, %d failed\n", p, f}'
exit $rc

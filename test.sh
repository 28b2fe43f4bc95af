#!/usr/bin/env bash
# Builds everything and runs the xunit tests under Mono.
# Tests that need the database get their own MariaDB, loaded from 003_TdsBAL/db/schema.sql
# (port from EASYTDS_TEST_DB_PORT, default 3317).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build EasyTDS.slnx -nologo -v q
export MONO_IOMAP=all
export EASYTDS_TEST_DB_PORT="${EASYTDS_TEST_DB_PORT:-3317}"
DB=/tmp/easytds-testdb
if command -v mariadbd >/dev/null && [ -f 003_TdsBAL/db/schema.sql ]; then
  if ! mariadb-admin --protocol=tcp -h127.0.0.1 -P"$EASYTDS_TEST_DB_PORT" -uroot ping >/dev/null 2>&1; then
    rm -rf "$DB"; mkdir -p "$DB"
    mariadb-install-db --datadir="$DB/data" --user="$(id -un)" --auth-root-authentication-method=normal --lower-case-table-names=1 >/dev/null
    (mariadbd --datadir="$DB/data" --socket="$DB/sock" --port="$EASYTDS_TEST_DB_PORT" --bind-address=127.0.0.1 \
      --user="$(id -un)" --lower-case-table-names=1 --skip-log-bin >"$DB/log" 2>&1 &)
    for i in $(seq 60); do mariadb-admin --protocol=tcp -h127.0.0.1 -P"$EASYTDS_TEST_DB_PORT" -uroot ping >/dev/null 2>&1 && break; sleep 1; done
  fi
fi
RUNNER=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
set +e
mono "$RUNNER" tests/EasyTDS.Tests/bin/Debug/net48/EasyTDS.Tests.dll -noshadow | tee /tmp/easytds-test.log
rc=${PIPESTATUS[0]}
set -e
line=$(grep -E 'Total: [0-9]+' /tmp/easytds-test.log | tail -1)
total=$(sed -E "s/.*Total: ([0-9]+).*/\1/" <<<"${line:-Total: 0, Failed: 0}"); failed=$(sed -E "s/.*Failed: ([0-9]+).*/\1/" <<<"${line:-Failed: 0}")
echo "$((total - failed)) passed, $failed failed"
exit $rc

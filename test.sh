#!/bin/bash
# Builds the service, the stand-in and the tests, starts PostgreSQL, and runs the tests on Mono.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build tests/IxvoFen.Tests -nologo -v q -clp:ErrorsOnly
LANG=C.UTF-8 bash stubs/pg.sh
export LANG=tr_TR.UTF-8 TZ=$(bash stubs/tz.sh) MONO_IOMAP=all
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
OUT=$(mktemp)
set +e
mono "$RUNNER" tests/IxvoFen.Tests/bin/Debug/net48/IxvoFen.Tests.dll -noshadow "$@" | tee "$OUT"
rc=${PIPESTATUS[0]}
grep -ao "Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*" "$OUT" | tail -1 \
  | awk -F'[:,] *' '{ printf "xunit: %d passed, %d failed\n", $2-$4-$6, $4+$6 }'
exit $rc

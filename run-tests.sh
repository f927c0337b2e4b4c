#!/usr/bin/env bash
# Builds the program and its tests, then runs every test assembly under Mono in a virtual display.
set -euo pipefail
cd "$(dirname "$0")"

export ODBCINI="${ODBCINI:-$PWD/001_ExcelDBTools/tests/odbc/odbc.ini}"

dotnet build 001_ExcelDBTools/tests/ExcelDBTools.Tests -nologo -v q
dotnet build 002_ValvoLor/tests/ValvoLor.Tests -nologo -v q
dotnet build 002_ValvoLor/example -nologo -v q

# The tests run with a home folder of their own: Mono keeps the registry and the settings database there.
home=$(mktemp -d)

passed=0; failed=0; skipped=0; status=0
for assembly in 001_ExcelDBTools/tests/ExcelDBTools.Tests/bin/Debug/net48/ExcelDBTools.Tests.dll \
                002_ValvoLor/tests/ValvoLor.Tests/bin/Debug/net48/ValvoLor.Tests.dll; do
  folder=$(dirname "$assembly")
  (cd "$folder" && HOME=$home xvfb-run -a mono xunit.console.exe "$(basename "$assembly")" -noshadow -xml results.xml) || status=1
  totals=$(grep -o '<assembly [^>]*>' "$folder/results.xml")
  passed=$((passed + $(sed -E 's/.* passed="([0-9]+)".*/\1/' <<<"$totals")))
  failed=$((failed + $(sed -E 's/.* failed="([0-9]+)".*/\1/' <<<"$totals")))
  skipped=$((skipped + $(sed -E 's/.* skipped="([0-9]+)".*/\1/' <<<"$totals")))
done
rm -rf "$home"
echo "$passed passed, $failed failed, $skipped skipped"
exit $status

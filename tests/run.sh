#!/usr/bin/env bash
# Builds src/pets and runs it in a pseudo-terminal (util-linux script), sending one space for
# each of the program's four key waits, then checks the printed lines.
cd "$(dirname "$0")/.."
dotnet build src/pets -nologo -v q >/dev/null || { echo "0 passed, 1 failed"; exit 1; }

output=$( (sleep 1; for key in 1 2 3 4; do printf ' '; sleep 0.3; done) |
    timeout 60 script -q -e -c "dotnet run --no-build --project src/pets" /dev/null)
status=$?
# Drop control sequences, carriage returns and the echoed spaces, then blank lines.
lines=$(printf '%s\n' "$output" |
    sed -e 's/\x1b\[[0-9;?]*[A-Za-z]//g' -e 's/\x1b\][^\x07]*\x07//g' -e 's/\x1b[=>]//g' -e 's/\r//g' \
        -e 's/^[[:space:]]*//' -e 's/[[:space:]]*$//' | grep -v '^$')
expected=$(printf 'lizard\nlizard\nc#\n4')

if [ "$status" -eq 0 ] && [ "$lines" = "$expected" ]; then
    echo "ok: prints lizard, lizard, c#, 4 and exits 0"
    echo "1 passed, 0 failed"
else
    echo "FAIL: exit $status, printed:"
    printf '%s\n' "$lines"
    echo "0 passed, 1 failed"
    exit 1
fi

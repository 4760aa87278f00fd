#!/usr/bin/env bash
# Builds everything, starts the web service stand-ins (8443, and 8444 with a quota of 1) and the SMTP
# server (2525) on localhost, runs the tests, and stops what it started. Arguments go to dotnet test.
set -euo pipefail
cd "$(dirname "$0")/.."
export TEST_RUN_DIR="$(mktemp -d)"
mkdir -p "$TEST_RUN_DIR"/mail/{tmp,new,cur}
dotnet build stubs/ReportEventWS -nologo -v q
dotnet build tests/GARLENOR.Logger.Client.Tests -nologo -v q
pids=""
trap 'kill $pids 2>/dev/null || true' EXIT
dotnet stubs/ReportEventWS/bin/Debug/net10.0/ReportEventWS.dll 8443 "$TEST_RUN_DIR/ws" > "$TEST_RUN_DIR/ws.log" 2>&1 & pids="$pids $!"
dotnet stubs/ReportEventWS/bin/Debug/net10.0/ReportEventWS.dll 8444 "$TEST_RUN_DIR/ws-quota" 1 > "$TEST_RUN_DIR/ws-quota.log" 2>&1 & pids="$pids $!"
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$TEST_RUN_DIR/mail" & pids="$pids $!"
for port in 8443 8444 2525; do
    for i in $(seq 60); do (echo > "/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 1; done
done
dotnet test tests/GARLENOR.Logger.Client.Tests --no-build "$@"

#!/usr/bin/env bash
# Starts the program against the local MariaDB (started and loaded with the schema here), with the
# attachment API stand-in on 127.0.0.1:8765; under Xvfb where there is no display.
set -e
cd "$(dirname "$0")/.."
bash scripts/db.sh
dotnet build valnelin.csproj
python3 stubs/attachment_server.py --root "$PWD/attachments" --key dev-attachment-key --port 8765 &
trap 'kill $!' EXIT
if [ -n "$DISPLAY" ]; then mono bin/Debug/net48/valnelin.exe; else xvfb-run -a mono bin/Debug/net48/valnelin.exe; fi

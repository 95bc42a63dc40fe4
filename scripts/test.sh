#!/usr/bin/env bash
# On a fresh machine: installs Mono, MariaDB and Xvfb, starts MariaDB with the schema, builds and runs the tests.
set -e
cd "$(dirname "$0")/.."
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y mono-devel mariadb-server xvfb python3
bash scripts/db.sh
xvfb-run -a dotnet test tests/valnelin.Tests.csproj

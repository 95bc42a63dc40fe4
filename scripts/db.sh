#!/usr/bin/env bash
# Starts the local MariaDB on 127.0.0.1 (if it is not running), creates the database and its user,
# and loads schema.sql. Sourced by scripts/test.sh and scripts/start.sh.
set -e
root=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mariadbd-safe --user=mysql --bind-address=127.0.0.1 >/dev/null 2>&1 &)
  for _ in $(seq 1 60); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb <<SQL
CREATE DATABASE IF NOT EXISTS valnelin CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'valnelin'@'localhost' IDENTIFIED BY 'valnelin';
CREATE USER IF NOT EXISTS 'valnelin'@'127.0.0.1' IDENTIFIED BY 'valnelin';
GRANT ALL ON valnelin.* TO 'valnelin'@'localhost';
GRANT ALL ON valnelin.* TO 'valnelin'@'127.0.0.1';
SQL
mariadb valnelin < "$root/schema.sql"

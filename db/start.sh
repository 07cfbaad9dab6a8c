#!/usr/bin/env bash
# Starts a MariaDB server for EarlyEducationMaster on 127.0.0.1:3306 (settings in db/my.cnf) and
# (re)creates the database earlyedu from db/schema.sql and db/seed.sql, with the user eem/eem.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
data=${EEM_DATADIR:-/var/tmp/eem-mariadb}
sock=$data/mysqld.sock
if [ ! -d "$data/mysql" ]; then
  mkdir -p "$data"
  mariadb-install-db --user=root --datadir="$data" >"$data/install.log" 2>&1
fi
if ! mariadb-admin --socket="$sock" -uroot ping >/dev/null 2>&1; then
  mariadbd --defaults-file="$here/my.cnf" --user=root --datadir="$data" --socket="$sock" \
    --port=3306 --bind-address=127.0.0.1 --pid-file="$data/mysqld.pid" >"$data/server.log" 2>&1 &
  for i in $(seq 60); do mariadb-admin --socket="$sock" -uroot ping >/dev/null 2>&1 && break; sleep 1; done
fi
sql() { mariadb --socket="$sock" -uroot "$@"; }
sql <<'SQL'
DROP DATABASE IF EXISTS earlyedu;
CREATE DATABASE earlyedu CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'eem'@'127.0.0.1' IDENTIFIED BY 'eem';
CREATE USER IF NOT EXISTS 'eem'@'localhost' IDENTIFIED BY 'eem';
GRANT ALL ON earlyedu.* TO 'eem'@'127.0.0.1';
GRANT ALL ON earlyedu.* TO 'eem'@'localhost';
SQL
sql earlyedu < "$here/schema.sql"
sql earlyedu < "$here/seed.sql"
echo "MariaDB ready on 127.0.0.1:3306, database earlyedu"

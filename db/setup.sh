#!/usr/bin/env bash
# Starts a private MariaDB server on 127.0.0.1 (its own data folder, no system service), creates
# the database and its user, and loads every db/*.sql into it. A server already running from an
# earlier call is reused, and the .sql files are loaded again.
# Settings: DB_PORT (3307), DB_NAME (webbll), DB_DATA (the server's folder, /tmp/webbll-mariadb).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${DB_PORT:-3307}
name=${DB_NAME:-webbll}
data=${DB_DATA:-/tmp/webbll-mariadb}
sock=$data/mysqld.sock

if ! mariadb-admin --socket="$sock" -u root ping >/dev/null 2>&1; then
	mkdir -p "$data"
	cat > "$data/my.cnf" <<CNF
[mariadbd]
datadir=$data/data
socket=$sock
pid-file=$data/mysqld.pid
port=$port
bind-address=127.0.0.1
skip-name-resolve
lower_case_table_names=1
character-set-server=utf8mb4
collation-server=utf8mb4_general_ci
sql_mode=STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION,NO_BACKSLASH_ESCAPES
CNF
	[ -d "$data/data/mysql" ] || mariadb-install-db --defaults-file="$data/my.cnf" --user=root >"$data/install.log" 2>&1
	setsid mariadbd --defaults-file="$data/my.cnf" --user=root >"$data/server.log" 2>&1 < /dev/null &
	for i in $(seq 60); do
		mariadb-admin --socket="$sock" -u root ping >/dev/null 2>&1 && break
		sleep 1
	done
fi

mariadb --socket="$sock" -u root <<SQL
CREATE DATABASE IF NOT EXISTS \`$name\` CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'webbll'@'127.0.0.1' IDENTIFIED BY 'webbll';
GRANT ALL ON \`$name\`.* TO 'webbll'@'127.0.0.1';
SQL
for f in "$here"/*.sql; do
	mariadb --socket="$sock" -u root --database="$name" < "$f" || { echo "setup.sh: $f failed" >&2; exit 1; }
done
echo "setup.sh: database $name ready on 127.0.0.1:$port"

# Sourced by test.sh and start.sh: starts MariaDB on 127.0.0.1 when nothing listens on the port that
# src/App.config names, then creates the user and the three databases App.config names.
setting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" src/App.config; }
DB_PORT=$(setting DbPort)
DB_DIR=${DB_DIR:-/tmp/blacklistsnet-mariadb}
ROOT_SQL="mariadb -uroot"
if ! (exec 3<>/dev/tcp/127.0.0.1/"$DB_PORT") 2>/dev/null; then
  if [ ! -d "$DB_DIR/mysql" ]; then
    mkdir -p "$DB_DIR"
    mariadb-install-db --user=root --datadir="$DB_DIR" --auth-root-authentication-method=normal >/dev/null
  fi
  mariadbd --user=root --datadir="$DB_DIR" --socket="$DB_DIR/sock" --port="$DB_PORT" --bind-address=127.0.0.1 >"$DB_DIR.log" 2>&1 &
  for _ in $(seq 60); do [ -S "$DB_DIR/sock" ] && mariadb-admin --socket="$DB_DIR/sock" -uroot ping >/dev/null 2>&1 && break; sleep 1; done
fi
if [ -S "$DB_DIR/sock" ] && mariadb-admin --socket="$DB_DIR/sock" -uroot ping >/dev/null 2>&1; then
  ROOT_SQL="mariadb -uroot --socket=$DB_DIR/sock"
fi
$ROOT_SQL <<SQL
CREATE USER IF NOT EXISTS '$(setting DbUser)'@'%' IDENTIFIED BY '$(setting DbPassword)';
CREATE USER IF NOT EXISTS '$(setting DbUser)'@'localhost' IDENTIFIED BY '$(setting DbPassword)';
GRANT ALL PRIVILEGES ON *.* TO '$(setting DbUser)'@'%' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO '$(setting DbUser)'@'localhost' WITH GRANT OPTION;
CREATE DATABASE IF NOT EXISTS \`$(setting DbSystem)\`;
CREATE DATABASE IF NOT EXISTS \`$(setting DbPass)\`;
CREATE DATABASE IF NOT EXISTS \`$(setting DbEstuder)\`;
SQL

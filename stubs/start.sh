#!/usr/bin/env bash
# Starts what MsSqlToMySql needs on this machine, and can be run again:
#  - Debian's MariaDB on 127.0.0.1:3306 (lower_case_table_names=1, as MySQL has it on Windows) with a login for the converter;
#  - the SQL Server stand-in (stubs/MsSqlServer, not real SQL Server) on 127.0.0.1:1433 with the sample database loaded.
# Prints the logins to type into the window.
set -euo pipefail
stubs=$(cd "$(dirname "$0")" && pwd)
run="$stubs/.run"
mkdir -p "$run"

MYSQL_USER=converter
MYSQL_PASSWORD=converter
MSSQL_LOGIN=sa
MSSQL_PASSWORD=Sample_123
MSSQL_PORT=1433

if ! dpkg -s mariadb-server >/dev/null 2>&1; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -q
  apt-get install -y -q mariadb-server
fi

# MariaDB
conf=/etc/mysql/mariadb.conf.d/99-mssqltomysql.cnf
wanted=$'[mysqld]\nbind-address = 127.0.0.1\nport = 3306\nlower_case_table_names = 1\n'
if [ "$(cat "$conf" 2>/dev/null)" != "$wanted" ]; then
  printf '%s' "$wanted" > "$conf"
  service mariadb stop >/dev/null 2>&1 || true
fi
if ! mysqladmin ping >/dev/null 2>&1; then
  service mariadb start >/dev/null
fi
for i in $(seq 1 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
mysql <<SQL
CREATE USER IF NOT EXISTS '$MYSQL_USER'@'localhost' IDENTIFIED BY '$MYSQL_PASSWORD';
CREATE USER IF NOT EXISTS '$MYSQL_USER'@'127.0.0.1' IDENTIFIED BY '$MYSQL_PASSWORD';
GRANT ALL PRIVILEGES ON *.* TO '$MYSQL_USER'@'localhost';
GRANT ALL PRIVILEGES ON *.* TO '$MYSQL_USER'@'127.0.0.1';
SQL

# SQL Server stand-in: a fresh data folder, loaded from the sample script
dotnet build "$stubs/MsSqlServer/MsSqlServer.csproj" -c Release -o "$run/mssql" -v quiet -nologo >/dev/null
if [ -f "$run/mssql.pid" ]; then
  kill "$(cat "$run/mssql.pid")" 2>/dev/null || true
  for i in $(seq 1 20); do kill -0 "$(cat "$run/mssql.pid")" 2>/dev/null || break; sleep 0.5; done
fi
rm -rf "$run/data"
nohup dotnet "$run/mssql/MsSqlServer.dll" --port "$MSSQL_PORT" --data "$run/data" \
  --login "$MSSQL_LOGIN" --password "$MSSQL_PASSWORD" --script "$stubs/MsSqlServer/sample.sql" \
  > "$run/mssql.log" 2>&1 &
echo $! > "$run/mssql.pid"
for i in $(seq 1 60); do
  grep -q listening "$run/mssql.log" && break
  kill -0 "$(cat "$run/mssql.pid")" 2>/dev/null || { cat "$run/mssql.log"; exit 1; }
  sleep 0.5
done

cat <<EOF
MySQL (MariaDB):      server localhost, port 3306, user $MYSQL_USER, password $MYSQL_PASSWORD
SQL Server stand-in:  server localhost, login $MSSQL_LOGIN, password $MSSQL_PASSWORD (sample database Shop)
EOF

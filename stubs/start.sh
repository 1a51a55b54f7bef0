#!/usr/bin/env bash
# Starts what MsSqlToMySql needs on this machine, and can be run again:
#  - Debian's MariaDB on 127.0.0.1:3306 (lower_case_table_names=1, as MySQL has it on Windows) with a login for the converter;
#  - a local MIT Kerberos realm (KDC on 127.0.0.1) that plays the Windows domain: a ticket for the user who runs
#    this script, and the SQL Server service principals in a keytab for the stand-in (Windows sign-in);
#  - the SQL Server stand-in (stubs/MsSqlServer, not real SQL Server) on 127.0.0.1:1433 with the sample database loaded.
# Prints the logins to type into the window, and the two variables the program needs for Windows sign-in.
set -euo pipefail
stubs=$(cd "$(dirname "$0")" && pwd)
run="$stubs/.run"
mkdir -p "$run"

MYSQL_USER=converter
MYSQL_PASSWORD=converter
MSSQL_LOGIN=sa
MSSQL_PASSWORD=Sample_123
MSSQL_PORT=1433

need=""
for p in mariadb-server krb5-kdc krb5-admin-server krb5-user; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -q
  apt-get install -y -q $need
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

# Kerberos realm: all its files in $run/krb5, named by KRB5_CONFIG and KRB5_KDC_PROFILE
REALM=MSSQL.LOCAL
krb="$run/krb5"
user=$(id -un)
export KRB5_CONFIG="$krb/krb5.conf" KRB5_KDC_PROFILE="$krb/kdc.conf" KRB5CCNAME="FILE:$krb/ccache"
if [ -f "$krb/kdc.pid" ]; then
  kill "$(cat "$krb/kdc.pid")" 2>/dev/null || true
  sleep 0.5
fi
rm -rf "$krb"
mkdir -p "$krb"
cat > "$KRB5_CONFIG" <<EOF
[libdefaults]
    default_realm = $REALM
    dns_lookup_realm = false
    dns_lookup_kdc = false
    rdns = false
    dns_canonicalize_hostname = false
    udp_preference_limit = 1
    forwardable = true
[realms]
    $REALM = {
        kdc = 127.0.0.1
    }
[domain_realm]
    localhost = $REALM
EOF
cat > "$KRB5_KDC_PROFILE" <<EOF
[kdcdefaults]
    kdc_ports = 88
    kdc_tcp_ports = 88
[realms]
    $REALM = {
        database_name = $krb/principal
        key_stash_file = $krb/stash
        acl_file = $krb/kadm5.acl
    }
EOF
touch "$krb/kadm5.acl"
kdb5_util create -s -r "$REALM" -P "$(head -c 24 /dev/urandom | base64)" >/dev/null
user_password=$(head -c 24 /dev/urandom | base64)
kadmin.local -q "addprinc -pw $user_password $user" >/dev/null 2>&1
kadmin.local -q "addprinc -randkey MSSQLSvc/localhost" >/dev/null 2>&1
kadmin.local -q "addprinc -randkey MSSQLSvc/localhost:$MSSQL_PORT" >/dev/null 2>&1
kadmin.local -q "ktadd -k $krb/mssql.keytab MSSQLSvc/localhost MSSQLSvc/localhost:$MSSQL_PORT" >/dev/null 2>&1
krb5kdc -P "$krb/kdc.pid"
for i in $(seq 1 20); do [ -f "$krb/kdc.pid" ] && break; sleep 0.5; done
echo "$user_password" | kinit "$user" >/dev/null

# SQL Server stand-in: a fresh data folder, loaded from the sample script
dotnet build "$stubs/MsSqlServer/MsSqlServer.csproj" -c Release -o "$run/mssql" -v quiet -nologo >/dev/null
if [ -f "$run/mssql.pid" ]; then
  kill "$(cat "$run/mssql.pid")" 2>/dev/null || true
  for i in $(seq 1 20); do kill -0 "$(cat "$run/mssql.pid")" 2>/dev/null || break; sleep 0.5; done
fi
rm -rf "$run/data"
KRB5_KTNAME="$krb/mssql.keytab" nohup dotnet "$run/mssql/MsSqlServer.dll" --port "$MSSQL_PORT" --data "$run/data" \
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
Windows sign-in:      server localhost, as $user@$REALM, with these two variables set for the program:
export KRB5_CONFIG=$KRB5_CONFIG
export KRB5CCNAME=$KRB5CCNAME
EOF

#!/usr/bin/env bash
# Installs what a new machine lacks, starts PostgreSQL on 127.0.0.1 and makes the test DSN "AppTest" in ~/.odbc.ini.
set -euo pipefail
need=()
for p in mono-devel xvfb xauth unixodbc odbc-postgresql postgresql python3-aiosmtpd fonts-dejavu-core cups printer-driver-cups-pdf; do dpkg -s "$p" >/dev/null 2>&1 || need+=("$p"); done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
ver=$(ls /usr/lib/postgresql | sort -n | tail -1)
pgbin=/usr/lib/postgresql/$ver/bin
data=/tmp/app-pgdata
if [ ! -f "$data/PG_VERSION" ]; then
  rm -rf "$data"; mkdir -p "$data"; chown postgres "$data"
  su postgres -c "$pgbin/initdb -D $data -A trust -U postgres" >/dev/null
fi
# Over TCP a password is checked (the tests log in with a wrong one); the socket in /tmp is for this setup.
printf 'local all all trust\nhost all all 127.0.0.1/32 scram-sha-256\n' > "$data/pg_hba.conf"
if su postgres -c "$pgbin/pg_ctl -D $data status" >/dev/null 2>&1; then
  su postgres -c "$pgbin/pg_ctl -D $data reload" >/dev/null
else
  su postgres -c "$pgbin/pg_ctl -D $data -l $data/log -w -o \"-c listen_addresses=127.0.0.1 -p 5432 -k /tmp\" start" >/dev/null
fi
psql="psql -h /tmp -U postgres -v ON_ERROR_STOP=1 -q"
$psql -tc "select 1 from pg_roles where rolname='apptest'" | grep -q 1 || $psql -c "create role apptest login superuser"
$psql -c "alter role apptest password 'apptest'"
$psql -tc "select 1 from pg_database where datname='apptest'" | grep -q 1 || $psql -c "create database apptest owner apptest"
drv=$(ls /usr/lib/x86_64-linux-gnu/odbc/psqlodbcw.so 2>/dev/null || find / -name psqlodbcw.so -print -quit 2>/dev/null)
odbcinst -q -d -n PostgreSQL >/dev/null 2>&1 || printf '[PostgreSQL]\nDescription=PostgreSQL Unicode\nDriver=%s\n' "$drv" >> /etc/odbcinst.ini
cat > "$HOME/.odbc.ini" <<INI
[AppTest]
Description=Test database of the program
Driver=PostgreSQL
Servername=127.0.0.1
Port=5432
Database=apptest
Username=apptest
Password=apptest
INI
# A printer for print preview under Mono (it refuses to preview without one): CUPS with its PDF printer.
pgrep -x cupsd >/dev/null || cupsd
for i in 1 2 3 4 5; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E
lpadmin -d PDF

#!/bin/sh
# Debian's PostgreSQL stands in for SQL Server: starts the cluster, makes the role and the database
# that src/Orm/NHibernateCfg.cs names, and lets that role in from localhost without a password.
set -e
hba=/etc/postgresql/15/main/pg_hba.conf
grep -q '^host ObraFenDB obrafen' $hba || sed -i '1i host ObraFenDB obrafen 127.0.0.1/32 trust\nhost ObraFenDB obrafen ::1/128 trust' $hba
pg_ctlcluster 15 main status >/dev/null && pg_ctlcluster 15 main reload || pg_ctlcluster 15 main start
sql() { su postgres -c "psql -tAc \"$1\""; }
[ "$(sql "select 1 from pg_roles where rolname = 'obrafen'")" = 1 ] || sql "create role obrafen login"
[ "$(sql "select 1 from pg_database where datname = 'ObraFenDB'")" = 1 ] || sql 'create database \"ObraFenDB\" owner obrafen'

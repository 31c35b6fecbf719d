#!/bin/sh
# Restore script of the Restore form for every server but 5.0: a POSIX shell script, run directly
# in the folder of Backup.exe. Reads conf/configRestoreDB.txt (1 file, 2 server, 3 port, 4 old
# name, 5 new name, 6 user, 7 password), creates the new schema when it is missing and loads
# bin/dump1.sql, the rewritten dump, into it with mysql. Errors go to stderr.
conf() { sed -n "s/^$1:[^:]*://p" conf/configRestoreDB.txt | tr -d '\r'; }
export MYSQL_PWD="$(conf 7)"
set -- -h "$(conf 2)" -P "$(conf 3)" -u "$(conf 6)"
mysql "$@" -e "CREATE DATABASE IF NOT EXISTS \`$(conf 5 | sed 's/`/``/g')\`" && mysql "$@" -D "$(conf 5)" < bin/dump1.sql

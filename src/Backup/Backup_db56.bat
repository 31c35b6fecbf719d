#!/bin/sh
# Backup script of the Backup form for every server but 5.0: a POSIX shell script, run directly
# in the folder of Backup.exe. Reads conf/configBackupDB.txt (1 server, 2 port, 3 database,
# 4 time stamp, 5 user, 6 password) and dumps that database with mysqldump into
# Backup/<database>_<stamp>.sql. The dump does not name its schema, so a restore loads it under
# the name asked for. Errors go to stderr.
conf() { sed -n "s/^$1:[^:]*://p" conf/configBackupDB.txt | tr -d '\r'; }
out="Backup/$(conf 3)_$(conf 4).sql"
MYSQL_PWD="$(conf 6)" mysqldump -h "$(conf 1)" -P "$(conf 2)" -u "$(conf 5)" "$(conf 3)" > "$out" || { rm -f "$out"; exit 1; }

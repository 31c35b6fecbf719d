#!/bin/sh
# Backup script of the Backup form for a 5.0 server: a POSIX shell script, run directly in the
# folder of Backup.exe. It makes the same dump as Backup_db56.bat.
exec ./Backup_db56.bat

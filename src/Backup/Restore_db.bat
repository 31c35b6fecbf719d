#!/bin/sh
# Restore script of the Restore form for a 5.0 server: a POSIX shell script, run directly in the
# folder of Backup.exe. It makes the same load as Restore_db56.bat.
exec ./Restore_db56.bat

#!/bin/sh
# Starts Backup.exe from the build's run layout (out/), passing on its arguments. The main
# application's settings store and DB configuration, which this project does not write, come from
# the stand-ins in stubs/: windir points at out/windir, whose settings name out/ as the
# installation folder, and out/conf/DBConfigXML.xml points at the local MariaDB login.
here="$(cd "$(dirname "$0")" && pwd)"
[ -f "$here/out/Backup.exe" ] || dotnet build "$here/Backup.csproj" || exit 1
export MONO_IOMAP=all windir="$here/out/windir"
mkdir -p "$windir/FPGSettings"
sed "s|@INSTALLPATH@|$here/out|" "$here/stubs/FPGSettings/fpgest2005settings.xml" > "$windir/FPGSettings/fpgest2005settings.xml"
cp "$here/stubs/conf/DBConfigXML.xml" "$here/out/conf/"
exec mono "$here/out/Backup.exe" "$@"

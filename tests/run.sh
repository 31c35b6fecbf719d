#!/bin/sh
# Builds Backup.exe and its tests, then runs them with the xunit console runner under Mono, in the
# run layout beside the tests. Needs an X display (xvfb-run) and the local MariaDB login of .ci/run.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/Backup.Tests
cd tests/Backup.Tests/bin/Debug/net48
# As start.sh does: the settings store of the main application goes under windir, here in the
# run layout.
export MONO_IOMAP=all windir="$PWD/windir"
set +e
mono xunit.console.exe Backup.Tests.dll -appdomains denied -noshadow -xml results.xml "$@"
code=$?
set -e
# The plain closing line that CI reads.
sed -n 's/.*<assembly [^>]* total="\([0-9]*\)"[^>]* failed="\([0-9]*\)".*/\1 \2/p' results.xml | { read total failed; echo "$((total - failed)) passed, $failed failed"; }
exit $code

#!/usr/bin/env bash
# Builds every project of Branelor.slnx and runs all tests under Mono in Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build Branelor.slnx -c Release -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
status=0
# One process a test assembly and no AppDomains: Mono can hang unloading a domain whose timer thread it aborts.
for dll in tests/*/bin/Release/net48/*.Tests.dll; do
  timeout 600 xvfb-run -a mono "$runner" "$dll" -xml "TestResults.$(basename "$dll" .dll).xml" -parallel none -noshadow -appdomains denied || status=1
done
exit $status

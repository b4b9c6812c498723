#!/usr/bin/env bash
# Builds every project of Branelor.slnx and runs all tests under Mono in Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build Branelor.slnx -c Release -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
xvfb-run -a mono "$runner" tests/*/bin/Release/net48/*.Tests.dll -xml TestResults.xml -parallel none -noshadow

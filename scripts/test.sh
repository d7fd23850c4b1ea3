#!/bin/bash
# The test command: setup, then the tests under Xvfb.
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
export DISPLAY=:99 MONO_IOMAP=all
dotnet test PublicRelations.slnx --no-build -v q -nologo --logger "console;verbosity=normal"

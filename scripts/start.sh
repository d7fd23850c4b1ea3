#!/bin/bash
# The start command: setup, the update-server stand-in, then the program from its build folder.
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
bash stubs/update-server/serve.sh src/bin/Debug/net48
cd src/bin/Debug/net48
DISPLAY=${DISPLAY:-:99} MONO_IOMAP=all mono PublicRelations.exe

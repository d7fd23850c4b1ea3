#!/bin/bash
# Stand-in for the product's update server, which cannot be had here: Python's http.server on
# port 80 of localhost serves version.xml and md5.xml under /dorvotix/pr/, as version.xml's url
# and update_channel name them. md5.xml comes from the program's own `md5` command run in the
# build folder given as $1; version.xml is that folder's own (raise its revision here to see the
# "new version" question).
set -e
build="$(cd "$1" && pwd)"
root=/tmp/pr-update-server
mkdir -p "$root/dorvotix/pr"
(cd "$build" && DISPLAY=${DISPLAY:-:99} MONO_IOMAP=all mono PublicRelations.exe md5)
cp "$build/md5.xml" "$build/version.xml" "$root/dorvotix/pr/"
if ! curl -s -o /dev/null http://localhost/dorvotix/pr/version.xml; then
  (cd "$root" && python3 -m http.server 80 --bind 127.0.0.1 >/dev/null 2>&1 &)
  sleep 1
fi

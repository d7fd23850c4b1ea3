#!/bin/bash
# Installs what a new machine lacks, starts MariaDB (non-strict sql_mode) with the schema,
# Xvfb with openbox on DISPLAY :99, and builds the solution.
set -e
cd "$(dirname "$0")/.."
need=""
for c in mono:mono-devel Xvfb:xvfb openbox:openbox mysqld:mariadb-server xdg-open:xdg-utils; do
  command -v "${c%%:*}" >/dev/null 2>&1 || need="$need ${c#*:}"
done
[ -f /usr/lib/libgdiplus.so ] || [ -f /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need="$need libgdiplus"
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi

if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe --sql-mode="" >/dev/null 2>&1 &)
  for i in $(seq 1 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -uroot -e "SET GLOBAL sql_mode='';
  CREATE DATABASE IF NOT EXISTS publicrelations CHARACTER SET utf8;
  CREATE USER IF NOT EXISTS 'pr'@'%' IDENTIFIED BY 'pr_password';
  CREATE USER IF NOT EXISTS 'pr'@'localhost' IDENTIFIED BY 'pr_password';
  GRANT ALL ON publicrelations.* TO 'pr'@'%';
  GRANT ALL ON publicrelations.* TO 'pr'@'localhost';"
mysql -uroot publicrelations < db/schema.sql

export DISPLAY=:99
if ! pgrep -f "Xvfb :99" >/dev/null; then
  rm -f /tmp/.X99-lock /tmp/.X11-unix/X99
  (Xvfb :99 -screen 0 1600x1200x24 >/dev/null 2>&1 &)
  sleep 2
fi
pgrep -x openbox >/dev/null || (openbox >/dev/null 2>&1 &)
mkdir -p "$HOME/Desktop"

dotnet build PublicRelations.slnx -v q -nologo

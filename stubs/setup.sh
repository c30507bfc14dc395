#!/usr/bin/env bash
# Lays out a sample school installation under /usr/share/BralaRel/SASAMSInterface/SASAMSInterfaceSchool
# and starts the LURITS stand-in on 127.0.0.1:8080 in the background (its files in /tmp/LURITSServer).
set -eu
cd "$(dirname "$0")/.."
command -v sqlite3 >/dev/null || { apt-get update && apt-get install -y sqlite3; }
app=/usr/share/BralaRel/SASAMSInterface/SASAMSInterfaceSchool
mkdir -p "$app/ControlSchoolInterface" "$app/SchoolConfigurations" "$app/InterfaceFiles" "$app/backup"
cp src/SASAMSInterfaceCMD/SASAMSInterfaceConfiguration.xml "$app/ControlSchoolInterface/"
cp src/SASAMSInterfaceCMD/SASAMSInterfaceSchoolConfiguration.xml "$app/SchoolConfigurations/"
rm -f "$app/ControlSchoolInterface/SASAMSInterfaceControlSchool.mdb" "$app/SASAMS.mdb"
sqlite3 "$app/ControlSchoolInterface/SASAMSInterfaceControlSchool.mdb" < src/SASAMSInterfaceCLB/SASAMSInterfaceControl.sql
sqlite3 "$app/SASAMS.mdb" < stubs/SASAMSSchool.sql
mkdir -p /tmp/LURITSServer
nohup dotnet run --project stubs/LURITSServer -- --urls http://127.0.0.1:8080 --folder /tmp/LURITSServer \
  --user sasams --password sasams > /tmp/LURITSServer.log 2>&1 &
echo "Laid out $app; the LURITS stand-in starts on http://127.0.0.1:8080 (log: /tmp/LURITSServer.log)"

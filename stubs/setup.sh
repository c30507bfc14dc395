#!/usr/bin/env bash
# Lays out a sample school installation under /usr/share/BralaRel/SASAMSInterface/SASAMSInterfaceSchool
# and starts the LURITS stand-in on 127.0.0.1:8080 in the background (its files in /tmp/LURITSServer).
set -eu
cd "$(dirname "$0")/.."
command -v sqlite3 >/dev/null || { apt-get update && apt-get install -y sqlite3; }
app=/usr/share/BralaRel/SASAMSInterface/SASAMSInterfaceSchool
rm -rf "$app"
mkdir -p "$app/ControlSchoolInterface" "$app/SchoolConfigurations" "$app/InterfaceFiles" "$app/backup"
cp src/SASAMSInterfaceCMD/SASAMSInterfaceConfiguration.xml "$app/ControlSchoolInterface/"
cp src/SASAMSInterfaceCMD/SASAMSInterfaceSchoolConfiguration.xml "$app/SchoolConfigurations/"
sqlite3 "$app/ControlSchoolInterface/SASAMSInterfaceControlSchool.mdb" < src/SASAMSInterfaceCLB/SASAMSInterfaceControl.sql
sqlite3 "$app/SASAMS.mdb" < stubs/SASAMSSchool.sql
mkdir -p /tmp/LURITSServer
nohup dotnet run --project stubs/LURITSServer -- --urls http://127.0.0.1:8080 --folder /tmp/LURITSServer \
  --user sasams --password sasams > /tmp/LURITSServer.log 2>&1 &
for i in $(seq 120); do (exec 3<>/dev/tcp/127.0.0.1/8080) 2>/dev/null && break; sleep 1; done
echo "Laid out $app; the LURITS stand-in listens on http://127.0.0.1:8080 (log: /tmp/LURITSServer.log)"

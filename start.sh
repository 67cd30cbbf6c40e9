#!/usr/bin/env bash
# Starts the program: builds it, starts the SQL Server stand-in (stubs/SqlServer) on the
# address and port of src/App.config when nothing listens there, then the program under Mono.
#   SQL_DATA       the stand-in's data folder (default: data)
#   SA_PASSWORD    the stand-in's 'sa' password (default: the program's own default)
#   ROOT_PASSWORD  the stand-in's 'root' password (default: root)
set -e
cd "$(dirname "$0")"
dotnet build src/QuestDBUtility.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q

server=$(sed -n 's/.*key="Server" value="\([^"]*\)".*/\1/p' src/App.config)
address=${server%,*}
port=${server#*,}
data=${SQL_DATA:-data}
if ! (exec 3<>"/dev/tcp/$address/$port") 2>/dev/null; then
	mkdir -p "$data/Quest"
	[ -e "$data/Quest/Events.txt" ] || : > "$data/Quest/Events.txt"
	[ -e "$data/Quest/Users.txt" ] || printf 'dbo,sa,db_owner\nroot,root,db_owner\n' > "$data/Quest/Users.txt"
	nohup mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe "$data" "${SA_PASSWORD:-SA_PASSWORD_PLACEHOLDER}" "${ROOT_PASSWORD:-root}" > sqlserver.log 2>&1 &
	for i in $(seq 50); do (exec 3<>"/dev/tcp/$address/$port") 2>/dev/null && break; sleep 0.2; done
fi

# Under Mono another process's name is that of its host binary, so the program runs in a copy of
# mono named after it: its check for a copy already running then finds it, as on Windows.
bin=src/bin/Debug/net48
[ -x "$bin/QuestDBUtility" ] || cp "$(readlink -f "$(command -v mono)")" "$bin/QuestDBUtility"
# Mono keeps the entries that each job writes to the event log only where MONO_EVENTLOG_TYPE says:
# here its file store, one file an entry under eventlog/Application/.
export MONO_EVENTLOG_TYPE=${MONO_EVENTLOG_TYPE:-local:$PWD/eventlog}
MONO_IOMAP=all exec "$bin/QuestDBUtility" "$bin/QuestDBUtility.exe"

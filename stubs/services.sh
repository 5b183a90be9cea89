#!/usr/bin/env bash
# Points the game's asset host and its connection check at this machine and starts the stand-in file
# server (stubs/fileserver.py) on 127.0.0.1:80 unless one already answers. Needs root for both.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
for host in assets.example www.google.com; do
	grep -qE "^127\.0\.0\.1[[:space:]]+$host\$" /etc/hosts || echo "127.0.0.1 $host" >> /etc/hosts
done
if ! python3 -c 'import socket; socket.create_connection(("127.0.0.1", 80), 1)' 2>/dev/null; then
	nohup python3 "$here/fileserver.py" >/dev/null 2>&1 &
	for _ in $(seq 50); do
		python3 -c 'import socket; socket.create_connection(("127.0.0.1", 80), 1)' 2>/dev/null && break
		sleep 0.1
	done
fi

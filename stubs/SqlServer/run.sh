#!/bin/bash
# Stand-in for SQL Server: starts the database side for a run (as root on Debian). Installs
# mariadb-server if missing, starts mysqld without systemd, makes databases `enterprise` and
# `enterprise_web` (the SRO's web base) anew with user ki/ki, loads db/*.sql and db/web/*.sql into them
# in name order, builds and starts the stand-in (127.0.0.1:$TDS_PORT, default 1433) in the background
# and waits until it accepts connections.
set -euo pipefail
root=$(cd "$(dirname "$0")/../.." && pwd)
port=${TDS_PORT:-1433}
out=$root/stubs/SqlServer/bin

if [ ! -x /usr/sbin/mysqld ] && [ ! -x /usr/sbin/mariadbd ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi
if ! mysqladmin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null
  setsid /usr/sbin/mysqld --user=mysql --bind-address=127.0.0.1 >/var/log/mysqld-run.log 2>&1 < /dev/null &
  for i in $(seq 60); do mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
  mysqladmin ping --silent >/dev/null
fi

mysql -uroot <<'SQL'
DROP DATABASE IF EXISTS enterprise;
CREATE DATABASE enterprise CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
DROP DATABASE IF EXISTS enterprise_web;
CREATE DATABASE enterprise_web CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'ki'@'localhost' IDENTIFIED BY 'ki';
CREATE USER IF NOT EXISTS 'ki'@'127.0.0.1' IDENTIFIED BY 'ki';
GRANT ALL ON enterprise.* TO 'ki'@'localhost', 'ki'@'127.0.0.1';
GRANT ALL ON enterprise_web.* TO 'ki'@'localhost', 'ki'@'127.0.0.1';
GRANT SELECT ON mysql.proc TO 'ki'@'localhost', 'ki'@'127.0.0.1';
SQL
for f in "$root"/db/*.sql; do
  [ -e "$f" ] || continue
  mysql -uroot --default-character-set=utf8mb4 enterprise < "$f"
done
for f in "$root"/db/web/*.sql; do
  mysql -uroot --default-character-set=utf8mb4 enterprise_web < "$f"
done

dotnet build "$root/stubs/SqlServer/SqlServer.csproj" -c Release -o "$out" -nologo -v q >/dev/null
[ -f "$out/stand-in.pid" ] && kill "$(cat "$out/stand-in.pid")" 2>/dev/null && sleep 1
setsid dotnet "$out/SqlServer.dll" "$port" 127.0.0.1 3306 >"$out/stand-in.log" 2>&1 < /dev/null &
echo $! > "$out/stand-in.pid"
for i in $(seq 60); do (echo > /dev/tcp/127.0.0.1/"$port") 2>/dev/null && exit 0; sleep 1; done
echo "SQL Server stand-in did not start; see $out/stand-in.log" >&2
exit 1

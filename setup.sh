#!/bin/bash
# Richtet diese Maschine (Debian 12, als root) für SSD_Main ein: Pakete, MariaDB mit Schema, Mail-Server-Ersatz,
# Update-Server-Ersatz.
# Läuft auf einer frischen Maschine und erneut auf einer, auf der er schon lief.
set -euo pipefail
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
apt-get update -qq
apt-get install -y -qq --no-install-recommends mono-devel libgdiplus xvfb xauth mariadb-server mariadb-client \
  xdg-utils fp-utils xchm python3 imagemagick locales >/dev/null
# de_DE.UTF-8 für Xlib (Tastatureingabe von Umlauten) und Mono
sed -i 's/^# *de_DE.UTF-8/de_DE.UTF-8/' /etc/locale.gen && locale-gen >/dev/null

# MariaDB: starten, root bekommt das Passwort des Programms (der Socket-Zugang bleibt), Schema laden
service mariadb start >/dev/null || service mariadb restart >/dev/null
for i in $(seq 50); do mysqladmin ping --silent 2>/dev/null && break; sleep 0.2; done
mysql -uroot <<'SQL'
ALTER USER 'root'@'localhost' IDENTIFIED VIA mysql_native_password USING PASSWORD('DB_PASSWORD_PLACEHOLDER') OR unix_socket;
FLUSH PRIVILEGES;
SQL
mysql -uroot < db/ssd.sql

bash stubs/mail-server.sh

# Update-Server-Ersatz: stubs/update auf localhost:8765 (update_url), nur wenn dort noch keiner lauscht
if ! (exec 3<>/dev/tcp/127.0.0.1/8765) 2>/dev/null; then
  setsid nohup python3 -m http.server --bind 127.0.0.1 8765 --directory "$PWD/stubs/update" >/dev/null 2>&1 &
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/8765) 2>/dev/null && break; sleep 0.1; done
fi
echo "setup ready"

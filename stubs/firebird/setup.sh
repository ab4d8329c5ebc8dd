#!/usr/bin/env bash
# Stand-in for the host billing program's Firebird database (MEDICAL.fdb) that the Moneo client
# reads and writes. Installs Firebird 3 from Debian if missing, starts the server on
# 127.0.0.1:3050 if it is not listening, sets SYSDBA's password to the client's setting
# motDePasseBaseDeDonnees (CHANGEME), then recreates the database named in Database.ini
# (host/port:path) and loads schema.sql.
# Run as root; idempotent.
set -euo pipefail
cd "$(dirname "$0")"

MOT_DE_PASSE=CHANGEME
BASE=$(tr -d '\r\n' < Database.ini)
FICHIER=${BASE#*:}

if [ ! -x /usr/sbin/fbguard ] || ! command -v isql-fb >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq firebird3.0-server firebird3.0-utils >/dev/null
fi

ecoute() { (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; }
if ! ecoute; then
  install -d -o firebird -g firebird /var/run/firebird3.0
  start-stop-daemon --start --quiet --chuid firebird --exec /usr/sbin/fbguard -- -daemon -forever
  for _ in $(seq 100); do ecoute && break; sleep 0.1; done
  ecoute || { echo "Firebird n'écoute pas sur 127.0.0.1:3050" >&2; exit 1; }
fi

# Mot de passe SYSDBA : celui que le paquet a écrit dans SYSDBA.password, remplacé par celui du code.
if ! gsec -user SYSDBA -password "$MOT_DE_PASSE" -database 127.0.0.1/3050:security.db -display SYSDBA >/dev/null 2>&1; then
  INSTALLE=$(sed -n 's/^ISC_PASSWORD="\{0,1\}\([^"]*\)"\{0,1\}$/\1/p' /etc/firebird/3.0/SYSDBA.password)
  gsec -user SYSDBA -password "$INSTALLE" -database 127.0.0.1/3050:security.db -modify SYSDBA -pw "$MOT_DE_PASSE"
  sed -i "s/^ISC_PASSWORD=.*/ISC_PASSWORD=\"$MOT_DE_PASSE\"/" /etc/firebird/3.0/SYSDBA.password
fi

export ISC_USER=SYSDBA ISC_PASSWORD="$MOT_DE_PASSE"
if [ -e "$FICHIER" ]; then
  gfix -shut single -force 0 "$BASE"
  echo "DROP DATABASE;" | isql-fb -q -bail "$BASE" >/dev/null
fi
{ echo "CREATE DATABASE '$BASE' DEFAULT CHARACTER SET NONE;"; cat schema.sql; } | isql-fb -q -bail >/dev/null

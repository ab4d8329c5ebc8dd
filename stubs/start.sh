#!/usr/bin/env bash
# Démarre en arrière-plan les stand-ins du serveur REST Moneo (127.0.0.1:5080, stubs/moneo/server.js)
# et de l'API Dorlemex (127.0.0.1:5081, stubs/dorlemex/server.js), et l'aiguilleur socket.io
# (127.0.0.1:5082, stubs/aiguilleur/server.js, paquets npm installés au besoin), puis attend qu'ils répondent.
# Idempotent : un stand-in qui répond déjà sur son port n'est pas relancé.
#   bash stubs/start.sh          démarrer (journaux : ${STUBS_LOGS:-/tmp/moneo-stubs}/*.log)
#   bash stubs/start.sh stop     arrêter les trois (POST /_stub/stop, l'aiguilleur par pkill)
# Fichiers de données autres que ceux livrés : MONEO_DONNEES=… DORLEMEX_DONNEES=… bash stubs/start.sh
# (ou, sans redémarrer : POST /_stub/reset {"fichier": "…"} ; sans corps, recharge le fichier courant).
set -euo pipefail
ici="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
journaux="${STUBS_LOGS:-/tmp/moneo-stubs}"
mkdir -p "$journaux"

# Vrai si quelque chose répond en HTTP sur 127.0.0.1:$1.
repond() {
  node -e "require('http').get('http://127.0.0.1:$1/_stub/magasin', r => process.exit(0)).on('error', () => process.exit(1))"
}

# demarrer <nom> <port> <fichier de données>
demarrer() {
  if repond "$2"; then echo "$1 : déjà à l'écoute sur 127.0.0.1:$2"; return; fi
  nohup node "$ici/$1/server.js" "$2" "$3" >"$journaux/$1.log" 2>&1 &
  for _ in $(seq 50); do
    if repond "$2"; then echo "$1 : démarré sur 127.0.0.1:$2"; return; fi
    sleep 0.2
  done
  echo "$1 : ne répond pas sur 127.0.0.1:$2 (voir $journaux/$1.log)" >&2
  cat "$journaux/$1.log" >&2
  exit 1
}

if [ "${1:-}" = stop ]; then
  pkill -f "$ici/aiguilleur/server.js" || true
  for port in 5080 5081; do
    node -e "require('http').request('http://127.0.0.1:$port/_stub/stop', {method: 'POST'}).on('error', () => {}).end()"
  done
  exit 0
fi

demarrer moneo 5080 "${MONEO_DONNEES:-$ici/moneo/donnees.json}"
demarrer dorlemex 5081 "${DORLEMEX_DONNEES:-$ici/dorlemex/donnees.json}"
[ -d "$ici/aiguilleur/node_modules" ] || (cd "$ici/aiguilleur" && npm ci --no-audit --no-fund >/dev/null)
demarrer aiguilleur 5082 "http://127.0.0.1:5080/"

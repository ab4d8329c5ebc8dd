// Outils communs aux stand-ins Node de stubs/ (serveur REST Moneo : stubs/moneo/server.js,
// API Dorlemex : stubs/dorlemex/server.js). Ce fichier ne remplace rien lui-même : il fournit
// le routeur (verbe + chemin à {paramètres}), la lecture du corps et de la requête, les réponses,
// le magasin en mémoire chargé d'un fichier JSON, la pagination et les routes d'administration
// /_stub/* (réservées à 127.0.0.1). Bibliothèque standard de Node seulement.
'use strict';
const http = require('http');
const fs = require('fs');
const path = require('path');
const crypto = require('crypto');

/** Erreur qui devient une réponse HTTP (status + texte, ou la forme de options.reponseErreur). */
class ErreurHttp extends Error {
  constructor(status, message) {
    super(message || http.STATUS_CODES[status]);
    this.status = status;
  }
}
const erreur = (status, message) => new ErreurHttp(status, message);
const json = (valeur, status = 200) => ({ status, json: valeur });
const texte = (valeur, status = 200) => ({ status, text: valeur });

/** Jeton stable (survit aux redémarrages et aux remises à zéro) dérivé d'un compte. */
const signer = (...parts) => crypto.createHash('sha256').update(['stand-in', ...parts].join('\u0000')).digest('hex');

/** Texte sans accents ni casse, pour les recherches. */
const normaliser = (s) => String(s ?? '').normalize('NFD').replace(/[\u0300-\u036f]/g, '').toLowerCase();
const contient = (valeur, recherche) => normaliser(valeur).includes(normaliser(recherche));
/** Deux NAM égaux, sans égard aux accents, à la casse ni aux espaces. */
const memeNam = (a, b) => normaliser(a).replace(/\s/g, '') === normaliser(b).replace(/\s/g, '');
/** La valeur au chemin « a.b.c » de l'objet (undefined si un maillon manque). */
const champ = (x, chemin) => chemin.split('.').reduce((v, k) => (v == null ? v : v[k]), x);
/** Un paramètre de requête « true » (sans égard à la casse). */
const estVrai = (v) => String(v).toLowerCase() === 'true';

/** L'élément de la liste qui répond au prédicat ; 404 « quoi introuvable » sinon. */
function trouverOu404(liste, predicat, quoi) {
  const x = liste.find(predicat);
  if (!x) throw erreur(404, `${quoi} introuvable`);
  return x;
}

/** Une page d'une liste : { [cle]: éléments, autresResultatsDisponibles, indiceDepart }. */
function page(liste, debut, max, cle) {
  const depart = Math.max(0, parseInt(debut, 10) || 0); // parseInt : Mono envoie une clé répétée en « 100,100 »
  const taille = parseInt(max, 10) > 0 ? parseInt(max, 10) : 100;
  return { [cle]: liste.slice(depart, depart + taille), autresResultatsDisponibles: depart + taille < liste.length, indiceDepart: depart };
}

function lireCorps(req) {
  return new Promise((resolve, reject) => {
    const morceaux = [];
    req.on('data', (m) => morceaux.push(m));
    req.on('error', reject);
    req.on('end', () => {
      const brut = Buffer.concat(morceaux);
      req.rawBody = brut;
      const type = String(req.headers['content-type'] || '');
      if (brut.length === 0) return resolve(undefined);
      if (type.includes('json')) {
        try { return resolve(JSON.parse(brut.toString('utf8'))); } catch (e) { return reject(erreur(400, 'JSON invalide')); }
      }
      if (type.includes('x-www-form-urlencoded')) return resolve(Object.fromEntries(new URLSearchParams(brut.toString('utf8'))));
      if (type.startsWith('text/')) return resolve(brut.toString('utf8'));
      resolve(brut);
    });
  });
}

/**
 * Crée un stand-in. options : { nom, fichierDefaut, session(req, magasin) → session | null,
 *   reponseErreur(status, message) → réponse (texte nu par défaut) }.
 * Ligne de commande : node server.js [port] [fichier de données].
 */
function creerStandIn({ nom, fichierDefaut, session, reponseErreur = (status, message) => texte(message, status) }) {
  const routes = [];
  const surChargement = [];
  const etat = { fichier: path.resolve(process.argv[3] || fichierDefaut), magasin: null };

  function charger(fichier) {
    etat.magasin = JSON.parse(fs.readFileSync(fichier, 'utf8'));
    etat.fichier = fichier;
    surChargement.forEach((f) => f(etat.magasin));
  }

  /** Enregistre une route ; options.anonyme : pas de jeton exigé. */
  function route(methode, motif, gestionnaire, options = {}) {
    const segments = motif.replace(/^\/+/, '').split('/');
    routes.push({ methode: methode.toUpperCase(), segments, gestionnaire, anonyme: !!options.anonyme, local: !!options.local });
  }

  function trouver(methode, chemin) {
    const parties = chemin.replace(/^\/+/, '').replace(/\/+$/, '').split('/').map(decodeURIComponent);
    let cheminConnu = false;
    for (const r of routes) {
      if (r.segments.length !== parties.length) continue;
      const params = {};
      const ok = r.segments.every((s, i) => {
        if (s.startsWith('{') && s.endsWith('}')) { params[s.slice(1, -1)] = parties[i]; return true; }
        return s.toLowerCase() === parties[i].toLowerCase();
      });
      if (!ok) continue;
      cheminConnu = true;
      if (r.methode === methode) return { r, params };
    }
    throw erreur(cheminConnu ? 405 : 404);
  }

  /** La session du jeton de la requête ; 401 sinon. */
  function exigerSession(req) {
    const s = session(req, etat.magasin);
    if (!s) throw erreur(401, 'Jeton absent ou invalide');
    return s;
  }

  async function traiter(req, res) {
    const url = new URL(req.url, 'http://127.0.0.1');
    const query = {};
    for (const [k, v] of url.searchParams) if (!(k in query)) query[k] = v; // la première valeur d'une clé répétée
    let reponse;
    try {
      const { r, params } = trouver(req.method, url.pathname);
      if (r.local && !['127.0.0.1', '::1', '::ffff:127.0.0.1'].includes(req.socket.remoteAddress)) throw erreur(403);
      const body = await lireCorps(req);
      if (!r.anonyme) req.session = exigerSession(req);
      reponse = (await r.gestionnaire(req, params, query, body)) || { status: 200, text: '' };
    } catch (e) {
      if (!(e instanceof ErreurHttp)) console.error(`${nom}: ${req.method} ${req.url}`, e);
      reponse = reponseErreur(e.status || 500, e.message);
    }
    const status = reponse.status || 200;
    if (reponse.json !== undefined) {
      res.writeHead(status, { 'Content-Type': 'application/json; charset=utf-8' }).end(JSON.stringify(reponse.json));
    } else if (reponse.body !== undefined) {
      res.writeHead(status, { 'Content-Type': reponse.type || 'application/octet-stream' }).end(reponse.body);
    } else {
      res.writeHead(status, { 'Content-Type': 'text/plain; charset=utf-8' }).end(String(reponse.text ?? ''));
    }
  }

  // Administration (127.0.0.1 seulement) : état, remise à zéro (recharge le fichier, ou celui donné), arrêt.
  route('GET', '_stub/magasin', () => json(etat.magasin), { anonyme: true, local: true });
  route('POST', '_stub/reset', (req, p, q, body) => {
    charger(path.resolve((body && body.fichier) || q.fichier || etat.fichier));
    return json({ fichier: etat.fichier });
  }, { anonyme: true, local: true });
  route('POST', '_stub/stop', () => {
    setImmediate(() => process.exit(0));
    return texte('arrêt');
  }, { anonyme: true, local: true });

  function ecouter() {
    charger(etat.fichier);
    const port = Number(process.argv[2]) || 0;
    const serveur = http.createServer((req, res) => { traiter(req, res); });
    serveur.listen(port, '127.0.0.1', () => console.log(`${nom} stand-in sur 127.0.0.1:${serveur.address().port} (${etat.fichier})`));
    return serveur;
  }

  return {
    route, ecouter, exigerSession,
    magasin: () => etat.magasin,
    surChargement: (f) => { surChargement.push(f); if (etat.magasin) f(etat.magasin); },
  };
}

module.exports = { creerStandIn, ErreurHttp, erreur, json, texte, signer, normaliser, contient, memeNam, estVrai, champ, trouverOu404, page };

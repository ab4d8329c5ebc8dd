// Stand-in de l'API Dorlemex (base urlDorlemexApi), à la place du vrai service qu'on ne peut pas avoir
// ici. Il sert les routes que 011 Route/DorlemexApi.cs appelle pour la mise à jour des références
// (001 ReferenceControleur) et répond à partir des références qu'il tient (fichier de données).
//
// Usage : node stubs/dorlemex/server.js [port=5081] [fichier=stubs/dorlemex/donnees.json]
//
// Fichier de données (JSON) :
//   comptes     [{ clientCode?, username, password }]
//   references  { CODE: { SUBSET ("" = aucun): [{ version, key, data }] } }   journal des changements ;
//               data = l'élément (champs que lit 002 ReferenceFactory : DIAG → Diagnostic, PRACTITIONER →
//               Referant, RAMQERRORMESSAGE → RamqErrorMessage) ou null pour une suppression.
//
// Routes :
//   POST /Authentication?api-version=1.0   corps = DorlemexCredential sérialisé ; répond le jeton en chaîne JSON
//   GET  /v1.0/reference/{code}/delta?startIndex&maxItems[&subset][&currentVersion]
//        { firstIndex, hasMore, results: [{ referenceCode, subset, previousVersion, version,
//          operation: add|update|delete, data: { key, data: "<JSON de l'élément>" } }] }
//        Par clé, le dernier changement après currentVersion ; add/update selon que la clé existait à
//        currentVersion ; une suppression porte le dernier élément connu (le client en lit la clé).
//   GET  /v1.0/reference/{code}/version[?subset]   { referenceCode, subset, currentVersion, nextVersion, status }
//   Les deux dernières exigent « Authorization: Bearer <jeton> » (401 sinon).
// Administration (127.0.0.1) : GET /_stub/magasin, POST /_stub/reset [{ fichier }], POST /_stub/stop,
//   POST /_stub/reference/{code} { subset?, changements: [{ key, data|null }] } publie une nouvelle version.
'use strict';
const path = require('path');
const { creerStandIn, erreur, json, signer } = require('../moneo/standin');

const standIn = creerStandIn({
  nom: 'Dorlemex',
  fichierDefaut: path.join(__dirname, 'donnees.json'),
  session: (req, magasin) => {
    const compte = magasin.comptes.find((c) => `Bearer ${jetonDe(c)}` === req.headers.authorization);
    return compte || null;
  },
});
const { route } = standIn;
const jetonDe = (c) => signer('dorlemex', c.clientCode || '', c.username, c.password);

/** Le journal d'une référence (code sans casse, sous-ensemble "" si absent) ; 404 si inconnue. */
function journal(code, subset) {
  const refs = standIn.magasin().references;
  const cle = Object.keys(refs).find((k) => k.toUpperCase() === String(code).toUpperCase());
  const journaux = cle && refs[cle];
  if (!journaux || !journaux[subset || '']) throw erreur(404, `Référence inconnue : ${code} ${subset || ''}`);
  return { code: cle, changements: journaux[subset || ''] };
}
const versionCourante = (changements) => (changements.length ? Math.max(...changements.map((c) => c.version)) : null);

route('POST', 'Authentication', (req, p, q, body) => {
  const champ = (nom) => body && Object.entries(body).find(([k]) => k.toLowerCase() === nom.toLowerCase())?.[1];
  const compte = standIn.magasin().comptes.find((c) => c.username === champ('username') && c.password === champ('password')
    && (!c.clientCode || c.clientCode === champ('clientCode')));
  if (!compte) throw erreur(401, 'Authentification refusée');
  return json(jetonDe(compte));
}, { anonyme: true });

route('GET', 'v1.0/reference/{code}/delta', (req, { code }, q) => {
  const { code: referenceCode, changements } = journal(code, q.subset);
  const depuis = Number(q.currentVersion) || 0;
  const avant = (key) => changements.filter((c) => c.key === key && c.version <= depuis).at(-1);
  const derniers = new Map();
  changements.filter((c) => c.version > depuis).forEach((c) => { derniers.delete(c.key); derniers.set(c.key, c); });
  const resultats = [];
  for (const c of derniers.values()) {
    const precedent = avant(c.key);
    const existait = precedent && precedent.data !== null;
    if (c.data === null && !existait) continue; // ajouté puis supprimé après la version du client
    const connu = c.data !== null ? c.data : changements.filter((x) => x.key === c.key && x.data !== null).at(-1).data;
    resultats.push({
      referenceCode, subset: q.subset || null, previousVersion: precedent ? precedent.version : null, version: c.version,
      operation: c.data === null ? 'delete' : existait ? 'update' : 'add',
      data: { key: c.key, data: JSON.stringify(connu) },
    });
  }
  const debut = Number(q.startIndex) || 0;
  const max = Number(q.maxItems) || 100;
  return json({ firstIndex: debut, hasMore: debut + max < resultats.length, results: resultats.slice(debut, debut + max) });
});

route('GET', 'v1.0/reference/{code}/version', (req, { code }, q) => {
  const { code: referenceCode, changements } = journal(code, q.subset);
  return json({
    referenceCode, subset: q.subset || null, currentVersionFilename: null, nextVersionFilename: null,
    currentVersion: versionCourante(changements), nextVersion: null, status: 'published',
  });
});

route('POST', '_stub/reference/{code}', (req, { code }, q, body) => {
  const { changements } = journal(code, body.subset);
  const version = (versionCourante(changements) || 0) + 1;
  body.changements.forEach(({ key, data }) => changements.push({ version, key, data: data === undefined ? null : data }));
  return json({ version });
}, { anonyme: true, local: true });

standIn.ecouter();

// Stand-in du serveur REST Moneo (base urlMoneo_ServiceDemande), à la place du vrai service qu'on ne
// peut pas avoir ici. Il ne sert que les routes que le code appelle (006 Route/Moneo.cs, 004 HttpUtils),
// avec leurs verbes, chemins, paramètres et formes JSON, et répond à partir de ce qu'il tient en mémoire
// (chargé du fichier de données) et de ce qu'on lui a envoyé.
//
// Usage : node stubs/moneo/server.js [port=5080] [fichier=stubs/moneo/donnees.json]
//
// Fichier de données (JSON) :
//   comptes          [{ agence, utilisateur, motDePasse }]                      ouverture de session
//   agences          [{ id, nom, validationMoneoActive?, fonctionsPermise[], factures[], patients[] }]
//                    factures : Facture (007, + concilie) ; patients : v1.Patient (007)
//   versionsApplication [{ application, version }]                              paramètres système
//   referentiel      { codesFacturation[], elementsContexte[], secteursActivite[], specialitesMedicales[] }
//   typesValidation  [TypeValidation]
//   versionValidation N (version courante publiée)
//   validations      [Validation publiée, avec version (+ versionCreation, supprimee)]
//   validationsProchaines [{ operation: ajouter|modifier|supprimer, validation }] (prochaine version)
//
// Jeton : POST /v1/securite/authentification { agency, username, password } répond le jeton en texte nu
// (401 sinon) ; toute autre route exige ce jeton tel quel dans l'en-tête Authorization (401 sinon). Le
// jeton est dérivé du compte : il reste valide après /_stub/reset ou un redémarrage.
// Erreurs : JSON { status, message: { fr, en }, typeMessage, data: [] } (MoneoErreur, 004 ; ResultatErreur, 012).
// Administration (127.0.0.1) : GET /_stub/magasin, POST /_stub/reset [{ fichier }], POST /_stub/stop.
//
// Crochet d'extension : si stubs/moneo/utilities.js existe, il est chargé par
//   require('./utilities')(api)
// où api offre :
//   api.route(methode, motif, gestionnaire, options?)  motif 'v1/agences/{id}/x/{idExterne}' (sans / initial),
//       gestionnaire(req, params, query, body) → { status?, json } | { status?, text } | { status?, body: Buffer, type }
//       (ou rien : 200 vide), éventuellement async ; query = 1re valeur de chaque clé ; body = JSON/formulaire
//       décodé, texte, ou Buffer (req.rawBody garde les octets). options.anonyme : pas de jeton exigé.
//       Les routes d'ici passent avant celles du crochet.
//   api.json(valeur, status=200), api.texte(valeur, status=200), api.erreur(status, message) (à lancer : throw)
//   api.magasin()            le magasin courant (à relire après chaque reset : il est remplacé)
//   api.surChargement(f)     f(magasin) après chaque chargement (valeurs par défaut des clés ajoutées)
//   api.session(req)         { agence, utilisateur } du jeton (401 lancé sinon) ; req.session sur une route non anonyme
//   api.agence(req, id)      l'agence id du magasin, si c'est celle du jeton (403 / 404 sinon)
//   api.page(liste, indiceDepart, maxResultats, cle)   { [cle], autresResultatsDisponibles, indiceDepart }
//   api.contient(texte, recherche), api.normaliser(texte), api.nouvelId()
//   api.memeNam(a, b), api.estVrai(valeur), api.champ(objet, 'a.b'), api.trouverOu404(liste, predicat, quoi)
'use strict';
const fs = require('fs');
const http = require('http');
const path = require('path');
const crypto = require('crypto');
const { creerStandIn, erreur, json, texte, signer, normaliser, contient, memeNam, estVrai, champ, trouverOu404, page } = require('./standin');

const standIn = creerStandIn({
  nom: 'Moneo',
  fichierDefaut: path.join(__dirname, 'donnees.json'),
  session: (req, magasin) => {
    const jeton = req.headers.authorization;
    const compte = jeton && magasin.comptes.find((c) => jetonDe(c) === jeton);
    return compte ? { agence: String(compte.agence), utilisateur: compte.utilisateur } : null;
  },
  reponseErreur: (status, message) => json({ status, message: { fr: message, en: http.STATUS_CODES[status] }, typeMessage: 'erreur', data: [] }, status),
});
const { route } = standIn;
const magasin = () => standIn.magasin();
const jetonDe = (c) => signer('moneo', c.agence, c.utilisateur, c.motDePasse);

standIn.surChargement((m) => {
  for (const cle of ['comptes', 'agences', 'versionsApplication', 'typesValidation', 'validations', 'validationsProchaines']) m[cle] = m[cle] || [];
  m.referentiel = m.referentiel || {};
  m.versionValidation = m.versionValidation || 0;
  m.agences.forEach((a) => { a.factures = a.factures || []; a.patients = a.patients || []; });
  m.validations.forEach((v) => { v.versionCreation = v.versionCreation || v.version; });
});

/** L'agence demandée, si c'est celle du jeton. */
function agence(req, id) {
  if (String(id) !== req.session.agence) throw erreur(403, "Agence d'un autre compte");
  const a = magasin().agences.find((x) => String(x.id) === String(id));
  if (!a) throw erreur(404, 'Agence inconnue');
  return a;
}


// #region Authentification
route('POST', 'v1/securite/authentification', (req, p, q, body) => {
  const c = body && magasin().comptes.find((x) => String(x.agence) === String(body.agency)
    && x.utilisateur === body.username && x.motDePasse === body.password);
  if (!c) throw erreur(401, 'Authentification refusée');
  return texte(jetonDe(c));
}, { anonyme: true });
// #endregion

// #region Validations : version courante publiée, prochaine version en préparation
const versions = (a) => ({
  versionCourante: magasin().versionValidation,
  prochaineVersion: magasin().versionValidation + 1,
  isValidationMoneoActive: a ? a.validationMoneoActive !== false : true,
});

/** Une validation telle qu'envoyée au client, sans les champs internes du magasin. */
function sortie(v, operation) {
  const { versionCreation, supprimee, ...validation } = v;
  return { ...validation, operation };
}

const courantes = () => magasin().validations.filter((v) => !v.supprimee);

/** Les validations de la prochaine version : les courantes, plus les changements en attente. */
function prochaines() {
  const vue = new Map(courantes().map((v) => [v.idExterne, { v, operation: 'courant' }]));
  for (const { operation, validation } of magasin().validationsProchaines) {
    if (operation === 'supprimer') vue.delete(validation.idExterne);
    else vue.set(validation.idExterne, { v: validation, operation });
  }
  return [...vue.values()];
}

/** Met un changement en attente pour la prochaine version (un seul par validation). */
function mettreEnAttente(operation, validation) {
  const m = magasin();
  const enAttente = m.validationsProchaines.find((x) => x.validation.idExterne === validation.idExterne);
  const publiee = courantes().some((v) => v.idExterne === validation.idExterne);
  m.validationsProchaines = m.validationsProchaines.filter((x) => x !== enAttente);
  if (operation === 'supprimer' && !publiee) return; // jamais publiée : l'ajout est simplement retiré
  if (operation === 'modifier' && !publiee) operation = 'ajouter';
  m.validationsProchaines.push({ operation, validation: { ...validation, version: m.versionValidation + 1, estPublie: false } });
}

function creerValidation(v) {
  const numeros = [...magasin().validations, ...magasin().validationsProchaines.map((x) => x.validation)]
    .map((x) => parseInt(x.numero, 10)).filter((n) => !isNaN(n));
  const validation = { ...v, idExterne: crypto.randomUUID(), numero: v.numero || String(Math.max(0, ...numeros) + 1) };
  mettreEnAttente('ajouter', validation);
  return sortie(magasin().validationsProchaines.at(-1).validation, 'ajouter');
}

function filtrerValidations(liste, q) {
  const aCode = (items, code) => (items || []).some((c) => String(c.code) === String(code));
  const aEntente = (v, n) => [...(v.codesFacturation || []), ...(v.elementsContexte || [])]
    .some((c) => String(c.specialiteMedicale && c.specialiteMedicale.numeroEntente) === String(n));
  return liste.filter(({ v }) => (!q.type || v.type === q.type)
    && (!q.numero || v.numero === q.numero)
    && (!q.texteRecherche || contient(v.numero, q.texteRecherche) || contient(v.description, q.texteRecherche))
    && (!q.numeroEntente || aEntente(v, q.numeroEntente))
    && (!q.codeFacturation || aCode(v.codesFacturation, q.codeFacturation))
    && (!q.codeElementContexte || aCode(v.elementsContexte, q.codeElementContexte)));
}

route('GET', 'v2/validation/type', () => json(magasin().typesValidation));
route('GET', 'v2/validation/type/{id}', (req, { id }) =>
  json(trouverOu404(magasin().typesValidation, (t) => t.idExterne === id || t.type === id, 'Type de validation')));
route('PUT', 'v2/validation/type', (req, p, q, body) => {
  const t = trouverOu404(magasin().typesValidation, (x) => (body.idExterne && x.idExterne === body.idExterne) || x.type === body.type, 'Type de validation');
  Object.assign(t, body, { idExterne: t.idExterne });
  return json(t);
});

route('GET', 'v2/validation/version', (req) => json(versions(magasin().agences.find((a) => String(a.id) === req.session.agence))));

// Changements publiés depuis la version demandée (tout si complet), avec leur opération, par pages.
route('GET', 'v2/validation/version/courante', (req, p, q) => {
  const depuis = estVrai(q.complet) ? 0 : Number(q.version) || 0;
  const changements = magasin().validations
    .filter((v) => v.version > depuis && !(v.supprimee && v.versionCreation > depuis))
    .sort((a, b) => a.version - b.version)
    .map((v) => sortie(v, v.supprimee ? 'supprimer' : v.versionCreation > depuis ? 'ajouter' : 'modifier'));
  return json(page(changements, q.indiceDepart, q.maxResultats, 'validations'));
});

route('POST', 'v2/validation/version/publier', () => {
  const m = magasin();
  if (m.validationsProchaines.length > 0) {
    const version = m.versionValidation + 1;
    for (const { operation, validation } of m.validationsProchaines) {
      const i = m.validations.findIndex((v) => v.idExterne === validation.idExterne);
      const ancienne = m.validations[i];
      const publiee = operation === 'supprimer'
        ? { ...ancienne, version, supprimee: true }
        : { ...validation, version, estPublie: true, versionCreation: ancienne && !ancienne.supprimee ? ancienne.versionCreation : version };
      if (i >= 0) m.validations[i] = publiee; else m.validations.push(publiee);
    }
    m.versionValidation = version;
    m.validationsProchaines = [];
  }
  return json(versions());
});
route('POST', 'v2/validation/version/annuler', () => {
  magasin().validationsProchaines = [];
  return json(versions());
});

// Recherche : version=prochaine cherche dans la prochaine version, sinon dans la courante.
route('GET', 'v2/validation', (req, p, q) => {
  const liste = q.version === 'prochaine' ? prochaines() : courantes().map((v) => ({ v, operation: 'courant' }));
  const resultat = page(filtrerValidations(liste, q), q.indiceDepart, q.maxResultats, 'validations');
  resultat.validations = resultat.validations.map(({ v, operation }) => sortie(v, operation));
  return json(resultat);
});
route('GET', 'v2/validation/{id}', (req, { id }) => {
  const { v, operation } = trouverOu404(prochaines(), (x) => x.v.idExterne === id, 'Validation');
  return json(sortie(v, operation));
});
route('POST', 'v2/validation', (req, p, q, body) => json(creerValidation(body)));
route('POST', 'v2/validation/lot', (req, p, q, body) => json(body.map(creerValidation)));
route('PUT', 'v2/validation', (req, p, q, body) => {
  trouverOu404(prochaines(), (x) => x.v.idExterne === body.idExterne, 'Validation');
  mettreEnAttente('modifier', body);
  const { operation, validation } = magasin().validationsProchaines.at(-1);
  return json(sortie(validation, operation));
});
route('DELETE', 'v2/validation/{id}', (req, { id }) => {
  const { v } = trouverOu404(prochaines(), (x) => x.v.idExterne === id, 'Validation');
  mettreEnAttente('supprimer', v);
});
// #endregion

// #region Système
route('GET', 'v2/agence/{id}/systeme/parametre', (req, { id }) => {
  const a = agence(req, id);
  return json({
    validations: versions(a),
    versions: magasin().versionsApplication,
    fonctionsPermise: a.fonctionsPermise || [],
    disponibilite: { moneo: true, moneoApi: true, ramq: true },
  });
});
// #endregion

// #region Référentiel
const enVigueur = (x, date) => !date || ((!x.dateDebutEffectivite || x.dateDebutEffectivite.slice(0, 10) <= date)
  && (!x.dateFinEffectivite || x.dateFinEffectivite.slice(0, 10) >= date));
const selonTexte = (x, recherche) => !recherche || String(x.code).startsWith(recherche) || contient(x.description, recherche);
const selonEntente = (specialite, n) => !n || String(specialite && specialite.numeroEntente) === String(n);
const selonSpecialite = (x, code) => !code || (x.specialiteMedicale && x.specialiteMedicale.code === code);
const selonEnum = (valeur, demande) => !demande || demande === 'nonApplicable' || valeur === undefined || valeur === null || String(valeur) === demande;
const referentiel = (cle) => magasin().referentiel[cle] || [];

route('GET', 'v1/codefacturation', (req, p, q) => json(page(referentiel('codesFacturation').filter((c) => selonTexte(c, q.texteRecherche)
  && selonEntente(c.specialiteMedicale, q.numeroEntente) && selonSpecialite(c, q.codeSpecialiteMedicale) && enVigueur(c, q.dateService)),
q.indiceDepart, q.maxResultats, 'codesFacturation')));

route('GET', 'v1/elementContexte', (req, p, q) => json(page(referentiel('elementsContexte').filter((e) => selonTexte(e, q.texteRecherche)
  && selonEntente(e.specialiteMedicale, q.numeroEntente) && selonSpecialite(e, q.codeSpecialiteMedicale) && enVigueur(e, q.dateService)
  && selonEnum(e.niveau, q.niveau) && selonEnum(e.typeFacture, q.typeFacture)),
q.indiceDepart, q.maxResultats, 'elementsContexte')));

route('GET', 'v2/secteuractivite', (req, p, q) => json(page(referentiel('secteursActivite').filter((s) => selonTexte(s, q.texteRecherche)
  && selonEntente(s.specialiteMedicale, q.numeroEntente)), q.indiceDepart, q.maxResultats, 'secteursActivite')));

route('GET', 'v1/specialitesmedicales', (req, p, q) => json(referentiel('specialitesMedicales')
  .filter((s) => selonTexte(s, q.texteRecherche) && selonEntente(s, q.numeroEntente))));
// #endregion

// #region Factures
function listerFactures(req, { id }, q) {
  const creation = (f) => String(f.dateHeureCreation || '');
  const factures = agence(req, id).factures.filter((f) => !f.supprimeLe
    && (!q.dateSaisieDebutPeriode || creation(f).slice(0, 10) >= q.dateSaisieDebutPeriode.slice(0, 10))
    && (!q.dateSaisieFinPeriode || creation(f).slice(0, 19) <= q.dateSaisieFinPeriode.slice(0, 19))
    && (!q.dateCoupure || creation(f).slice(0, 10) <= q.dateCoupure.slice(0, 10))
    && (!q.licence || champ(f, 'professionnel.licence') === q.licence)
    && (!q.numeroCompteAdministratif || String(champ(f, 'professionnel.numeroCompteAdministratif')) === q.numeroCompteAdministratif)
    && (!q.statutRecevabilite || champ(f, 'recevabilite.statut') === q.statutRecevabilite)
    && (!q.codeMessageExplicatif || (champ(f, 'recevabilite.messagesExplicatifs') || []).some((m) => String(m.code) === q.codeMessageExplicatif)));
  // trierPar : dateSaisie | licenceProfessionnelDateSaisie | numeroRAMQ ; ordre : ascendant | descendant (GetFacturesRequete, 001)
  const cles = { dateSaisie: [creation], licenceProfessionnelDateSaisie: [(f) => champ(f, 'professionnel.licence'), creation],
    numeroRAMQ: [(f) => champ(f, 'recevabilite.numeroFactureRamq')] }[q.trierPar];
  if (cles) {
    const sens = String(q.ordre).toLowerCase() === 'descendant' ? -1 : 1;
    const comparer = (a, b) => String(a ?? '').localeCompare(String(b ?? ''), undefined, { numeric: true });
    factures.sort((a, b) => sens * cles.reduce((r, cle) => r || comparer(cle(a), cle(b)), 0));
  }
  return json(page(factures, q.indiceDepart, q.maxResultats, 'factures'));
}
route('GET', 'v2/agence/{id}/facture', listerFactures);
route('GET', 'v1/agences/{id}/factures', listerFactures);

function concilier(req, { id, idExterne }) {
  const f = trouverOu404(agence(req, id).factures, (x) => x.idExterne === idExterne && !x.supprimeLe, 'Facture');
  Object.assign(f, { concilie: true, dateHeureConciliation: new Date().toISOString() });
  return json(f);
}
route('POST', 'v1/agences/{id}/factures/{idExterne}/concilier', concilier);
route('POST', 'v2/agence/{id}/facture/{idExterne}/concilier/nonRecevable', concilier);
// #endregion

// #region Patients
route('GET', 'v1/agences/{id}/patients', (req, { id }, q) => {
  const sexe = { masculin: 'M', feminin: 'F', inconnu: 'I' }[q.sexe];
  const patients = agence(req, id).patients.filter((pt) => (!q.nam || memeNam(pt.nam, q.nam))
    && (!q.nom || normaliser(pt.nom).startsWith(normaliser(q.nom)))
    && (!q.prenom || normaliser(pt.prenom).startsWith(normaliser(q.prenom)))
    && (!q.dateNaissance || String(pt.dateNaissance || '').slice(0, 10) === q.dateNaissance)
    && (!sexe || String(pt.sexe || '').toUpperCase().startsWith(sexe)));
  return json(page(patients, q.indiceDepart, q.maxResultats, 'patients').patients);
});

// Nettoyage : le patient est retiré s'il n'a ni facture active ni présence non facturée.
route('POST', 'v1/agences/{id}/patients/{idExterne}/clean', (req, { id, idExterne }) => {
  const a = agence(req, id);
  const patient = a.patients.find((pt) => pt.idExterne === idExterne);
  const duPatient = (x) => x.idExternePatient === idExterne || (x.patient && x.patient.idExterne === idExterne);
  const hasActiveFacture = a.factures.some((f) => duPatient(f) && !f.supprimeLe && !f.concilie);
  const hasIdlePresence = (a.presences || []).some((pr) => duPatient(pr) && ['creee', 'prefacturee', 'enTraitement'].includes(pr.statut));
  const success = !!patient && !hasActiveFacture && !hasIdlePresence;
  if (success) a.patients.splice(a.patients.indexOf(patient), 1);
  return json({ success, isPatientNotFound: !patient, hasIdlePresence, hasActiveFacture });
});
// #endregion

// #region Crochet pour les routes de la partie 012 (stubs/moneo/utilities.js)
if (fs.existsSync(path.join(__dirname, 'utilities.js'))) {
  require('./utilities')({
    route, json, texte, erreur, page, contient, normaliser, memeNam, estVrai, champ, trouverOu404,
    magasin,
    surChargement: standIn.surChargement,
    session: standIn.exigerSession,
    agence: (req, id) => { req.session = req.session || standIn.exigerSession(req); return agence(req, id); },
    nouvelId: () => crypto.randomUUID(),
  });
}
// #endregion

standIn.ecouter();

// Routes de la partie 012 (MoneoUtilities, DataSource/Moneo.cs) dans le stand-in du serveur REST Moneo
// (stubs/moneo/server.js les charge par son crochet). Elles tiennent lieu des services Moneo que le vrai
// serveur offre à l'hôte : agence, états de compte RAMQ, présences, professionnels, inscriptions de
// patients, factures et lots, importation de fichier, rapports, renouvellement du mot de passe.
// Chaque réponse est calculée à partir du magasin (fichier de données) et de ce qui a été envoyé.
//
// Clés du magasin propres à ces routes, par agence (valeurs de départ ci-dessous si le fichier n'en a pas) :
//   professionnels [ProfessionnelDetail + nombreInscriptions]     presences [Presence, avec preFacture]
//   inscriptions [{ patient, questions, inscrit, dateHeureMajInscription, dateHeureSuppressionInscription }]
//   etatsCompte [{ numeroSequence, nomFichier, dateReception, dateEtatCompte, debutPeriode, finPeriode,
//                  paiements: [{ licence, typeCompteProfessionnel, numeroCompteAdministratif, numeroFactureRamq,
//                                numeroLigne, dateService, datePaiement, montantPaye, formule }] }]
//   lots [LotClient reçu + id, statut]   importations [fichier reçu]   numeroAGP, motDePasseAGP, identifiantMachineFacturant
// Comptes : le compte de service svcmediram-{agence} de l'agence 1001 est ajouté s'il manque.
'use strict';
const crypto = require('crypto');

/** Valeurs de départ des clés de la partie 012, par agence. */
const DEPART = {
  1001: {
    numeroAGP: 'AGP1001', motDePasseAGP: 'agp-1001',
    professionnels: [
      { id: 1, idAgence: '1001', nom: 'Lavoie', prenom: 'Luc', nomComplet: 'Lavoie, Luc', licence: '1123456', etat: 'actif', sourceInscriptionPatient: 'moneo',
        specialiteMedicale: { id: 1, code: '00', description: 'Omnipratique' }, profilsFacturation: [], nombreInscriptions: [] },
      { id: 2, idAgence: '1001', nom: 'Roy', prenom: 'Anne', nomComplet: 'Roy, Anne', licence: '1987654', etat: 'actif', sourceInscriptionPatient: 'moneo',
        specialiteMedicale: { id: 2, code: '06', description: 'Dermatologie' }, profilsFacturation: [], nombreInscriptions: [] },
    ],
    presences: [
      { idPresence: 1, idExterne: 'pre-0001', licenceProfessionnel: '1123456', sourceInscriptionPatient: 'moneo', datePresence: '2024-05-06', heurePresence: '09:00',
        patient: { idExterne: 'pat-0001', nom: 'Tremblay', prenom: 'Marie', nam: 'TREM85520112' }, codeLieuDispensation: '93001', statut: 'creee', hasPreFacture: false },
      { idPresence: 2, idExterne: 'pre-0002', licenceProfessionnel: '1123456', sourceInscriptionPatient: 'moneo', datePresence: '2024-05-06', heurePresence: '10:00',
        patient: { idExterne: 'pat-0002', nom: 'Gagnon', prenom: 'Jean', nam: 'GAGJ70031514' }, codeLieuDispensation: '93001', statut: 'prefacturee', hasPreFacture: true,
        preFacture: { typePrefacture: 'servicesMedicaux', diagnostics: [{ id: '4019', description: 'Hypertension' }, { id: '4019', description: 'Hypertension' }, { id: '2500', description: 'Diabète' }], lignes: [] } },
      { idPresence: 3, idExterne: 'pre-0003', licenceProfessionnel: '1123456', sourceInscriptionPatient: 'moneo', datePresence: '2024-05-06', heurePresence: '11:00',
        patient: { idExterne: 'pat-0003', nom: 'Côté', prenom: 'Élise', nam: 'COTE92611018' }, codeLieuDispensation: '93002', statut: 'facturee', hasPreFacture: true,
        preFacture: { typePrefacture: 'servicesMedicaux', diagnostics: [{ id: '4660', description: 'Bronchite' }], lignes: [] } },
      { idPresence: 4, idExterne: 'pre-0004', licenceProfessionnel: '1123456', sourceInscriptionPatient: 'moneo', datePresence: '2024-05-07', heurePresence: '09:30',
        patient: { idExterne: 'pat-0001', nom: 'Tremblay', prenom: 'Marie', nam: 'TREM85520112' }, codeLieuDispensation: '93001', statut: 'enTraitement', hasPreFacture: false },
      { idPresence: 5, idExterne: 'pre-0005', licenceProfessionnel: '1987654', sourceInscriptionPatient: 'moneo', datePresence: '2024-05-06', heurePresence: '13:00',
        patient: { idExterne: 'pat-0002', nom: 'Gagnon', prenom: 'Jean', nam: 'GAGJ70031514' }, codeLieuDispensation: '93001', statut: 'creee', hasPreFacture: false },
    ],
    inscriptions: [
      { inscrit: true, dateHeureMajInscription: '2024-01-15T10:00:00', questions: [],
        patient: { idExterne: 'pat-0002', nom: 'Gagnon', prenom: 'Jean', nam: 'GAGJ70031514', sexe: 'M', dateNaissance: '1970-03-15', licenceMedecinFamille: '1123456' } },
    ],
    etatsCompte: [
      { numeroSequence: 41, nomFichier: 'EC000041.txt', dateReception: '2024-03-20T06:00:00', dateEtatCompte: '2024-03-20', debutPeriode: '2024-03-01', finPeriode: '2024-03-14',
        paiements: [
          { licence: '1123456', typeCompteProfessionnel: 'remunerationActe', numeroCompteAdministratif: '12345', numeroFactureRamq: 100000001, numeroLigne: 1, dateService: '2024-03-04', datePaiement: '2024-03-20', montantPaye: 5830, formule: '1 x 58,30' },
        ] },
      { numeroSequence: 42, nomFichier: 'EC000042.txt', dateReception: '2024-04-17T06:00:00', dateEtatCompte: '2024-04-17', debutPeriode: '2024-03-15', finPeriode: '2024-04-04',
        paiements: [
          { licence: '1123456', typeCompteProfessionnel: 'remunerationActe', numeroCompteAdministratif: '12345', numeroFactureRamq: 100000002, numeroLigne: 1, dateService: '2024-03-12', datePaiement: '2024-04-17', montantPaye: 2115, formule: '1 x 21,15' },
          { licence: '1987654', typeCompteProfessionnel: 'remunerationActe', numeroCompteAdministratif: '54321', numeroFactureRamq: 100000003, numeroLigne: 1, dateService: '2024-04-02', datePaiement: '2024-04-17', montantPaye: 9050, formule: '1 x 90,50' },
        ] },
    ],
  },
};
const COMPTES = [{ agence: '1001', utilisateur: 'svcmediram-1001', motDePasse: 'svc1001' }];

module.exports = function (api) {
  const { route, json, erreur, page, estVrai, memeNam, champ, trouverOu404 } = api;
  const maintenant = () => new Date().toISOString().slice(0, 19);
  const jour = (d) => String(d || '').slice(0, 10);
  const copie = (x) => JSON.parse(JSON.stringify(x));

  api.surChargement((m) => {
    COMPTES.forEach((c) => { if (!m.comptes.some((x) => String(x.agence) === c.agence && x.utilisateur === c.utilisateur)) m.comptes.push({ ...c }); });
    m.agences.forEach((a) => {
      const depart = DEPART[a.id] || {};
      for (const cle of ['professionnels', 'presences', 'inscriptions', 'etatsCompte', 'lots', 'importations']) a[cle] = a[cle] || copie(depart[cle] || []);
      for (const cle of ['numeroAGP', 'motDePasseAGP']) if (a[cle] === undefined && depart[cle]) a[cle] = depart[cle];
      (a.fonctionsPermise || []).forEach((f) => { f.idExterneFonction = f.idExterneFonction || `fct-${a.id}-${f.id}`; });
    });
  });

  // #region Agence
  const agenceSortie = (a) => ({ id: a.id, nom: a.nom, numeroAGP: a.numeroAGP, motDePasseAGP: a.motDePasseAGP, identifiantMachineFacturant: a.identifiantMachineFacturant });
  route('GET', 'v1/agences/{id}', (req, { id }) => json({ agence: agenceSortie(api.agence(req, id)) }));
  route('PUT', 'v1/agences/{id}/identifiantAgp', (req, { id }, q, body) => {
    const a = api.agence(req, id);
    if (!body || !body.identifiant) throw erreur(400, 'Identifiant AGP requis');
    Object.assign(a, { numeroAGP: body.identifiant, motDePasseAGP: body.motDePasse });
    return json({});
  });
  route('PUT', 'v1/agences/{id}/identifiantMachine', (req, { id }, q, body) => {
    if (!body || !body.identifiant) throw erreur(400, 'Identifiant machine requis');
    api.agence(req, id).identifiantMachineFacturant = { ...body, dateRenouvellement: body.dateRenouvellement || maintenant() };
    return json({});
  });
  route('POST', 'v2/agence/{id}/systeme/fonction/{idExterneFonction}/confirmer', (req, { id, idExterneFonction }) => {
    const f = trouverOu404(api.agence(req, id).fonctionsPermise || [], (x) => x.idExterneFonction === idExterneFonction, 'Fonction permise');
    f.dateActivationConfirmee = maintenant();
    return json(f);
  });
  // #endregion

  // #region Sécurité : nouveau mot de passe pour l'utilisateur du jeton (l'ancien jeton n'est plus valide)
  route('GET', 'v1/securite/motdepasse/renouveler', (req) => {
    const compte = api.magasin().comptes.find((c) => String(c.agence) === req.session.agence && c.utilisateur === req.session.utilisateur);
    compte.motDePasse = crypto.randomBytes(9).toString('base64');
    return json({ motDePasseRenouvele: { idExterneUtilisateur: `${compte.agence}-${compte.utilisateur}`, motDePasse: compte.motDePasse } });
  });
  // #endregion

  // #region États de compte RAMQ : un état par appel, ceux reçus après dernierNumeroSequence
  function etatCompte(req, id, q) {
    const etats = api.agence(req, id).etatsCompte.filter((e) => e.numeroSequence > (Number(q.dernierNumeroSequence) || 0))
      .sort((x, y) => x.numeroSequence - y.numeroSequence);
    const p = page(etats, q.indiceDepart, q.maxResultats || 1, 'etats');
    const e = p.etats[0];
    // Le fichier brut : une ligne par paiement, tel que la RAMQ l'envoie (ici en texte à champs fixes séparés par ;)
    const data = e && Buffer.from(e.paiements.map((x) => [x.licence, x.numeroFactureRamq, x.numeroLigne, x.dateService, x.datePaiement, x.montantPaye].join(';')).join('\n')).toString('base64');
    return { autresResultatsDisponibles: p.autresResultatsDisponibles, e: e && { data, dateReception: e.dateReception, nomFichier: e.nomFichier, numeroSequence: e.numeroSequence }, etat: e };
  }
  route('GET', 'v1/agences/{id}/etatscompte', (req, { id }, q) => {
    const { autresResultatsDisponibles, e } = etatCompte(req, id, q);
    return json({ autresResultatsDisponibles, etatCompteRamq: e || null });
  });
  // Explication des calculs : les paiements regroupés par professionnel puis par facture.
  route('GET', 'v1/agences/{id}/etatscompte/calcul', (req, { id }, q) => {
    const { autresResultatsDisponibles, e, etat } = etatCompte(req, id, q);
    if (!e) return json({ autresResultatsDisponibles, etatCompteRamqCalcul: null });
    const professionnels = [];
    for (const x of etat.paiements) {
      let pro = professionnels.find((p) => p.numeroLicence === x.licence);
      if (!pro) professionnels.push(pro = { numeroLicence: x.licence, typeCompteProfessionnel: x.typeCompteProfessionnel, numeroCompteAdministratif: Number(x.numeroCompteAdministratif), paiements: [] });
      let paiement = pro.paiements.find((p) => p.numeroFactureRamq === x.numeroFactureRamq);
      if (!paiement) pro.paiements.push(paiement = { numeroFactureRamq: x.numeroFactureRamq, lignes: [] });
      paiement.lignes.push({ numeroLigne: x.numeroLigne, dateService: x.dateService, datePaiement: x.datePaiement, montantPaye: x.montantPaye, formule: x.formule });
    }
    const explication = { dateEtatCompte: etat.dateEtatCompte, dateCoupure: etat.finPeriode, debutPeriode: etat.debutPeriode, finPeriode: etat.finPeriode, professionnels };
    return json({ autresResultatsDisponibles, etatCompteRamqCalcul: { ...e, explicationCalculs: [explication] } });
  });
  // #endregion

  // #region Présences
  route('GET', 'v2/agence/{id}/presence', (req, { id }, q) => json({
    presences: api.agence(req, id).presences.filter((p) => (!q.licence || p.licenceProfessionnel === q.licence)
      && (!q.dateDebut || jour(p.datePresence) >= q.dateDebut) && (!q.dateFin || jour(p.datePresence) <= q.dateFin)
      && (!q.statut || p.statut === q.statut) && (!q.codeLieuDispensation || p.codeLieuDispensation === q.codeLieuDispensation)),
  }));
  // Suppression : par idExterne, sinon par professionnel, date, heure, patient et lieu.
  route('DELETE', 'v2/agence/{id}/presence', (req, { id }, q, body) => {
    const a = api.agence(req, id);
    const meme = (p, x) => (x.idExterne ? p.idExterne === x.idExterne
      : p.licenceProfessionnel === x.licenceProfessionnel && jour(p.datePresence) === jour(x.datePresence) && (!x.heurePresence || p.heurePresence === x.heurePresence)
        && p.codeLieuDispensation === x.codeLieuDispensation && memeNam(p.patient && p.patient.nam, x.patient && x.patient.nam));
    const aSupprimer = a.presences.filter((p) => (body || []).some((x) => meme(p, x)));
    a.presences = a.presences.filter((p) => !aSupprimer.includes(p));
    return json({ succes: aSupprimer.length > 0 });
  });
  route('POST', 'v2/agence/{id}/presence/statut', (req, { id }, q, body) => {
    const a = api.agence(req, id);
    const changements = (body || []).map((x) => ({ p: a.presences.find((p) => p.idExterne === x.idExterne), statut: x.statut }));
    const inconnue = changements.find((c) => !c.p);
    if (inconnue) throw erreur(404, 'Présence introuvable');
    changements.forEach(({ p, statut }) => { p.statut = statut; });
    return json({});
  });
  // #endregion

  // #region Professionnels
  const dansPeriode = (p, q) => jour(p.datePresence) >= jour(q.datePresence) && jour(p.datePresence) <= jour(q.datePresenceFin);
  route('GET', 'v1/agences/{id}/professionnels', (req, { id }, q) => {
    const a = api.agence(req, id);
    const statuts = String(q.statutsPresences || '').split(',').filter(Boolean);
    const resultat = page(a.professionnels, q.indiceDepart, q.maxResultats, 'professionnels');
    if (estVrai(q.expandInfoPresences)) {
      resultat.professionnels = resultat.professionnels.map((pro) => {
        const siennes = a.presences.filter((p) => p.licenceProfessionnel === pro.licence);
        const retenues = siennes.filter((p) => dansPeriode(p, q) && (!statuts.length || statuts.includes(p.statut))
          && (!q.codeLieuDispensation || p.codeLieuDispensation === q.codeLieuDispensation));
        const compter = (liste, prefacture) => liste.filter((p) => !!p.hasPreFacture === prefacture).length;
        return { ...pro, infoPresences: { nombrePresences: compter(retenues, false), nombrePrefactures: compter(retenues, true), nombreTotalPresences: compter(siennes, false), nombreTotalPrefactures: compter(siennes, true) } };
      });
    }
    return json(resultat);
  });
  route('GET', 'v1/agences/{id}/professionnels/inscriptions', (req, { id }) => json({ professionnelDetails: api.agence(req, id).professionnels }));
  route('POST', 'v1/agences/{id}/professionnels', (req, { id }, q, body) => {
    const a = api.agence(req, id);
    if (!body || !body.licence) throw erreur(400, 'Licence requise');
    if (a.professionnels.some((p) => p.licence === body.licence)) throw erreur(409, 'Professionnel déjà présent');
    const specialite = (api.magasin().referentiel.specialitesMedicales || []).find((s) => s.code === body.codeSpecialiteMedicale);
    if (!specialite) throw erreur(400, 'Spécialité médicale inconnue');
    const { codeSpecialiteMedicale, profilsFacturation, ...champs } = body;
    a.professionnels.push({ ...champs, id: Math.max(0, ...a.professionnels.map((p) => p.id)) + 1, idAgence: a.id, nomComplet: `${body.nom}, ${body.prenom}`, etat: 'actif',
      specialiteMedicale: { code: specialite.code, description: specialite.description }, profilsFacturation: profilsDetail(profilsFacturation), nombreInscriptions: [] });
    return json({}, 201);
  });
  // Profils de facturation tels qu'envoyés (ProfilFacturationCreation) → tels que lus (ProfilFacturationDetail).
  const profilsDetail = (profils) => (profils || []).map(({ typeCompteProfessionnel, numeroCompteAdministratif, ...profil }, i) => ({
    ...profil, id: i + 1, estUtilise: false, typeCompteProfessionnel: { id: typeCompteProfessionnel },
    numeroCompteAdministratif: numeroCompteAdministratif == null ? undefined : String(numeroCompteAdministratif),
  }));
  const professionnel = (a, licence) => trouverOu404(a.professionnels, (p) => p.licence === licence, 'Professionnel');
  route('PATCH', 'v1/agences/{id}/professionnels/{licence}/profilsfacturation', (req, { id, licence }, q, body) => {
    professionnel(api.agence(req, id), licence).profilsFacturation = profilsDetail(body && body.profilsFacturation);
    return json({});
  });
  // #endregion

  // #region Inscriptions de patients
  const actives = (a, nam) => a.inscriptions.filter((i) => i.inscrit && memeNam(i.patient.nam, nam));
  const messageInscription = (texte) => ({ codeApplication: 'MONEO', noSequentielMessage: 1, codeSeverite: 'E', texteMessageFrancais: texte, texteMessageAnglais: texte });
  const resultatInscription = (typeTransaction, patient, probleme) => json({
    patient, resultats: [{ typeTransaction, success: !probleme, messagesTraitement: probleme ? [messageInscription(probleme)] : [] }],
  });
  route('POST', 'v1/agences/{id}/inscriptions', (req, { id }, q, body) => {
    const a = api.agence(req, id);
    const patient = body.patient;
    if (actives(a, patient.nam).some((i) => i.patient.licenceMedecinFamille === patient.licenceMedecinFamille)) {
      return resultatInscription('inscription', patient, 'Patient déjà inscrit auprès de ce médecin');
    }
    a.inscriptions.push({ patient, questions: body.questions || [], inscrit: true, dateHeureMajInscription: maintenant() });
    return resultatInscription('inscription', patient);
  });
  route('PUT', 'v1/agences/{id}/inscriptions', (req, { id }, q, body) => {
    const i = actives(api.agence(req, id), (body.patientAvant || body.patient).nam)[0];
    if (!i) return resultatInscription('modification', body.patient, 'Aucune inscription pour ce patient');
    Object.assign(i, { patient: body.patient, questions: body.questions || i.questions, dateHeureMajInscription: maintenant() });
    return resultatInscription('modification', body.patient);
  });
  route('DELETE', 'v1/agences/{id}/inscriptions', (req, { id }, q, body) => {
    const i = actives(api.agence(req, id), body.patient.nam)[0];
    if (!i) return resultatInscription('desinscription', body.patient, 'Aucune inscription pour ce patient');
    Object.assign(i, { inscrit: false, dateHeureMajInscription: maintenant(), dateHeureSuppressionInscription: maintenant() });
    return resultatInscription('desinscription', body.patient);
  });
  const patientDetail = (i) => ({ ...i.patient, dateHeureMajInscription: i.dateHeureMajInscription, dateHeureSuppressionInscription: i.dateHeureSuppressionInscription });
  // Mises à jour depuis la dernière synchronisation : inscriptions (inscrit=true) ou désinscriptions.
  route('GET', 'v1/agences/{id}/inscriptions', (req, { id }, q) => {
    const depuis = q.dateHeureDerniereSynchro || '';
    const liste = api.agence(req, id).inscriptions.filter((i) => i.inscrit === estVrai(q.inscrit) && i.dateHeureMajInscription > depuis)
      .sort((x, y) => x.dateHeureMajInscription.localeCompare(y.dateHeureMajInscription)).map(patientDetail);
    return json(page(liste, q.indiceDepart, q.maxResultats, 'patientDetails'));
  });
  route('POST', 'v1/agences/{id}/inscriptions/synchroniser', (req, { id }, q, body) => {
    const i = actives(api.agence(req, id), body && body.patient && body.patient.nam)[0];
    if (!i) throw erreur(404, 'Aucune inscription pour ce patient');
    Object.assign(i.patient, Object.fromEntries(Object.entries(body.patient).filter(([k, v]) => v !== null && k !== 'id')));
    return json({ patient: patientDetail(i) });
  });
  route('POST', 'v1/agences/{id}/inscriptions/nombre', (req, { id }, q, body) => {
    const pro = professionnel(api.agence(req, id), body.licence);
    pro.nombreInscriptions = body.listeNombreInscriptions || [];
    return json({ licence: pro.licence, nombreInscriptions: pro.nombreInscriptions.reduce((n, x) => n + (Number(x.nombre) || 0), 0) });
  });
  route('GET', 'v1/agences/{id}/patients/{nam}/admissibilite', (req, { id, nam }) => {
    const patient = api.agence(req, id).patients.find((p) => memeNam(p.nam, nam));
    const verification = { dateVerification: maintenant().slice(0, 10) };
    return json({ patientAdmissibilite: patient
      ? { ...verification, code: '0', descriptionCode: 'Admissible', statutAdmissibilite: 'admissible', nom: patient.nom, prenom: patient.prenom, sexe: patient.sexe, dateNaissance: jour(patient.dateNaissance) }
      : { ...verification, code: '1', descriptionCode: 'Inadmissible', statutAdmissibilite: 'inadmissible', messageInadmissibilite: 'NAM inconnu de la RAMQ' } });
  });
  route('GET', 'v1/agences/{id}/patients/{nam}/inscription', (req, { id, nam }, q) => {
    const a = api.agence(req, id);
    const informations = actives(a, nam).filter((i) => !q.licenceMedecinFamille || i.patient.licenceMedecinFamille === q.licenceMedecinFamille).map((i) => {
      const pro = a.professionnels.find((p) => p.licence === i.patient.licenceMedecinFamille) || {};
      return { nomProfessionnel: pro.nom, prenomProfessionnel: pro.prenom, classeProfessionnel: 1, numeroProfessionnel: Number(i.patient.licenceMedecinFamille), dateDebutRelationProfessionnel: jour(i.dateHeureMajInscription) };
    });
    return json({ informationsInscription: informations, messagesTraitement: informations.length ? [] : [messageInscription('Aucune inscription pour ce patient')] });
  });
  // #endregion

  // #region Factures
  const nouvelleFacture = (f, professionnel, extra) => ({
    ...f, idExterne: f.idExterne || api.nouvelId(), dateHeureCreation: maintenant(), professionnel,
    recevabilite: { numeroFactureRamq: Number(f.numeroFactureRamq) || undefined, statut: 'enTraitement', messagesExplicatifs: [] }, ...extra,
  });
  // Création, ou nouvelle révision de la facture de même numéro RAMQ.
  route('POST', 'v2/agence/{id}/facture', (req, { id }, q, body) => {
    const a = api.agence(req, id);
    const existante = body.numeroFactureRamq && a.factures.find((f) => !f.supprimeLe && f.recevabilite && f.recevabilite.numeroFactureRamq === Number(body.numeroFactureRamq));
    if (existante) {
      Object.assign(existante, body, { revision: (existante.revision || 0) + 1 });
      return json(existante);
    }
    const pro = a.professionnels.find((p) => p.licence === body.licenceProfessionnel) || {};
    const f = nouvelleFacture(body, { licence: body.licenceProfessionnel, numeroCompteAdministratif: body.numeroCompteAdministratif, nom: pro.nom, prenom: pro.prenom });
    a.factures.push(f);
    return json(f, 201);
  });
  function supprimer(f) {
    f.supprimeLe = maintenant();
    return json({ succes: true });
  }
  route('DELETE', 'v2/agence/{id}/facture/{idExterne}', (req, { id, idExterne }) => {
    return supprimer(trouverOu404(api.agence(req, id).factures, (f) => f.idExterne === idExterne && !f.supprimeLe, 'Facture'));
  });
  // Par contenu : même professionnel, même patient et mêmes dates de service.
  route('DELETE', 'v2/agence/{id}/facture', (req, { id }, q, body) => {
    const a = api.agence(req, id);
    const c = (body && body.facture) || {};
    const dates = (f) => (f.lignesFacture || []).map((l) => jour(l.dateService)).sort().join();
    return supprimer(trouverOu404(a.factures, (f) => !f.supprimeLe && f.professionnel && f.professionnel.licence === c.licenceProfessionnel
      && memeNam(f.patient && f.patient.nam, c.patient && c.patient.nam) && dates(f) === dates(c), 'Facture'));
  });
  // #endregion

  // #region Lots de factures
  route('POST', 'v2/agence/{id}/lot', (req, { id }, q, body) => {
    const a = api.agence(req, id);
    if (body.attestation === null || body.attestation === undefined) throw erreur(400, 'Attestation requise');
    if (a.lots.some((l) => l.idExterne === body.idExterne)) throw erreur(409, 'Lot déjà reçu');
    const lot = { ...body, id: a.lots.length + 1, statut: 'recu', dateHeureReception: maintenant() };
    lot.idFactures = (body.factures || []).map((f) => {
      const facture = nouvelleFacture(f, { licence: body.professionnel.licence, nom: body.professionnel.nom, prenom: body.professionnel.prenom }, { idLot: body.idExterne });
      a.factures.push(facture);
      return facture.idExterne;
    });
    a.lots.push(lot);
    return json({ id: lot.id, idExterne: lot.idExterne, statut: lot.statut }, 201);
  });
  // Détail de recevabilité : par lot, les demandes (factures) avec leur statut actuel.
  route('POST', 'v2/agence/{id}/lot/recevabilite', (req, { id }, q, body) => {
    const a = api.agence(req, id);
    const lots = ((body && body.idExternes) || []).map((idExterne) => {
      const lot = a.lots.find((l) => l.idExterne === idExterne);
      if (!lot) return { idExterne, statut: 'inconnu', code: '404', message: 'Lot introuvable', demandes: [] };
      const demandes = lot.idFactures.map((idf) => a.factures.find((f) => f.idExterne === idf)).map((f) => ({
        idClient: f.idClient, idExterne: f.idExterne, statutRecevabilite: f.supprimeLe ? 'supprimee' : f.recevabilite.statut,
        numeroFactureRamq: f.recevabilite.numeroFactureRamq, messagesExplicatifs: f.recevabilite.messagesExplicatifs, lignes: [],
      }));
      return { idExterne, statut: lot.statut, code: '0', message: `${demandes.length} demande(s)`, demandes };
    });
    const urgents = lots.filter((l) => l.statut === 'inconnu').length;
    return json({ lots, notification: { messageUrgenceFr: urgents ? `${urgents} lot(s) introuvable(s)` : '', messageUrgenceEn: urgents ? `${urgents} batch(es) not found` : '' } });
  });
  // Resoumission : un lot déjà reçu n'est resoumis que si forcer=true.
  route('POST', 'v2/agence/{id}/lot/{idExterne}/resoumission', (req, { id, idExterne }, q) => {
    const lot = trouverOu404(api.agence(req, id).lots, (l) => l.idExterne === idExterne, 'Lot');
    if (lot.statut === 'recu' && !estVrai(q.forcer)) throw erreur(409, 'Lot déjà reçu : forcer pour le resoumettre');
    Object.assign(lot, { statut: 'resoumis', resoumissions: (lot.resoumissions || 0) + 1 });
    return json({});
  });
  // #endregion

  // #region Importation d'un fichier de factures pour un lieu de dispensation
  route('POST', 'v2/agence/{id}/lieuDispensation/{code}/importation', (req, { id, code }, q, body) => {
    const a = api.agence(req, id);
    const fichier = body && body.fichier;
    const contenu = fichier && fichier.data ? Buffer.from(fichier.data, 'base64') : Buffer.alloc(0);
    if (!contenu.length) throw erreur(400, 'Fichier vide');
    const lignes = contenu.toString('utf8').split(/\r?\n/).filter((l) => l.trim()).length;
    a.importations.push({ codeLieuDispensation: code, codeSpecialiteMedicale: body.codeSpecialiteMedicale, nom: fichier.name, mimetype: fichier.mimetype, taille: contenu.length, lignes, dateHeure: maintenant() });
    return json({}, 201);
  });
  // #endregion

  // #region Rapports : une collection de l'agence (code), filtrée par les paramètres, en csv ou json
  route('POST', 'v2/agence/{id}/rapport/{code}/{format}', (req, { id, code, format }, q, body) => {
    const a = api.agence(req, id);
    if (!Array.isArray(a[code])) throw erreur(404, 'Rapport inconnu');
    const lignes = a[code].filter((x) => (body || []).every((p) => String(champ(x, p.nom)) === String(p.valeur)));
    if (format === 'json') return { body: Buffer.from(JSON.stringify(lignes)), type: 'application/json' };
    if (format !== 'csv') throw erreur(400, 'Format de sortie inconnu');
    const colonnes = [...new Set(lignes.flatMap((x) => Object.keys(x).filter((k) => typeof x[k] !== 'object')))];
    const csv = [colonnes.join(';'), ...lignes.map((x) => colonnes.map((k) => x[k] ?? '').join(';'))].join('\n');
    return { body: Buffer.from(csv), type: 'text/csv' };
  });
  // #endregion
};

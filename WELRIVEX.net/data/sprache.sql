-- sprache.mdb: captions (d_caption, f_caption, i_caption) and second texts (d_tag, f_tag, i_tag) in
-- German, French and Italian for each (form, ctrl) the program asks for; form 'global' serves every
-- form without a row of its own. NULL tag: the control keeps its Tag.
-- The build makes the file with: sqlite3 sprache.mdb < sprache.sql

CREATE TABLE sprache (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	form VARCHAR(50),
	ctrl VARCHAR(50),
	d_caption TEXT,
	d_tag TEXT,
	f_caption TEXT,
	f_tag TEXT,
	i_caption TEXT,
	i_tag TEXT
);

-- global: captions shared by all forms (used when a form has no row of its own)
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('global', 'cmdUpdate', 'Speichern', NULL, 'Enregistrer', NULL, 'Salva', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('global', 'cmdClose', 'Schliessen', NULL, 'Fermer', NULL, 'Chiudi', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('global', 'cmdDelete', 'Löschen', 'Wollen Sie diesen Eintrag wirklich löschen?', 'Supprimer', 'Voulez-vous vraiment supprimer cette entrée?', 'Elimina', 'Vuole veramente eliminare questa voce?');
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('global', 'bn_back', 'Zurück', NULL, 'Retour', NULL, 'Indietro', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('global', 'mb_required', 'Bitte ausfüllen: ', ' (Pflichtfeld)', 'Veuillez remplir: ', ' (champ obligatoire)', 'Si prega di compilare: ', ' (campo obbligatorio)');
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('global', 'opt_sprache_0', 'Deutsch', NULL, 'Deutsch', NULL, 'Deutsch', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('global', 'opt_sprache_1', 'Français', NULL, 'Français', NULL, 'Français', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('global', 'opt_sprache_2', 'Italiano', NULL, 'Italiano', NULL, 'Italiano', NULL);

-- frm_main: main window: title, menu items, project list columns, messages
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'frmTitle', 'WELRIVEX.net', NULL, 'WELRIVEX.net', NULL, 'WELRIVEX.net', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_file', 'Datei', NULL, 'Fichier', NULL, 'File', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_getPricelist', 'Preisliste laden...', NULL, 'Charger la liste de prix...', NULL, 'Caricare il listino prezzi...', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_backup', 'Datensicherung...', NULL, 'Sauvegarde des données...', NULL, 'Backup dei dati...', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_restore', 'Daten wiederherstellen...', NULL, 'Restaurer les données...', NULL, 'Ripristinare i dati...', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_exit', 'Beenden', NULL, 'Quitter', NULL, 'Esci', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_offer', 'Offerte', NULL, 'Offre', NULL, 'Offerta', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_new', 'Neu...', NULL, 'Nouvelle...', NULL, 'Nuova...', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_modify', 'Bearbeiten...', NULL, 'Modifier...', NULL, 'Modifica...', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_copy', 'Kopieren...', NULL, 'Copier...', NULL, 'Copia...', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_delete', 'Löschen', NULL, 'Supprimer', NULL, 'Elimina', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_print', 'Drucken...', NULL, 'Imprimer...', NULL, 'Stampa...', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_address', 'Adressen', NULL, 'Adresses', NULL, 'Indirizzi', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_operator', 'Sachbearbeiter...', NULL, 'Collaborateurs...', NULL, 'Collaboratori...', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_customer', 'Kunden...', NULL, 'Clients...', NULL, 'Clienti...', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_config', 'Einstellungen', NULL, 'Paramètres', NULL, 'Impostazioni', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_options', 'Optionen...', NULL, 'Options...', NULL, 'Opzioni...', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_margin', 'Margen...', NULL, 'Marges...', NULL, 'Margini...', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_help', 'Hilfe', NULL, 'Aide', NULL, 'Aiuto', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_content', 'Handbuch...', NULL, 'Manuel...', NULL, 'Manuale...', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mnu_about', 'Info...', NULL, 'À propos...', NULL, 'Informazioni...', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'lvhProject', 'Projekt', NULL, 'Projet', NULL, 'Progetto', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'lvhOperator', 'Sachbearbeiter', NULL, 'Collaborateur', NULL, 'Collaboratore', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'lvhDate', 'Erstellt', NULL, 'Créé le', NULL, 'Creato il', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'lvhContract', 'Vertrag', NULL, 'Contrat', NULL, 'Contratto', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'lvhCompany', 'Firma', NULL, 'Entreprise', NULL, 'Ditta', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'lvhName', 'Name', NULL, 'Nom', NULL, 'Cognome', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_main', 'mb_loadPricelist', 'Die Preisliste ist nicht mehr gültig. Bitte laden Sie zuerst die neue Preisliste (Datei - Preisliste laden).', NULL, 'La liste de prix n''est plus valable. Veuillez d''abord charger la nouvelle liste de prix (Fichier - Charger la liste de prix).', NULL, 'Il listino prezzi non è più valido. Si prega di caricare prima il nuovo listino prezzi (File - Caricare il listino prezzi).', NULL);

-- frm_archive: backup (caption) and restore (tag) dialogs of the main window
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_archive', 'frmTitle', 'Datensicherung', 'Daten wiederherstellen', 'Sauvegarde des données', 'Restaurer les données', 'Backup dei dati', 'Ripristinare i dati');
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_archive', 'mb_wrongDB', 'Diese Datenbank stammt von einer älteren Version (97). Sollen die Kunden, Sachbearbeiter und Einstellungen daraus übernommen werden?', 'Die gewählte Datei ist keine gültige WELRIVEX-Datenbank.', 'Cette base de données provient d''une ancienne version (97). Voulez-vous reprendre les clients, les collaborateurs et les paramètres?', 'Le fichier choisi n''est pas une base de données WELRIVEX valable.', 'Questa banca dati proviene da una versione precedente (97). Vuole riprendere i clienti, i collaboratori e le impostazioni?', 'Il file scelto non è una banca dati WELRIVEX valida.');

-- frm_artikel: article tree of the price list
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_artikel', 'tvNeugesch', 'Neugeschäft', NULL, 'Nouvelles affaires', NULL, 'Nuovi affari', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_artikel', 'tvKonfigAastra', 'Konfigurator Aastra Plan', NULL, 'Configurateur Aastra Plan', NULL, 'Configuratore Aastra Plan', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_artikel', 'tvKonfigPM500', 'Konfigurator PM500', NULL, 'Configurateur PM500', NULL, 'Configuratore PM500', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_artikel', 'tvKonfigSiemens', 'Konfigurator Quicksales', NULL, 'Configurateur Quicksales', NULL, 'Configuratore Quicksales', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_artikel', 'tvKonfigAlcatel', 'Konfigurator Actis', NULL, 'Configurateur Actis', NULL, 'Configuratore Actis', NULL);

-- frm_kunde: customer dialog (lblLabels_i labels column i of Kunden)
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'frmTitle', 'Kunde', NULL, 'Client', NULL, 'Cliente', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_1', 'Firma', NULL, 'Entreprise', NULL, 'Ditta', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_2', 'Anrede', NULL, 'Civilité', NULL, 'Appellativo', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_3', 'Vorname', NULL, 'Prénom', NULL, 'Nome', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_4', 'Name', NULL, 'Nom', NULL, 'Cognome', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_5', 'Strasse', NULL, 'Rue', NULL, 'Via', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_6', 'PLZ', NULL, 'NPA', NULL, 'NPA', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_7', 'Ort', NULL, 'Localité', NULL, 'Località', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_8', 'Telefon privat', NULL, 'Téléphone privé', NULL, 'Telefono privato', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_9', 'Telefon Geschäft', NULL, 'Téléphone professionnel', NULL, 'Telefono ufficio', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_10', 'Fax', NULL, 'Fax', NULL, 'Fax', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_11', 'E-Mail', NULL, 'E-mail', NULL, 'E-mail', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_12', 'Bemerkungen', NULL, 'Remarques', NULL, 'Osservazioni', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_13', 'Partner-Nr.', NULL, 'N° partenaire', NULL, 'N. partner', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_14', 'Konzessions-Nr.', NULL, 'N° de concession', NULL, 'N. concessione', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_15', 'Sprache', NULL, 'Langue', NULL, 'Lingua', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_16', 'Debitoren-Nr.', NULL, 'N° débiteur', NULL, 'N. debitore', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kunde', 'lblLabels_17', 'MwSt-Nr.', NULL, 'N° TVA', NULL, 'N. IVA', NULL);

-- frm_kundenList: customer list
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'frmTitle', 'Kunden', NULL, 'Clients', NULL, 'Clienti', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'cmdAdd', 'Neu', NULL, 'Nouveau', NULL, 'Nuovo', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'bn_process', 'Bearbeiten', NULL, 'Modifier', NULL, 'Modifica', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'cmdExport', 'Exportieren', 'Kundendaten exportieren', 'Exporter', 'Exporter les données clients', 'Esporta', 'Esportare i dati dei clienti');
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'cmdImport', 'Importieren', 'Kundendaten importieren', 'Importer', 'Importer les données clients', 'Importa', 'Importare i dati dei clienti');
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'lvhId', 'ID', NULL, 'ID', NULL, 'ID', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'lvhFirma', 'Firma', NULL, 'Entreprise', NULL, 'Ditta', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'lvhVorname', 'Vorname', NULL, 'Prénom', NULL, 'Nome', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'lvhName', 'Name', NULL, 'Nom', NULL, 'Cognome', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'lvhPlz', 'PLZ', NULL, 'NPA', NULL, 'NPA', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'lvhOrt', 'Ort', NULL, 'Localité', NULL, 'Località', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'lvhPartner', 'Partner-Nr.', NULL, 'N° partenaire', NULL, 'N. partner', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'lvhTelPriv', 'Telefon privat', NULL, 'Téléphone privé', NULL, 'Telefono privato', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_kundenList', 'lvhTelGesch', 'Telefon Geschäft', NULL, 'Téléphone professionnel', NULL, 'Telefono ufficio', NULL);

-- frm_einstellung: options
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'frmTitle', 'Optionen', NULL, 'Options', NULL, 'Opzioni', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'frLanguage', 'Sprache', NULL, 'Langue', NULL, 'Lingua', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'frDefault', 'Standardwerte', NULL, 'Valeurs par défaut', NULL, 'Valori predefiniti', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'lbl_sachbearbeiter', 'Sachbearbeiter', NULL, 'Collaborateur', NULL, 'Collaboratore', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'lbl_partner', 'Partneradresse', 'Partner-Logo wählen', 'Adresse du partenaire', 'Choisir le logo du partenaire', 'Indirizzo del partner', 'Scegliere il logo del partner');
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'lbl_partnerlogo', 'Partner-Logo', NULL, 'Logo du partenaire', NULL, 'Logo del partner', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'lbl_printer', 'Drucker', NULL, 'Imprimante', NULL, 'Stampante', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'lbl_dbPath', 'Datenpfad', NULL, 'Chemin des données', NULL, 'Percorso dei dati', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'lbl_email', 'E-Mail-Adresse', NULL, 'Adresse e-mail', NULL, 'Indirizzo e-mail', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'frInstPath', 'Installationspfade der Konfiguratoren', NULL, 'Chemins d''installation des configurateurs', NULL, 'Percorsi d''installazione dei configuratori', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'lbl_instPath_0', 'PM500', 'Wählen Sie den Ordner, in dem der Konfigurator installiert ist.', 'PM500', 'Choisissez le dossier dans lequel le configurateur est installé.', 'PM500', 'Scelga la cartella in cui è installato il configuratore.');
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'lbl_instPath_1', 'Quicksales', NULL, 'Quicksales', NULL, 'Quicksales', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'lbl_instPath_2', 'Actis', NULL, 'Actis', NULL, 'Actis', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'mb_KonfigNotFound', 'Konfigurator nicht gefunden', NULL, 'Configurateur introuvable', NULL, 'Configuratore non trovato', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_einstellung', 'mb_Importfailed', 'Import fehlgeschlagen', NULL, 'L''importation a échoué', NULL, 'Importazione non riuscita', NULL);

-- frm_download: price-list download
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_download', 'frmTitle', 'Preisliste laden', NULL, 'Charger la liste de prix', NULL, 'Caricare il listino prezzi', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_download', 'lblValid', 'Preisliste gültig bis', NULL, 'Liste de prix valable jusqu''au', NULL, 'Listino prezzi valido fino al', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_download', 'bn_download', 'Herunterladen', NULL, 'Télécharger', NULL, 'Scarica', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_download', 'cmdCancel', 'Abbrechen', NULL, 'Annuler', NULL, 'Annulla', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_download', 'mb_loadDone', 'Die Preisliste wurde erfolgreich geladen.', NULL, 'La liste de prix a été chargée avec succès.', NULL, 'Il listino prezzi è stato caricato con successo.', NULL);

-- frm_print: print dialog and its report tree (node captions must differ from optProject_0/1)
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'frmTitle', 'Drucken', NULL, 'Imprimer', NULL, 'Stampa', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'bn_print', 'Drucken', NULL, 'Imprimer', NULL, 'Stampa', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'frProject', 'Projekt', NULL, 'Projet', NULL, 'Progetto', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'optProject_0', 'Offerte', NULL, 'Offre', NULL, 'Offerta', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'optProject_1', 'Wartungsvertrag', NULL, 'Contrat de maintenance', NULL, 'Contratto di manutenzione', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'optProject_2', 'Materialliste', NULL, 'Liste du matériel', NULL, 'Lista del materiale', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'optProject_3', 'Kundenprotokoll', NULL, 'Procès-verbal client', NULL, 'Verbale cliente', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'TitelSeite', 'Titelseite', NULL, 'Page de titre', NULL, 'Frontespizio', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'Angebot', 'Angebot', NULL, 'Proposition de prix', NULL, 'Preventivo', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'Kauf', 'Kaufpreis', NULL, 'Prix d''achat', NULL, 'Prezzo d''acquisto', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'Montage', 'Projektierung und Montage', NULL, 'Planification et montage', NULL, 'Progettazione e montaggio', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'Wartung', 'Wartung', NULL, 'Maintenance', NULL, 'Manutenzione', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'Vertrag', 'Vertrag', NULL, 'Contrat', NULL, 'Contratto', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'frDocu', 'Dokumentation', NULL, 'Documentation', NULL, 'Documentazione', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'chkDocu_1', 'Leistungsbeschreibung', NULL, 'Description des prestations', NULL, 'Descrizione delle prestazioni', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_print', 'chkDocu_2', 'Factsheet', NULL, 'Fiche technique', NULL, 'Scheda tecnica', NULL);

-- frm_artikelPart: partner article (own article not in the price list)
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_artikelPart', 'frmTitle', 'Partner-Artikel', NULL, 'Article partenaire', NULL, 'Articolo partner', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_artikelPart', 'lblMenge', 'Menge', NULL, 'Quantité', NULL, 'Quantità', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_artikelPart', 'lblArtikelnr', 'Artikelnummer', 'Diese Artikelnummer ist bereits erfasst.', 'Numéro d''article', 'Ce numéro d''article existe déjà.', 'Numero d''articolo', 'Questo numero d''articolo esiste già.');
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_artikelPart', 'lblProduktname', 'Produktname', NULL, 'Nom du produit', NULL, 'Nome del prodotto', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_artikelPart', 'lblPreis', 'Preis', 'Der Preis muss grösser als 0 sein.', 'Prix', 'Le prix doit être supérieur à 0.', 'Prezzo', 'Il prezzo deve essere superiore a 0.');
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_artikelPart', 'bn_update', 'Übernehmen', NULL, 'Appliquer', NULL, 'Applica', NULL);

-- frm_marge: margin of one product group
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_marge', 'frmTitle', 'Marge', NULL, 'Marge', NULL, 'Margine', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_marge', 'lblTSG', 'Produktgruppe', NULL, 'Groupe de produits', NULL, 'Gruppo di prodotti', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_marge', 'lblMarge', 'Marge %', NULL, 'Marge %', NULL, 'Margine %', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_marge', 'lblEinkauf', 'Einkaufsrabatt %', NULL, 'Rabais d''achat %', NULL, 'Sconto d''acquisto %', NULL);

-- frm_margenList: margin list and the margin messages
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_margenList', 'frmTitle', 'Margen', NULL, 'Marges', NULL, 'Margini', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_margenList', 'lvhTSG', 'Produktgruppe', NULL, 'Groupe de produits', NULL, 'Gruppo di prodotti', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_margenList', 'lvhMarge', 'Marge %', NULL, 'Marge %', NULL, 'Margine %', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_margenList', 'lvhEinkauf', 'Einkaufsrabatt %', NULL, 'Rabais d''achat %', NULL, 'Sconto d''acquisto %', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_margenList', 'cmdEdit', 'Bearbeiten', NULL, 'Modifier', NULL, 'Modifica', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_margenList', 'mb_editMargen', 'Bitte erfassen Sie zuerst die Margen aller Produktgruppen (Einstellungen - Margen).', NULL, 'Veuillez d''abord saisir les marges de tous les groupes de produits (Paramètres - Marges).', NULL, 'Si prega di inserire prima i margini di tutti i gruppi di prodotti (Impostazioni - Margini).', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_margenList', 'mb_margeNumber', 'Die Marge muss eine Zahl grösser oder gleich 0 sein.', NULL, 'La marge doit être un nombre supérieur ou égal à 0.', NULL, 'Il margine deve essere un numero maggiore o uguale a 0.', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_margenList', 'mb_einkaufNumber', 'Der Einkaufsrabatt muss eine Zahl grösser oder gleich 0 sein.', NULL, 'Le rabais d''achat doit être un nombre supérieur ou égal à 0.', NULL, 'Lo sconto d''acquisto deve essere un numero maggiore o uguale a 0.', NULL);

-- frm_sbList: operators
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_sbList', 'frmTitle', 'Sachbearbeiter', NULL, 'Collaborateurs', NULL, 'Collaboratori', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_sbList', 'colName', 'Name', NULL, 'Nom', NULL, 'Nome', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_sbList', 'colTelefon', 'Telefon', NULL, 'Téléphone', NULL, 'Telefono', NULL);

-- frm_project: offer dialog (optWartung/lblWartung/optReduktion also in the order export)
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'frmTitle', 'Offerte', NULL, 'Offre', NULL, 'Offerta', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblName', 'Projektname', NULL, 'Nom du projet', NULL, 'Nome del progetto', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblKunde', 'Kunde', NULL, 'Client', NULL, 'Cliente', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblSachbearbeiter', 'Sachbearbeiter', NULL, 'Collaborateur', NULL, 'Collaboratore', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'frSprache', 'Sprache', NULL, 'Langue', NULL, 'Lingua', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblAnlageStrasse', 'Strasse der Anlage', NULL, 'Rue de l''installation', NULL, 'Via dell''impianto', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblAnlagePLZ', 'PLZ der Anlage', NULL, 'NPA de l''installation', NULL, 'NPA dell''impianto', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblAnlageOrt', 'Ort der Anlage', NULL, 'Localité de l''installation', NULL, 'Località dell''impianto', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblInbetriebnahme', 'Inbetriebnahme', NULL, 'Mise en service', NULL, 'Messa in servizio', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'chkKauf', 'Kaufpreis', NULL, 'Prix d''achat', NULL, 'Prezzo d''acquisto', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'chkProjektierungOhne', 'ohne Projektierung', NULL, 'sans planification', NULL, 'senza progettazione', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'chkInstallationOhne', 'ohne Installation', NULL, 'sans installation', NULL, 'senza installazione', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'frWartung', 'Wartung', NULL, 'Maintenance', NULL, 'Manutenzione', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'chkWartung', 'Wartung', NULL, 'Maintenance', NULL, 'Manutenzione', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'optWartung1', 'Basic', NULL, 'Basic', NULL, 'Basic', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'optWartung2', 'Standard', NULL, 'Standard', NULL, 'Standard', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'optWartung3', 'Premium', NULL, 'Premium', NULL, 'Premium', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblWartung11', 'Servicezeit Mo-Fr 8-17 Uhr', NULL, 'Service lu-ve 8-17 h', NULL, 'Servizio lu-ve 8-17', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblWartung12', 'Reaktionszeit 8 Std.', NULL, 'Délai d''intervention 8 h', NULL, 'Tempo d''intervento 8 ore', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblWartung21', 'Servicezeit Mo-Sa 7-20 Uhr', NULL, 'Service lu-sa 7-20 h', NULL, 'Servizio lu-sa 7-20', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblWartung22', 'Reaktionszeit 4 Std.', NULL, 'Délai d''intervention 4 h', NULL, 'Tempo d''intervento 4 ore', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblWartung31', 'Servicezeit 7 x 24 Std.', NULL, 'Service 7 x 24 h', NULL, 'Servizio 7 x 24 ore', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblWartung32', 'Reaktionszeit 2 Std.', NULL, 'Délai d''intervention 2 h', NULL, 'Tempo d''intervento 2 ore', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'optReduktion1', 'Reduktion Postservice', NULL, 'Réduction Postservice', NULL, 'Riduzione Postservice', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'optReduktion2', 'Reduktion auf CRSE', NULL, 'Réduction sur CRSE', NULL, 'Riduzione su CRSE', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblContractFrom', 'Vertrag ab', NULL, 'Contrat dès le', NULL, 'Contratto dal', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'chkContractCreated', 'Vertrag erstellt', NULL, 'Contrat établi', NULL, 'Contratto allestito', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'frArtikel', 'Artikel', NULL, 'Articles', NULL, 'Articoli', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblSuche', 'Suche', NULL, 'Recherche', NULL, 'Ricerca', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'cmdSuche', 'Suchen', NULL, 'Rechercher', NULL, 'Cerca', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lblMenge', 'Menge', NULL, 'Quantité', NULL, 'Quantità', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'cmdAdd', 'Hinzufügen', NULL, 'Ajouter', NULL, 'Aggiungi', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'cmdPartArtikel', 'Partner-Artikel', NULL, 'Article partenaire', NULL, 'Articolo partner', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'cmdAastraImport', 'Aastra Import', NULL, 'Import Aastra', NULL, 'Importazione Aastra', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'colMenge', 'Menge', NULL, 'Quantité', NULL, 'Quantità', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'colMatnr', 'Artikel-Nr.', NULL, 'N° d''article', NULL, 'N. articolo', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'colBezeichnung', 'Bezeichnung', NULL, 'Désignation', NULL, 'Descrizione', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'colPreis', 'Preis', NULL, 'Prix', NULL, 'Prezzo', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lvhMatnr', 'Artikel-Nr.', NULL, 'N° d''article', NULL, 'N. articolo', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lvhBezeichnung', 'Bezeichnung', NULL, 'Désignation', NULL, 'Descrizione', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'lvhPreis', 'Preis', NULL, 'Prix', NULL, 'Prezzo', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'cmdMaterialList', 'Materialliste', NULL, 'Liste du matériel', NULL, 'Lista del materiale', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_project', 'cmdExport', 'Bestellexport', NULL, 'Export de commande', NULL, 'Esportazione ordine', NULL);

-- frm_about: about box (lbCopyright, lbProdukt, lbVersion are filled by the code)
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_about', 'frmTitle', 'Info', NULL, 'À propos', NULL, 'Informazioni', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_about', 'lblProdukt', 'Produkt', NULL, 'Produit', NULL, 'Prodotto', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_about', 'lblVersion', 'Version', NULL, 'Version', NULL, 'Versione', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_about', 'lblCopyright', 'Copyright', NULL, 'Copyright', NULL, 'Copyright', NULL);
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_about', 'groupBox1', 'Entwickelt von', NULL, 'Développé par', NULL, 'Sviluppato da', NULL);

-- frm_splash: start screen
INSERT INTO sprache (form, ctrl, d_caption, d_tag, f_caption, f_tag, i_caption, i_tag) VALUES ('frm_splash', 'frmTitle', 'WELRIVEX.net', NULL, 'WELRIVEX.net', NULL, 'WELRIVEX.net', NULL);

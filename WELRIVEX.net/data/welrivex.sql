-- welrivex.mdb: the program's own database (customers, operators, margins, offers), "2003" layout.
-- The build makes the file with: sqlite3 welrivex.mdb < welrivex.sql
-- Column order of Kunden and Sachbearbeiter is fixed (frm_kunde, CSV export/import, ImportStammdaten).

CREATE TABLE Kunden (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	firma VARCHAR(255),
	anrede VARCHAR(255),
	vorname VARCHAR(255),
	name VARCHAR(255),
	strasse VARCHAR(255),
	plz INT,
	ort VARCHAR(255),
	telefonPrivat VARCHAR(255),
	telefonGeschaeft VARCHAR(255),
	fax VARCHAR(255),
	email VARCHAR(255),
	bemerkung TEXT,
	partnerNr VARCHAR(255),
	konzessionsNr VARCHAR(12),
	sprache INT,
	debiNr VARCHAR(255),
	mwstNr VARCHAR(255)
);

CREATE TABLE Sachbearbeiter (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	name VARCHAR(255),
	telefon VARCHAR(255)
);

CREATE TABLE Projekt (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	name VARCHAR(255),
	kundenId INT,
	sachbearbeiterId INT,
	erstellt VARCHAR(255),
	sprache VARCHAR(255),
	anlageStrasse VARCHAR(255),
	anlagePLZ VARCHAR(255),
	anlageOrt VARCHAR(255),
	inbetriebnahme VARCHAR(255),
	wartung INT,
	wartungTyp INT,
	reduktionPostservice INT,
	WartungCRSE INT,
	kauf INT,
	projektierungOhne INT,
	installationOhne INT,
	ContractFrom VARCHAR(255),
	ContractCreated VARCHAR(255),
	guid VARCHAR(255),
	installationText VARCHAR(255),
	montage DOUBLE,
	montageStd DOUBLE,
	montageAnsatz DOUBLE,
	projektierungStd DOUBLE,
	projektierungAnsatz DOUBLE,
	installationStd DOUBLE,
	installationAnsatz DOUBLE,
	showDetails YESNO
);

CREATE TABLE Artikel (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	projektid INT,
	menge INT,
	matnr VARCHAR(255),
	idnlf VARCHAR(255),
	makt_ VARCHAR(255),
	ltext_d TEXT,
	ltext_f TEXT,
	ltext_i TEXT,
	mvgr1 VARCHAR(255),
	garantie VARCHAR(255),
	mwst DOUBLE,
	pr00 DOUBLE,
	sempreis_mt_crse DOUBLE,
	sempreis_mt_crsy DOUBLE,
	montage DOUBLE,
	sempreis_ti_plan DOUBLE,
	lg INT,
	options VARCHAR(255)
);

CREATE TABLE Margen (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	marge VARCHAR(10),
	einkauf VARCHAR(10),
	TSG_D VARCHAR(255),
	TSG_F VARCHAR(255),
	TSG_I VARCHAR(255)
);

CREATE TABLE Logo (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	name VARCHAR(255),
	picture BLOB
);

CREATE VIEW projectview AS
	SELECT Projekt.ID AS id, Projekt.name AS "projekt.name", Sachbearbeiter.name AS "sachbearbeiter.name",
		Projekt.erstellt AS erstellt, Projekt.ContractCreated AS contractcreated, Kunden.firma AS firma, Kunden.name AS "kunden.name"
	FROM Projekt
	LEFT JOIN Kunden ON Projekt.kundenId = Kunden.ID
	LEFT JOIN Sachbearbeiter ON Projekt.sachbearbeiterId = Sachbearbeiter.ID;

-- Row 1 is the group for planning and installation (never deleted by AdjustProductGroups); its margin starts empty.
INSERT INTO Margen (ID, marge, einkauf, TSG_D, TSG_F, TSG_I) VALUES (1, '', '', 'Projektierung und Montage', 'Planification et montage', 'Progettazione e montaggio');

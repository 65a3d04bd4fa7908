-- Basis_Export_ISC_Tool.mdb: the price-list schema (no rows). Each download replaces the file with
-- the server's package; the build makes the shipped, empty file with:
-- sqlite3 Basis_Export_ISC_Tool.mdb < Basis_Export_ISC_Tool.sql

CREATE TABLE Basis_Export_ISC_Tool (
	matnr VARCHAR(18),
	idnlf VARCHAR(35),
	GESCH VARCHAR(1),
	SEG_D VARCHAR(255),
	SEG_F VARCHAR(255),
	SEG_I VARCHAR(255),
	TSG_D VARCHAR(255),
	TSG_F VARCHAR(255),
	TSG_I VARCHAR(255),
	TYP_D VARCHAR(255),
	TYP_F VARCHAR(255),
	TYP_I VARCHAR(255),
	MAKT_D VARCHAR(255),
	MAKT_F VARCHAR(255),
	MAKT_I VARCHAR(255),
	ltext_d TEXT,
	ltext_f TEXT,
	ltext_i TEXT,
	Preis_Shop DOUBLE,
	mvgr1 VARCHAR(3),
	garantie VARCHAR(10),
	mwst DOUBLE,
	sempreis_mt_crse DOUBLE,
	sempreis_mt_crsy DOUBLE,
	sempreis_ti_smart_projecting DOUBLE,
	lg INT
);

-- Base price (flat rate) per article.
CREATE TABLE H_Basispreis_DL_ISC (
	matnr VARCHAR(18),
	kbetr DOUBLE
);

-- Installation price per quantity tier.
CREATE TABLE H_DL_Preise_Staffel (
	matnr VARCHAR(18),
	menge DOUBLE,
	montage_neu DOUBLE
);

-- Premium maintenance surcharge in percent by contract base (column order read by index).
CREATE TABLE Wartung_Premium_Zuschlag (
	wrtBasis DOUBLE,
	wrtProzent DOUBLE
);

-- Maintenance percentages per maintenance type (0 Basic, 1 Standard, 2 Premium), one column per field.
CREATE TABLE Wartung_Prozente (
	wrtTyp INT,
	wrtHardware DOUBLE,
	wrtSoftware DOUBLE,
	wrtZuschlag DOUBLE
);

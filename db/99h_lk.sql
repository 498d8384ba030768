-- The cabinet's Трудоустройство (ucWorkLK → frmEditWork, company «…» → frmListCompanyLK / ucCompanyLK): the employers
-- a member proposes (objCOMPANYTEMP) until the SRO confirms them. KOL_VO_APP holds the proposing member's id, by which
-- ucCompanyLK lists his own; a pending job (tbSUBJECT_WORK, ADRES 'N') names one of them (objSubWorkList, COMPANYTmp).
-- Стажеры → a trainee's document Доверенность (3736, frmEditDocLK): its subject is a person of tbSUBJECT_SMALL
-- (objSubSmallSelect; objSubSmallSelectSnils of db/99e_sro.sql when one is added) or a member (objSubSelectByTypeSmallP).
-- Parameters are named as the callers pass them.
SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS tbCOMPANY_TMP (
  ID_COMPANY    BIGINT AUTO_INCREMENT PRIMARY KEY,
  NAME_COMPANY  VARCHAR(1000),
  ADRES         VARCHAR(1000),
  URADRES       VARCHAR(1000),
  TELEFON       VARCHAR(100),
  FAKS          VARCHAR(100),
  INN           VARCHAR(20),
  KPP           VARCHAR(20),
  OGRN          VARCHAR(20),
  DATE_OGRN     DATE,
  KOL_VO_APP    VARCHAR(50),
  CHECK_COMPANY INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

-- The document name that frmEditDocLK and the register take as a power of attorney (3736).
INSERT IGNORE INTO tbDICTIONARY (ID_DICTIONARY, KEY_RECORD, VAL_RECORD) VALUES (5, 3736, 'Доверенность');

DELIMITER $$

CREATE OR REPLACE PROCEDURE objCompanyTempSelectID(IN ID_COMPANY BIGINT)
BEGIN
  SELECT c.ID_COMPANY AS id_company, c.NAME_COMPANY AS name_company, c.ADRES AS adres_company, c.URADRES AS uradres_company,
    c.TELEFON AS telefon_company, c.FAKS AS faks_company, c.INN AS inn_company, c.KPP AS kpp_company, c.OGRN AS ogrn_company,
    c.DATE_OGRN AS date_ogrn_company, c.KOL_VO_APP, c.CHECK_COMPANY
  FROM tbCOMPANY_TMP c WHERE c.ID_COMPANY = ID_COMPANY;
END$$

CREATE OR REPLACE PROCEDURE objCompanyTempSelect()
BEGIN
  SELECT c.ID_COMPANY AS id_company, c.NAME_COMPANY AS name_company, c.ADRES AS adres_company, c.URADRES AS uradres_company,
    c.TELEFON AS telefon_company, c.FAKS AS faks_company, c.INN AS inn_company, c.KPP AS kpp_company, c.OGRN AS ogrn_company,
    c.DATE_OGRN AS date_ogrn_company, c.KOL_VO_APP, c.CHECK_COMPANY
  FROM tbCOMPANY_TMP c ORDER BY c.NAME_COMPANY, c.ID_COMPANY;
END$$

CREATE OR REPLACE PROCEDURE objCompanyTempAdd(IN name_company VARCHAR(1000), IN adres_company VARCHAR(1000),
  IN uradres_company VARCHAR(1000), IN telefon_company VARCHAR(100), IN faks_company VARCHAR(100), IN inn_company VARCHAR(20),
  IN kpp_company VARCHAR(20), IN ogrn_company VARCHAR(20), IN date_ogrn_company DATE, IN kol_vo_app VARCHAR(50),
  IN check_company INT, OUT id_company BIGINT)
BEGIN
  INSERT INTO tbCOMPANY_TMP (NAME_COMPANY, ADRES, URADRES, TELEFON, FAKS, INN, KPP, OGRN, DATE_OGRN, KOL_VO_APP, CHECK_COMPANY)
  VALUES (name_company, adres_company, uradres_company, telefon_company, faks_company, inn_company, kpp_company, ogrn_company,
    date_ogrn_company, kol_vo_app, check_company);
  SET id_company = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objCompanyTempUpdate(IN id_company BIGINT, IN name_company VARCHAR(1000), IN adres_company VARCHAR(1000),
  IN uradres_company VARCHAR(1000), IN telefon_company VARCHAR(100), IN faks_company VARCHAR(100), IN inn_company VARCHAR(20),
  IN kpp_company VARCHAR(20), IN ogrn_company VARCHAR(20), IN date_ogrn_company DATE, IN kol_vo_app VARCHAR(50),
  IN check_company INT)
BEGIN
  UPDATE tbCOMPANY_TMP c SET c.NAME_COMPANY = name_company, c.ADRES = adres_company, c.URADRES = uradres_company,
    c.TELEFON = telefon_company, c.FAKS = faks_company, c.INN = inn_company, c.KPP = kpp_company, c.OGRN = ogrn_company,
    c.DATE_OGRN = date_ogrn_company, c.KOL_VO_APP = kol_vo_app, c.CHECK_COMPANY = check_company
  WHERE c.ID_COMPANY = id_company;
END$$

CREATE OR REPLACE PROCEDURE objCompanyTempDelete(IN ID_COMPANY BIGINT)
BEGIN
  DELETE FROM tbCOMPANY_TMP WHERE tbCOMPANY_TMP.ID_COMPANY = ID_COMPANY;
END$$

CREATE OR REPLACE PROCEDURE objSubSmallSelect()
BEGIN
  SELECT m.ID_SUBJECT AS Id_subject, m.F_SUBJECT AS f_subject, m.I_SUBJECT AS i_subject, m.O_SUBJECT AS o_subject,
    COALESCE(m.SNILS_SUBJECT, '') AS snils_subject
  FROM tbSUBJECT_SMALL m ORDER BY m.F_SUBJECT, m.I_SUBJECT, m.O_SUBJECT;
END$$

-- The member a power of attorney names, when no person of tbSUBJECT_SMALL has the id.
CREATE OR REPLACE PROCEDURE objSubSelectByTypeSmallP(IN ID_subject BIGINT)
BEGIN
  SELECT s.ID_SUBJECT AS Id_subject, s.F_SUBJECT AS f_subject, s.I_SUBJECT AS i_subject, s.O_SUBJECT AS o_subject,
    COALESCE(c.CONT_STR, '') AS cont_str
  FROM tbSUBJECT s LEFT JOIN tbSUBJECT_CONT c ON c.ID_SUBJECT = s.ID_SUBJECT
  WHERE s.ID_SUBJECT = ID_subject;
END$$

DELIMITER ;

-- SRO register (soltaRix ucMain): adding, editing and deleting a member and the
-- card's contact and passport, as objSUBJECT, objSUBJECT_CONT and objSUBJECT_PASSPORT call them.
SET NAMES utf8mb4;

-- Change history of a member (objSUBJECT_TMP): STATUS_PRAV 10 the data before a change, 11 the
-- member's own, 12 the staff's; the records of one change share LOGIN_SUBJECT (ucHistory).
CREATE TABLE IF NOT EXISTS tbSUBJECT_TMP (
  ID_SUBJECT_TMP   BIGINT AUTO_INCREMENT PRIMARY KEY,
  DATE_PRAV        DATE,
  STATUS_PRAV      BIGINT NOT NULL DEFAULT 0,
  ID_SUBJECT       BIGINT NOT NULL,
  TYPE_SUBJECT     INT NOT NULL DEFAULT 1,
  F_SUBJECT        VARCHAR(100),
  I_SUBJECT        VARCHAR(100),
  O_SUBJECT        VARCHAR(100),
  LOGIN_SUBJECT    VARCHAR(50),
  PASSWORD_SUBJECT VARCHAR(100),
  NUM_REESTR       VARCHAR(50),
  DATE_REESTR      DATE,
  NUM_PROTOKOL     VARCHAR(50),
  DATE_PROTOKOL    DATE,
  DATE_INPUT       DATE,
  DATE_OUTPUT      DATE,
  NUM_SPRAVKA      VARCHAR(50),
  DATE_SPRAVKA     DATE,
  ID_FILIAL        BIGINT,
  HOUR_SEM         INT NOT NULL DEFAULT 0,
  NUM_ROS          VARCHAR(50),
  KEY (ID_SUBJECT)
) DEFAULT CHARSET=utf8mb4;

-- Employers as objCOMPANY reads them (the reports' workplaces).
ALTER TABLE tbCOMPANY ADD COLUMN IF NOT EXISTS SHORTNAME_COMPANY VARCHAR(500), ADD COLUMN IF NOT EXISTS URADRES VARCHAR(1000),
  ADD COLUMN IF NOT EXISTS INN VARCHAR(20), ADD COLUMN IF NOT EXISTS KPP VARCHAR(20), ADD COLUMN IF NOT EXISTS OGRN VARCHAR(20),
  ADD COLUMN IF NOT EXISTS DATE_OGRN DATE, ADD COLUMN IF NOT EXISTS KOL_VO_APP VARCHAR(50), ADD COLUMN IF NOT EXISTS CHECK_COMPANY INT NOT NULL DEFAULT 0;

-- Education of a member (card tab Образование, objSUBJECT_EDUCATE) and its change log.
CREATE TABLE IF NOT EXISTS tbSUBJECT_EDUCATE (
  ID_EDUCATE     BIGINT AUTO_INCREMENT PRIMARY KEY,
  ID_SUBJECT     BIGINT NOT NULL,
  NAME_UZ        VARCHAR(1000),
  SPEC           VARCHAR(1000),
  NUM_SPEC       VARCHAR(100),
  NUM_NEW_SPEC   VARCHAR(100),
  KVAL           VARCHAR(1000),
  YEAR_END       INT,
  DIPLOM         VARCHAR(100),
  DATE_DIPLOM    DATE,
  TYPE_EDUCATION INT,
  VOLUMEHOUR     INT,
  USE_PP         INT NOT NULL DEFAULT 0,
  REG            VARCHAR(100),
  SER            VARCHAR(100),
  VERSION        VARCHAR(100),
  PROGRAMM_PK    VARCHAR(1000),
  KEY (ID_SUBJECT)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbSUBJECT_EDUCATE_LOG (
  ID_LOG         BIGINT AUTO_INCREMENT PRIMARY KEY,
  USER_LOG       VARCHAR(200),
  OPERATION_LOG  VARCHAR(200),
  DATE_LOG       DATETIME,
  ID_EDUCATE     BIGINT,
  ID_SUBJECT     BIGINT,
  NAME_UZ        VARCHAR(1000),
  SPEC           VARCHAR(1000),
  NUM_SPEC       VARCHAR(100),
  NUM_NEW_SPEC   VARCHAR(100),
  KVAL           VARCHAR(1000),
  YEAR_END       INT,
  DIPLOM         VARCHAR(100),
  DATE_DIPLOM    DATE,
  TYPE_EDUCATION INT,
  USE_PP         INT NOT NULL DEFAULT 0,
  REG            VARCHAR(100),
  SER            VARCHAR(100),
  KEY (ID_SUBJECT)
) DEFAULT CHARSET=utf8mb4;

-- Further education of a member (same tab, objSUBJECT_EDUCATE_OUT).
CREATE TABLE IF NOT EXISTS tbSUBJECT_EDUCATE_OUT (
  ID_EDUCATE BIGINT AUTO_INCREMENT PRIMARY KEY,
  ID_SUBJECT BIGINT NOT NULL,
  DESC_IN    VARCHAR(2000),
  DATE_OUT   DATE,
  DATE_IN    DATE,
  TYPE_IN    INT,
  KEY (ID_SUBJECT)
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- frmAddNew's member (objSUBJECT.Add); an unset date is DateTime.MinValue.
CREATE OR REPLACE PROCEDURE objSubAdd(IN type_subject SMALLINT, IN F VARCHAR(100), IN I VARCHAR(100), IN O VARCHAR(100),
  IN Login_subject VARCHAR(50), IN Password_subject VARCHAR(100), IN num_reestr VARCHAR(50), IN date_reestr DATE,
  IN num_protokol VARCHAR(50), IN date_protokol DATE, IN date_input DATE, IN date_output DATE, IN num_spravka VARCHAR(50),
  IN num_ros VARCHAR(50), IN date_spravka DATE, IN hour_sem INT, IN sex INT, IN id_filial BIGINT, OUT id_subject BIGINT)
BEGIN
  INSERT INTO tbSUBJECT (TYPE_SUBJECT, F_SUBJECT, I_SUBJECT, O_SUBJECT, LOGIN_SUBJECT, PASSWORD_SUBJECT, NUM_REESTR, DATE_REESTR,
    NUM_PROTOKOL, DATE_PROTOKOL, DATE_INPUT, DATE_OUTPUT, NUM_SPRAVKA, DATE_SPRAVKA, ID_FILIAL, HOUR_SEM, NUM_ROS, SEX)
  VALUES (type_subject, F, I, O, Login_subject, Password_subject, num_reestr, date_reestr, num_protokol, date_protokol,
    date_input, date_output, num_spravka, date_spravka, id_filial, hour_sem, num_ros, sex);
  SET id_subject = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubUpdate(IN id_subject BIGINT, IN type_subject SMALLINT, IN F VARCHAR(100), IN I VARCHAR(100),
  IN O VARCHAR(100), IN Login_subject VARCHAR(50), IN Password_subject VARCHAR(100), IN num_reestr VARCHAR(50), IN date_reestr DATE,
  IN num_protokol VARCHAR(50), IN date_protokol DATE, IN date_input DATE, IN date_output DATE, IN num_spravka VARCHAR(50),
  IN num_ros VARCHAR(50), IN hour_sem INT, IN date_spravka DATE, IN sex INT, IN id_filial BIGINT)
BEGIN
  UPDATE tbSUBJECT s SET s.TYPE_SUBJECT = type_subject, s.F_SUBJECT = F, s.I_SUBJECT = I, s.O_SUBJECT = O,
    s.LOGIN_SUBJECT = Login_subject, s.PASSWORD_SUBJECT = Password_subject, s.NUM_REESTR = num_reestr, s.DATE_REESTR = date_reestr,
    s.NUM_PROTOKOL = num_protokol, s.DATE_PROTOKOL = date_protokol, s.DATE_INPUT = date_input, s.DATE_OUTPUT = date_output,
    s.NUM_SPRAVKA = num_spravka, s.NUM_ROS = num_ros, s.HOUR_SEM = hour_sem, s.DATE_SPRAVKA = date_spravka, s.SEX = sex,
    s.ID_FILIAL = id_filial
  WHERE s.ID_SUBJECT = id_subject;
END$$

-- The register's delete: the member with its card's records.
CREATE OR REPLACE PROCEDURE objSubDelete(IN ID_SUBJECT BIGINT)
BEGIN
  DELETE FROM tbSUBJECT_CONT WHERE tbSUBJECT_CONT.ID_SUBJECT = ID_SUBJECT;
  DELETE FROM tbSUBJECT_PASSPORT WHERE tbSUBJECT_PASSPORT.ID_SUBJECT = ID_SUBJECT;
  DELETE FROM tbSUBJECT_PASSWORD WHERE tbSUBJECT_PASSWORD.ID_SUBJECT = ID_SUBJECT;
  DELETE FROM tbSUBJECT_SMS WHERE tbSUBJECT_SMS.ID_SUBJECT = ID_SUBJECT;
  DELETE FROM tbSUBJECT_WORK WHERE tbSUBJECT_WORK.ID_SUBJECT = ID_SUBJECT;
  DELETE FROM tbSUBJECT_DOC WHERE tbSUBJECT_DOC.ID_SUBJECT = ID_SUBJECT;
  DELETE FROM tbSUBJECT_TMP WHERE tbSUBJECT_TMP.ID_SUBJECT = ID_SUBJECT;
  DELETE FROM tbSUBJECT_EDUCATE WHERE tbSUBJECT_EDUCATE.ID_SUBJECT = ID_SUBJECT;
  DELETE FROM tbSUBJECT_EDUCATE_OUT WHERE tbSUBJECT_EDUCATE_OUT.ID_SUBJECT = ID_SUBJECT;
  DELETE FROM tbSUBJECT WHERE tbSUBJECT.ID_SUBJECT = ID_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubContAdd(IN id_subject BIGINT, IN cont_fo SMALLINT, IN cont_sb SMALLINT, IN cont_adrhome VARCHAR(1000),
  IN cont_adrkorp VARCHAR(1000), IN cont_inn VARCHAR(20), IN cont_str VARCHAR(20), IN cont_email VARCHAR(500),
  IN cont_tel VARCHAR(500), IN cont_open VARCHAR(100), OUT id_contact BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_CONT (ID_SUBJECT, CONT_FO, CONT_SB, CONT_ADRHOME, CONT_ADRKORP, CONT_INN, CONT_STR, CONT_EMAIL, CONT_TEL, CONT_OPEN)
  VALUES (id_subject, cont_fo, cont_sb, cont_adrhome, cont_adrkorp, cont_inn, cont_str, cont_email, cont_tel, cont_open);
  SET id_contact = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubContUpdate(IN id_contact BIGINT, IN id_subject BIGINT, IN cont_fo SMALLINT, IN cont_sb SMALLINT,
  IN cont_adrhome VARCHAR(1000), IN cont_adrkorp VARCHAR(1000), IN cont_inn VARCHAR(20), IN cont_str VARCHAR(20),
  IN cont_email VARCHAR(500), IN cont_tel VARCHAR(500), IN cont_open VARCHAR(100))
BEGIN
  UPDATE tbSUBJECT_CONT c SET c.ID_SUBJECT = id_subject, c.CONT_FO = cont_fo, c.CONT_SB = cont_sb, c.CONT_ADRHOME = cont_adrhome,
    c.CONT_ADRKORP = cont_adrkorp, c.CONT_INN = cont_inn, c.CONT_STR = cont_str, c.CONT_EMAIL = cont_email, c.CONT_TEL = cont_tel,
    c.CONT_OPEN = cont_open
  WHERE c.ID_CONTACT = id_contact;
END$$

CREATE OR REPLACE PROCEDURE objSubPassUpdate(IN id_pass BIGINT, IN id_subject BIGINT, IN type_pass INT, IN num_pass VARCHAR(50),
  IN date_pass DATE, IN org_pass VARCHAR(1000), IN code_pass VARCHAR(20), IN bird_day DATE, IN adres_bird VARCHAR(1000),
  IN adres VARCHAR(1000))
BEGIN
  UPDATE tbSUBJECT_PASSPORT p SET p.ID_SUBJECT = id_subject, p.TYPE_PASS = type_pass, p.NUM_PASS = num_pass,
    p.DATE_PASS = IFNULL(date_pass, '0001-01-01'), p.ORG_PASS = org_pass, p.CODE_PASS = code_pass,
    p.BIRD_DAY = IFNULL(bird_day, '0001-01-01'), p.ADRES_BIRD = adres_bird, p.ADRES = adres
  WHERE p.ID_PASS = id_pass;
END$$

CREATE OR REPLACE PROCEDURE objSubTmpAdd(IN type_subject SMALLINT, IN F VARCHAR(100), IN I VARCHAR(100), IN O VARCHAR(100),
  IN Login_subject VARCHAR(50), IN Password_subject VARCHAR(100), IN num_reestr VARCHAR(50), IN date_reestr DATE,
  IN num_protokol VARCHAR(50), IN date_protokol DATE, IN date_input DATE, IN date_output DATE, IN num_spravka VARCHAR(50),
  IN num_ros VARCHAR(50), IN date_spravka DATE, IN id_filial BIGINT, IN id_subject BIGINT, IN date_prav DATE, IN hour_sem INT,
  IN status_prav BIGINT, OUT id_subject_tmp BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_TMP (DATE_PRAV, STATUS_PRAV, ID_SUBJECT, TYPE_SUBJECT, F_SUBJECT, I_SUBJECT, O_SUBJECT, LOGIN_SUBJECT,
    PASSWORD_SUBJECT, NUM_REESTR, DATE_REESTR, NUM_PROTOKOL, DATE_PROTOKOL, DATE_INPUT, DATE_OUTPUT, NUM_SPRAVKA, DATE_SPRAVKA,
    ID_FILIAL, HOUR_SEM, NUM_ROS)
  VALUES (date_prav, status_prav, id_subject, type_subject, F, I, O, Login_subject, Password_subject, num_reestr, date_reestr,
    num_protokol, date_protokol, date_input, date_output, num_spravka, date_spravka, id_filial, hour_sem, num_ros);
  SET id_subject_tmp = LAST_INSERT_ID();
END$$

-- frmListHistory: a member's history, oldest first.
CREATE OR REPLACE PROCEDURE objSubTmpSelectByID(IN ID_subject BIGINT)
BEGIN
  SELECT t.* FROM tbSUBJECT_TMP t WHERE t.ID_SUBJECT = ID_subject ORDER BY t.DATE_PRAV, t.ID_SUBJECT_TMP;
END$$

CREATE OR REPLACE PROCEDURE objSubTmpDelete(IN ID_SUBJECT_TMP BIGINT)
BEGIN
  DELETE FROM tbSUBJECT_TMP WHERE tbSUBJECT_TMP.ID_SUBJECT_TMP = ID_SUBJECT_TMP;
END$$

-- An employer with its members: cntApp all, cntPay paid jobs, cntDel excluded members.
CREATE OR REPLACE PROCEDURE objCompanySelectID(IN ID_COMPANY BIGINT)
BEGIN
  SELECT c.ID_COMPANY AS id_company, c.NAME_COMPANY AS name_company, c.SHORTNAME_COMPANY AS shortname_company,
    c.ADRES AS adres_company, c.URADRES AS uradres_company, c.TELEFON AS telefon_company, c.FAKS AS faks_company,
    c.INN AS inn_company, c.KPP AS kpp_company, c.OGRN AS ogrn_company, c.DATE_OGRN AS date_ogrn_company, c.KOL_VO_APP,
    c.CHECK_COMPANY,
    (SELECT COUNT(*) FROM tbSUBJECT_WORK w WHERE w.ID_COMPANY = c.ID_COMPANY) AS cntApp,
    (SELECT COUNT(*) FROM tbSUBJECT_WORK w WHERE w.ID_COMPANY = c.ID_COMPANY AND w.DOGOVOR = 'pay') AS cntPay,
    (SELECT COUNT(*) FROM tbSUBJECT_WORK w JOIN tbSUBJECT s ON s.ID_SUBJECT = w.ID_SUBJECT
      WHERE w.ID_COMPANY = c.ID_COMPANY AND s.TYPE_SUBJECT = 2) AS cntDel
  FROM tbCOMPANY c WHERE c.ID_COMPANY = ID_COMPANY;
END$$

-- Справочники (frmDictionary2): a record of a dictionary under the key the caller chose, and its edit.
CREATE OR REPLACE PROCEDURE objDictAdd(IN ID_DICTIONARY BIGINT, IN KEY_RECORD INT, IN VAL_RECORD VARCHAR(1000), OUT ID_RECORD BIGINT)
BEGIN
  INSERT INTO tbDICTIONARY (ID_DICTIONARY, KEY_RECORD, VAL_RECORD) VALUES (ID_DICTIONARY, KEY_RECORD, VAL_RECORD);
  SET ID_RECORD = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objDictUpdate(IN VAL_RECORD VARCHAR(1000), IN ID_DICTIONARY BIGINT, IN KEY_RECORD INT)
BEGIN
  UPDATE tbDICTIONARY d SET d.VAL_RECORD = VAL_RECORD WHERE d.ID_DICTIONARY = ID_DICTIONARY AND d.KEY_RECORD = KEY_RECORD;
END$$

-- Employers (Справочники → frmListCompany, objCOMPANY).
CREATE OR REPLACE PROCEDURE objCompanySelect()
BEGIN
  SELECT c.ID_COMPANY AS id_company, c.NAME_COMPANY AS name_company, c.SHORTNAME_COMPANY AS shortname_company,
    c.ADRES AS adres_company, c.URADRES AS uradres_company, c.TELEFON AS telefon_company, c.FAKS AS faks_company,
    c.INN AS inn_company, c.KPP AS kpp_company, c.OGRN AS ogrn_company, c.DATE_OGRN AS date_ogrn_company, c.KOL_VO_APP,
    c.CHECK_COMPANY,
    (SELECT COUNT(*) FROM tbSUBJECT_WORK w WHERE w.ID_COMPANY = c.ID_COMPANY) AS cntApp,
    (SELECT COUNT(*) FROM tbSUBJECT_WORK w WHERE w.ID_COMPANY = c.ID_COMPANY AND w.DOGOVOR = 'pay') AS cntPay,
    (SELECT COUNT(*) FROM tbSUBJECT_WORK w JOIN tbSUBJECT s ON s.ID_SUBJECT = w.ID_SUBJECT
      WHERE w.ID_COMPANY = c.ID_COMPANY AND s.TYPE_SUBJECT = 2) AS cntDel
  FROM tbCOMPANY c ORDER BY c.NAME_COMPANY;
END$$

CREATE OR REPLACE PROCEDURE objCompanyAdd(IN name_company VARCHAR(1000), IN shortname_company VARCHAR(500), IN adres_company VARCHAR(1000),
  IN uradres_company VARCHAR(1000), IN telefon_company VARCHAR(100), IN faks_company VARCHAR(100), IN inn_company VARCHAR(20),
  IN kpp_company VARCHAR(20), IN ogrn_company VARCHAR(20), IN date_ogrn_company DATE, IN kol_vo_app VARCHAR(50),
  IN check_company INT, OUT id_company BIGINT)
BEGIN
  INSERT INTO tbCOMPANY (NAME_COMPANY, SHORTNAME_COMPANY, ADRES, URADRES, TELEFON, FAKS, INN, KPP, OGRN, DATE_OGRN, KOL_VO_APP, CHECK_COMPANY)
  VALUES (name_company, shortname_company, adres_company, uradres_company, telefon_company, faks_company, inn_company, kpp_company,
    ogrn_company, date_ogrn_company, kol_vo_app, check_company);
  SET id_company = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objCompanyDelete(IN ID_COMPANY BIGINT)
BEGIN
  DELETE FROM tbCOMPANY WHERE tbCOMPANY.ID_COMPANY = ID_COMPANY;
END$$

-- How many jobs name the employer, as the return status (an employer with workers isn't deleted).
CREATE OR REPLACE PROCEDURE GetCountCompanyWorker(IN ID_org BIGINT, OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = (SELECT COUNT(*) FROM tbSUBJECT_WORK w WHERE w.ID_COMPANY = ID_org);
END$$

-- A job of a member (card tab Место работы, ucWork); ADRES 'Y' a confirmed one.
CREATE OR REPLACE PROCEDURE objSubWorkAdd(IN id_subject BIGINT, IN id_company BIGINT, IN dolgnost VARCHAR(500), IN dogovor VARCHAR(500),
  IN date_start DATE, IN date_end DATE, IN date_stop_ki DATE, IN adres VARCHAR(1000), IN telefon VARCHAR(100), IN faks VARCHAR(100),
  IN email VARCHAR(100), IN type_work INT, IN description VARCHAR(1000), OUT id_work BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_WORK (ID_SUBJECT, ID_COMPANY, DOLGNOST, DOGOVOR, DATE_START, DATE_END, DATE_STOP_KI, ADRES, TELEFON, FAKS, EMAIL,
    TYPE_WORK, DESCRIPTION)
  VALUES (id_subject, id_company, dolgnost, dogovor, date_start, date_end, date_stop_ki, adres, telefon, faks, email, type_work, description);
  SET id_work = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubEducateSelect(IN ID_SUBJECT BIGINT)
BEGIN
  SELECT e.* FROM tbSUBJECT_EDUCATE e WHERE e.ID_SUBJECT = ID_SUBJECT ORDER BY e.DATE_DIPLOM, e.ID_EDUCATE;
END$$

CREATE OR REPLACE PROCEDURE objSubEducateAdd(IN id_subject BIGINT, IN name_uz VARCHAR(1000), IN spec VARCHAR(1000), IN num_spec VARCHAR(100),
  IN num_new_spec VARCHAR(100), IN kval VARCHAR(1000), IN year_end INT, IN diplom VARCHAR(100), IN date_diplom DATE,
  IN type_education INT, IN volumehour INT, IN use_pp BIGINT, IN reg VARCHAR(100), IN ser VARCHAR(100), IN version VARCHAR(100),
  IN programm_pk VARCHAR(1000), OUT id_educate BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_EDUCATE (ID_SUBJECT, NAME_UZ, SPEC, NUM_SPEC, NUM_NEW_SPEC, KVAL, YEAR_END, DIPLOM, DATE_DIPLOM, TYPE_EDUCATION,
    VOLUMEHOUR, USE_PP, REG, SER, VERSION, PROGRAMM_PK)
  VALUES (id_subject, name_uz, spec, num_spec, num_new_spec, kval, year_end, diplom, date_diplom, type_education, volumehour, use_pp,
    reg, ser, version, programm_pk);
  SET id_educate = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubEducateUpdate(IN id_educate BIGINT, IN id_subject BIGINT, IN name_uz VARCHAR(1000), IN volumehour INT,
  IN spec VARCHAR(1000), IN num_spec VARCHAR(100), IN num_new_spec VARCHAR(100), IN kval VARCHAR(1000), IN year_end INT,
  IN diplom VARCHAR(100), IN date_diplom DATE, IN type_education INT, IN use_pp BIGINT, IN reg VARCHAR(100), IN ser VARCHAR(100),
  IN programm_pk VARCHAR(1000), IN version VARCHAR(100))
BEGIN
  UPDATE tbSUBJECT_EDUCATE e SET e.ID_SUBJECT = id_subject, e.NAME_UZ = name_uz, e.VOLUMEHOUR = volumehour, e.SPEC = spec,
    e.NUM_SPEC = num_spec, e.NUM_NEW_SPEC = num_new_spec, e.KVAL = kval, e.YEAR_END = year_end, e.DIPLOM = diplom,
    e.DATE_DIPLOM = date_diplom, e.TYPE_EDUCATION = type_education, e.USE_PP = use_pp, e.REG = reg, e.SER = ser,
    e.PROGRAMM_PK = programm_pk, e.VERSION = version
  WHERE e.ID_EDUCATE = id_educate;
END$$

CREATE OR REPLACE PROCEDURE objSubEducateDelete(IN ID_EDUCATE BIGINT)
BEGIN
  DELETE FROM tbSUBJECT_EDUCATE WHERE tbSUBJECT_EDUCATE.ID_EDUCATE = ID_EDUCATE;
END$$

CREATE OR REPLACE PROCEDURE objSubEducateAddLog(IN USER_LOG VARCHAR(200), IN OPERATION_LOG VARCHAR(200), IN DATE_LOG DATETIME,
  IN id_educate BIGINT, IN id_subject BIGINT, IN name_uz VARCHAR(1000), IN spec VARCHAR(1000), IN num_spec VARCHAR(100),
  IN num_new_spec VARCHAR(100), IN kval VARCHAR(1000), IN year_end INT, IN diplom VARCHAR(100), IN date_diplom DATE,
  IN type_education INT, IN use_pp BIGINT, IN reg VARCHAR(100), IN ser VARCHAR(100), OUT id_log BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_EDUCATE_LOG (USER_LOG, OPERATION_LOG, DATE_LOG, ID_EDUCATE, ID_SUBJECT, NAME_UZ, SPEC, NUM_SPEC, NUM_NEW_SPEC,
    KVAL, YEAR_END, DIPLOM, DATE_DIPLOM, TYPE_EDUCATION, USE_PP, REG, SER)
  VALUES (USER_LOG, OPERATION_LOG, DATE_LOG, id_educate, id_subject, name_uz, spec, num_spec, num_new_spec, kval, year_end, diplom,
    date_diplom, type_education, use_pp, reg, ser);
  SET id_log = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubEducateSelectOut(IN ID_SUBJECT BIGINT)
BEGIN
  SELECT e.* FROM tbSUBJECT_EDUCATE_OUT e WHERE e.ID_SUBJECT = ID_SUBJECT ORDER BY e.DATE_IN, e.ID_EDUCATE;
END$$

CREATE OR REPLACE PROCEDURE objSubEducateAddOut(IN id_subject BIGINT, IN desc_in VARCHAR(2000), IN date_out DATE, IN date_in DATE,
  IN type_in INT, OUT id_educate BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_EDUCATE_OUT (ID_SUBJECT, DESC_IN, DATE_OUT, DATE_IN, TYPE_IN) VALUES (id_subject, desc_in, date_out, date_in, type_in);
  SET id_educate = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubEducateUpdateOut(IN id_educate BIGINT, IN id_subject BIGINT, IN desc_in VARCHAR(2000), IN date_out DATE,
  IN date_in DATE, IN type_in INT)
BEGIN
  UPDATE tbSUBJECT_EDUCATE_OUT e SET e.ID_SUBJECT = id_subject, e.DESC_IN = desc_in, e.DATE_OUT = date_out, e.DATE_IN = date_in,
    e.TYPE_IN = type_in
  WHERE e.ID_EDUCATE = id_educate;
END$$

CREATE OR REPLACE PROCEDURE objSubEducateDeleteOut(IN ID_EDUCATE BIGINT)
BEGIN
  DELETE FROM tbSUBJECT_EDUCATE_OUT WHERE tbSUBJECT_EDUCATE_OUT.ID_EDUCATE = ID_EDUCATE;
END$$

DELIMITER ;

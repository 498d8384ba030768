-- LK (LK, soltaRix.ucMainLK): what the member's cabinet saves. Tables are in 40_sro.sql;
-- parameters are named as the callers pass them.
SET NAMES utf8mb4;

-- Education (ucEducateLK) and its log of the member's changes.
CREATE TABLE IF NOT EXISTS tbSUBJECT_EDUCATE (
  id_educate     BIGINT AUTO_INCREMENT PRIMARY KEY,
  id_subject     BIGINT NOT NULL,
  NAME_UZ        VARCHAR(1000),
  SPEC           VARCHAR(1000),
  num_SPEC       VARCHAR(100),
  num_new_SPEC   VARCHAR(100),
  KVAL           VARCHAR(1000),
  year_end       INT,
  diplom         VARCHAR(100),
  date_diplom    DATE,
  type_education INT,
  use_pp         INT NOT NULL DEFAULT 0,
  reg            VARCHAR(100),
  ser            VARCHAR(100),
  volumehour     INT,
  programm_pk    VARCHAR(1000),
  version        VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbSUBJECT_EDUCATE_LOG (
  id_log         BIGINT AUTO_INCREMENT PRIMARY KEY,
  USER_LOG       VARCHAR(200),
  OPERATION_LOG  VARCHAR(200),
  DATE_LOG       DATETIME,
  id_educate     BIGINT,
  id_subject     BIGINT,
  NAME_UZ        VARCHAR(1000),
  SPEC           VARCHAR(1000),
  num_SPEC       VARCHAR(100),
  num_new_SPEC   VARCHAR(100),
  KVAL           VARCHAR(1000),
  year_end       INT,
  diplom         VARCHAR(100),
  date_diplom    DATE,
  type_education INT,
  use_pp         INT,
  reg            VARCHAR(100),
  ser            VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;

-- Files of the members' documents (objFILE, base lkdbfile) and links to files on the web (objFILEWeb).
CREATE TABLE IF NOT EXISTS tbFILE (
  id_FILE   BIGINT AUTO_INCREMENT PRIMARY KEY,
  id_doc    BIGINT NOT NULL,
  FILE_DOC  VARCHAR(500),
  TYPE_FILE VARCHAR(50),
  BIN_DOC   LONGBLOB,
  KEY (id_doc)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbFILEWEB (
  id_FILE   BIGINT AUTO_INCREMENT PRIMARY KEY,
  id_doc    BIGINT NOT NULL,
  FILE_DOC  VARCHAR(500),
  TYPE_FILE VARCHAR(50),
  LINK_FILE VARCHAR(2000),
  KEY (id_doc)
) DEFAULT CHARSET=utf8mb4;

-- Online voting (ucOnlineVote): sessions, their questions and each member's answer (one row per
-- member and question; res_type 0 - cast by the member in the cabinet).
CREATE TABLE IF NOT EXISTS tbVote (
  id_vote     BIGINT AUTO_INCREMENT PRIMARY KEY,
  name_vote   VARCHAR(1000),
  num_vote    VARCHAR(50),
  date_vote   DATE,
  status_vote INT NOT NULL DEFAULT 0,
  video_vote  VARCHAR(1000),
  wait_text   VARCHAR(2000),
  reg_text    VARCHAR(2000),
  video_wait  VARCHAR(1000)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbQuest (
  id_quest     BIGINT AUTO_INCREMENT PRIMARY KEY,
  id_vote      BIGINT NOT NULL,
  num_quest    INT,
  name_quest   VARCHAR(2000),
  status_quest INT NOT NULL DEFAULT 0,
  res_quest    INT NOT NULL DEFAULT 0,
  yes_full     VARCHAR(500),
  no_full      VARCHAR(500),
  v_full       VARCHAR(500),
  yes_short    VARCHAR(100),
  no_short     VARCHAR(100),
  v_short      VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbClientVote (
  id_client  BIGINT AUTO_INCREMENT PRIMARY KEY,
  id_subject BIGINT NOT NULL,
  id_vote    BIGINT NOT NULL,
  id_quest   BIGINT NOT NULL,
  res_yes    INT NOT NULL DEFAULT 0,
  res_no     INT NOT NULL DEFAULT 0,
  res_v      INT NOT NULL DEFAULT 0,
  res_type   INT NOT NULL DEFAULT 0,
  UNIQUE KEY (id_subject, id_quest)
) DEFAULT CHARSET=utf8mb4;

-- Certificates the member asks for (ucSpravLK); rez_str 'N' - not yet issued.
CREATE TABLE IF NOT EXISTS tbSUBJECT_SPRAV (
  id_sprav   BIGINT AUTO_INCREMENT PRIMARY KEY,
  id_subject BIGINT NOT NULL,
  sprav_type BIGINT NOT NULL DEFAULT 1,
  date_start DATE,
  date_end   DATE,
  rez_str    VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- Employment (ucWorkLK): the member adds, changes and deletes pending ('N' in adres) records.
CREATE OR REPLACE PROCEDURE objSubWorkAdd(IN id_subject BIGINT, IN id_company BIGINT, IN dolgnost VARCHAR(500),
  IN dogovor VARCHAR(500), IN date_start DATE, IN date_end DATE, IN date_stop_ki DATE, IN adres VARCHAR(1000),
  IN telefon VARCHAR(100), IN faks VARCHAR(100), IN email VARCHAR(100), IN type_work INT, IN description VARCHAR(1000),
  OUT id_work BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_WORK (ID_SUBJECT, ID_COMPANY, DOLGNOST, DOGOVOR, DATE_START, DATE_END, DATE_STOP_KI, ADRES,
    TELEFON, FAKS, EMAIL, TYPE_WORK, DESCRIPTION)
  VALUES (id_subject, id_company, dolgnost, dogovor, date_start, date_end, date_stop_ki, adres, telefon, faks, email,
    type_work, description);
  SET id_work = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubWorkUpdate(IN id_work BIGINT, IN id_subject BIGINT, IN id_company BIGINT,
  IN dolgnost VARCHAR(500), IN dogovor VARCHAR(500), IN date_start DATE, IN date_end DATE, IN date_stop_ki DATE,
  IN adres VARCHAR(1000), IN telefon VARCHAR(100), IN faks VARCHAR(100), IN email VARCHAR(100), IN type_work INT,
  IN description VARCHAR(1000))
BEGIN
  UPDATE tbSUBJECT_WORK w SET w.ID_SUBJECT = id_subject, w.ID_COMPANY = id_company, w.DOLGNOST = dolgnost,
    w.DOGOVOR = dogovor, w.DATE_START = date_start, w.DATE_END = date_end, w.DATE_STOP_KI = date_stop_ki,
    w.ADRES = adres, w.TELEFON = telefon, w.FAKS = faks, w.EMAIL = email, w.TYPE_WORK = type_work,
    w.DESCRIPTION = description
  WHERE w.ID_WORK = id_work;
END$$

CREATE OR REPLACE PROCEDURE objSubWorkDelete(IN ID_work BIGINT)
BEGIN
  DELETE FROM tbSUBJECT_WORK WHERE tbSUBJECT_WORK.ID_WORK = ID_work;
END$$

CREATE OR REPLACE PROCEDURE objSubEducateSelect(IN ID_SUBJECT BIGINT)
BEGIN
  SELECT e.* FROM tbSUBJECT_EDUCATE e WHERE e.id_subject = ID_SUBJECT ORDER BY e.id_educate;
END$$

CREATE OR REPLACE PROCEDURE objSubEducateAdd(IN id_subject BIGINT, IN name_uz VARCHAR(1000), IN spec VARCHAR(1000),
  IN num_spec VARCHAR(100), IN num_new_spec VARCHAR(100), IN kval VARCHAR(1000), IN year_end INT, IN diplom VARCHAR(100),
  IN date_diplom DATE, IN type_education INT, IN volumehour INT, IN use_pp BIGINT, IN reg VARCHAR(100), IN ser VARCHAR(100),
  IN version VARCHAR(100), IN programm_pk VARCHAR(1000), OUT id_educate BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_EDUCATE (id_subject, NAME_UZ, SPEC, num_SPEC, num_new_SPEC, KVAL, year_end, diplom, date_diplom,
    type_education, volumehour, use_pp, reg, ser, version, programm_pk)
  VALUES (id_subject, name_uz, spec, num_spec, num_new_spec, kval, year_end, diplom, date_diplom, type_education,
    volumehour, use_pp, reg, ser, version, programm_pk);
  SET id_educate = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubEducateUpdate(IN id_educate BIGINT, IN id_subject BIGINT, IN name_uz VARCHAR(1000),
  IN volumehour INT, IN spec VARCHAR(1000), IN num_spec VARCHAR(100), IN num_new_spec VARCHAR(100), IN kval VARCHAR(1000),
  IN year_end INT, IN diplom VARCHAR(100), IN date_diplom DATE, IN type_education INT, IN use_pp BIGINT, IN reg VARCHAR(100),
  IN ser VARCHAR(100), IN programm_pk VARCHAR(1000), IN version VARCHAR(100))
BEGIN
  UPDATE tbSUBJECT_EDUCATE e SET e.id_subject = id_subject, e.NAME_UZ = name_uz, e.volumehour = volumehour, e.SPEC = spec,
    e.num_SPEC = num_spec, e.num_new_SPEC = num_new_spec, e.KVAL = kval, e.year_end = year_end, e.diplom = diplom,
    e.date_diplom = date_diplom, e.type_education = type_education, e.use_pp = use_pp, e.reg = reg, e.ser = ser,
    e.programm_pk = programm_pk, e.version = version
  WHERE e.id_educate = id_educate;
END$$

CREATE OR REPLACE PROCEDURE objSubEducateDelete(IN ID_EDUCATE BIGINT)
BEGIN
  DELETE FROM tbSUBJECT_EDUCATE WHERE tbSUBJECT_EDUCATE.id_educate = ID_EDUCATE;
END$$

CREATE OR REPLACE PROCEDURE objSubEducateAddLog(IN USER_LOG VARCHAR(200), IN OPERATION_LOG VARCHAR(200), IN DATE_LOG DATETIME,
  IN id_educate BIGINT, IN id_subject BIGINT, IN name_uz VARCHAR(1000), IN spec VARCHAR(1000), IN num_spec VARCHAR(100),
  IN num_new_spec VARCHAR(100), IN kval VARCHAR(1000), IN year_end INT, IN diplom VARCHAR(100), IN date_diplom DATE,
  IN type_education INT, IN use_pp BIGINT, IN reg VARCHAR(100), IN ser VARCHAR(100), OUT id_log BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_EDUCATE_LOG (USER_LOG, OPERATION_LOG, DATE_LOG, id_educate, id_subject, NAME_UZ, SPEC, num_SPEC,
    num_new_SPEC, KVAL, year_end, diplom, date_diplom, type_education, use_pp, reg, ser)
  VALUES (USER_LOG, OPERATION_LOG, DATE_LOG, id_educate, id_subject, name_uz, spec, num_spec, num_new_spec, kval, year_end,
    diplom, date_diplom, type_education, use_pp, reg, ser);
  SET id_log = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE fileFILESelect(IN ID_DOC BIGINT)
BEGIN
  SELECT f.id_FILE, f.id_doc, f.FILE_DOC, f.TYPE_FILE FROM tbFILE f WHERE f.id_doc = ID_DOC ORDER BY f.id_FILE;
END$$

CREATE OR REPLACE PROCEDURE fileFILESelectDATA(IN ID_FILE BIGINT, IN ID_DOC BIGINT)
BEGIN
  SELECT f.BIN_DOC FROM tbFILE f WHERE f.id_FILE = ID_FILE AND f.id_doc = ID_DOC;
END$$

CREATE OR REPLACE PROCEDURE fileFILEAdd(IN ID_DOC BIGINT, IN FILE_DOC VARCHAR(500), IN BIG_DATA LONGBLOB, IN TYPE_FILE VARCHAR(50),
  OUT ID_FILE BIGINT)
BEGIN
  INSERT INTO tbFILE (id_doc, FILE_DOC, TYPE_FILE, BIN_DOC) VALUES (ID_DOC, FILE_DOC, TYPE_FILE, BIG_DATA);
  SET ID_FILE = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE fileFILEDelete(IN ID_FILE BIGINT, IN ID_DOC BIGINT)
BEGIN
  DELETE FROM tbFILE WHERE tbFILE.id_FILE = ID_FILE AND tbFILE.id_doc = ID_DOC;
END$$

CREATE OR REPLACE PROCEDURE fileDOCDelete(IN ID_DOC BIGINT)
BEGIN
  DELETE FROM tbFILE WHERE tbFILE.id_doc = ID_DOC;
END$$

-- Return status: the number of files of the document.
CREATE OR REPLACE PROCEDURE GetCheckFILE(IN ID_DOC BIGINT, OUT RETURN_VALUE INT)
BEGIN
  SELECT COUNT(*) INTO RETURN_VALUE FROM tbFILE f WHERE f.id_doc = ID_DOC;
END$$

CREATE OR REPLACE PROCEDURE webFILESelect(IN ID_DOC BIGINT)
BEGIN
  SELECT f.id_FILE, f.id_doc, f.FILE_DOC, f.TYPE_FILE, f.LINK_FILE FROM tbFILEWEB f WHERE f.id_doc = ID_DOC ORDER BY f.id_FILE;
END$$

CREATE OR REPLACE PROCEDURE webFILEAdd(IN ID_DOC BIGINT, IN FILE_DOC VARCHAR(500), IN LINK_FILE VARCHAR(2000), IN TYPE_FILE VARCHAR(50),
  OUT ID_FILE BIGINT)
BEGIN
  INSERT INTO tbFILEWEB (id_doc, FILE_DOC, TYPE_FILE, LINK_FILE) VALUES (ID_DOC, FILE_DOC, TYPE_FILE, LINK_FILE);
  SET ID_FILE = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE webFILEDelete(IN ID_FILE BIGINT, IN ID_DOC BIGINT)
BEGIN
  DELETE FROM tbFILEWEB WHERE tbFILEWEB.id_FILE = ID_FILE AND tbFILEWEB.id_doc = ID_DOC;
END$$

CREATE OR REPLACE PROCEDURE dgVoteSelect()
BEGIN
  SELECT v.* FROM tbVote v ORDER BY v.id_vote;
END$$

CREATE OR REPLACE PROCEDURE dgVoteSelectStatus(IN status_vote INT)
BEGIN
  SELECT v.* FROM tbVote v WHERE v.status_vote = status_vote ORDER BY v.id_vote;
END$$

CREATE OR REPLACE PROCEDURE dgQuestSelect(IN id_vote BIGINT)
BEGIN
  SELECT q.* FROM tbQuest q WHERE q.id_vote = id_vote ORDER BY q.num_quest, q.id_quest;
END$$

CREATE OR REPLACE PROCEDURE dgQuestSelectStatus(IN status_quest INT, IN id_vote BIGINT)
BEGIN
  SELECT q.* FROM tbQuest q WHERE q.id_vote = id_vote AND q.status_quest = status_quest ORDER BY q.num_quest, q.id_quest;
END$$

-- A member's answer replaces his earlier one on the same question: each member counts once.
CREATE OR REPLACE PROCEDURE dgClientVoteUpdate(IN id_subject BIGINT, IN id_quest BIGINT, IN id_vote BIGINT,
  IN res_yes INT, IN res_no INT, IN res_v INT)
BEGIN
  INSERT INTO tbClientVote (id_subject, id_vote, id_quest, res_yes, res_no, res_v, res_type)
  VALUES (id_subject, id_vote, id_quest, res_yes, res_no, res_v, 0)
  ON DUPLICATE KEY UPDATE res_yes = VALUES(res_yes), res_no = VALUES(res_no), res_v = VALUES(res_v), res_type = 0;
END$$

CREATE OR REPLACE PROCEDURE dgClientVoteSelect(IN id_subject BIGINT, IN id_vote BIGINT, IN id_quest BIGINT)
BEGIN
  SELECT c.res_yes, c.res_no, c.res_v, c.res_type FROM tbClientVote c
  WHERE c.id_subject = id_subject AND c.id_vote = id_vote AND c.id_quest = id_quest;
END$$

CREATE OR REPLACE PROCEDURE objSubSpravSelect(IN ID_SUBJECT BIGINT)
BEGIN
  SELECT p.* FROM tbSUBJECT_SPRAV p WHERE p.id_subject = ID_SUBJECT ORDER BY p.id_sprav;
END$$

CREATE OR REPLACE PROCEDURE objSubSpravAdd(IN id_subject BIGINT, IN date_start DATE, IN date_end DATE, IN rez_str VARCHAR(100),
  IN sprav_type BIGINT, OUT id_sprav BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_SPRAV (id_subject, sprav_type, date_start, date_end, rez_str)
  VALUES (id_subject, sprav_type, date_start, date_end, rez_str);
  SET id_sprav = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubSpravUpdate(IN id_sprav BIGINT, IN id_subject BIGINT, IN date_start DATE, IN date_end DATE,
  IN rez_str VARCHAR(100), IN sprav_type BIGINT)
BEGIN
  UPDATE tbSUBJECT_SPRAV p SET p.id_subject = id_subject, p.date_start = date_start, p.date_end = date_end,
    p.rez_str = rez_str, p.sprav_type = sprav_type
  WHERE p.id_sprav = id_sprav;
END$$

CREATE OR REPLACE PROCEDURE objSubSpravDelete(IN ID_sprav BIGINT)
BEGIN
  DELETE FROM tbSUBJECT_SPRAV WHERE tbSUBJECT_SPRAV.id_sprav = ID_sprav;
END$$

-- Internship (ucStagLK), table tbSUBJECT_STAG of 40_sro.sql.
CREATE OR REPLACE PROCEDURE objSubStagAdd(IN id_subject BIGINT, IN name_sro VARCHAR(1000), IN date_start DATE, IN date_end DATE,
  IN date_zak DATE, OUT id_stag BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_STAG (ID_SUBJECT, NAME_SRO, DATE_START, DATE_END, DATE_ZAK)
  VALUES (id_subject, name_sro, date_start, date_end, date_zak);
  SET id_stag = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubStagUpdate(IN id_stag BIGINT, IN id_subject BIGINT, IN name_sro VARCHAR(1000), IN date_start DATE,
  IN date_end DATE, IN date_zak DATE)
BEGIN
  UPDATE tbSUBJECT_STAG t SET t.ID_SUBJECT = id_subject, t.NAME_SRO = name_sro, t.DATE_START = date_start,
    t.DATE_END = date_end, t.DATE_ZAK = date_zak
  WHERE t.ID_STAG = id_stag;
END$$

CREATE OR REPLACE PROCEDURE objSubStagDelete(IN ID_Stag BIGINT)
BEGIN
  DELETE FROM tbSUBJECT_STAG WHERE tbSUBJECT_STAG.ID_STAG = ID_Stag;
END$$

DELIMITER ;

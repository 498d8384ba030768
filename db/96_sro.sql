-- SRO register (soltaRix): Справочники Голосование, НПА, документы СРО, Регистраторы and the
-- voting report, written from their callers (objGOLOS, objOTVET, objSUBJECT_DOC, webSUBJECTReg).
-- The registrators' table tbSUBJECTREG is that of db/93_sro.sql; СРО is the web base's (db/web).
SET NAMES utf8mb4;

DELIMITER $$

-- Votes (ucGolos): STATUS_GOLOS 1 marks the vote actual.
CREATE OR REPLACE PROCEDURE tbGolosSelectByID(IN id_golos BIGINT)
BEGIN
  SELECT g.* FROM tbGolos g WHERE g.ID_GOLOS = id_golos;
END$$

CREATE OR REPLACE PROCEDURE tbGolosAdd(IN num_golos VARCHAR(50), IN name_golos VARCHAR(1000), IN status_golos INT, OUT id_golos BIGINT)
BEGIN
  INSERT INTO tbGolos (NUM_GOLOS, NAME_GOLOS, STATUS_GOLOS) VALUES (num_golos, name_golos, COALESCE(status_golos, 0));
  SET id_golos = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE tbGolosUpdate(IN id_golos BIGINT, IN status_golos INT, IN num_golos VARCHAR(50), IN name_golos VARCHAR(1000))
BEGIN
  UPDATE tbGolos g SET g.STATUS_GOLOS = COALESCE(status_golos, 0), g.NUM_GOLOS = num_golos, g.NAME_GOLOS = name_golos
  WHERE g.ID_GOLOS = id_golos;
END$$

-- A vote goes with its questions (tbVopros of 99e_sro.sql) and its members' answers.
CREATE OR REPLACE PROCEDURE tbGolosDelete(IN ID_golos BIGINT)
BEGIN
  DELETE FROM tbVopros WHERE tbVopros.ID_GOLOS = ID_golos;
  DELETE FROM tbOtvet WHERE tbOtvet.ID_GOLOS = ID_golos;
  DELETE FROM tbGolos WHERE tbGolos.ID_GOLOS = ID_golos;
END$$

-- A member's answer to a vote (the voting report reads one per member).
CREATE OR REPLACE PROCEDURE tbOtvetSelect(IN id_golos BIGINT, IN id_subject BIGINT)
BEGIN
  SELECT o.* FROM tbOtvet o WHERE o.ID_GOLOS = id_golos AND o.ID_SUBJECT = id_subject ORDER BY o.ID_OTVET DESC LIMIT 1;
END$$

CREATE OR REPLACE PROCEDURE tbOtvetAdd(IN id_golos BIGINT, IN id_subject BIGINT, IN res_golos TEXT, IN data_golos DATETIME, OUT id_otvet BIGINT)
BEGIN
  INSERT INTO tbOtvet (ID_GOLOS, ID_SUBJECT, RES_GOLOS, DATA_GOLOS) VALUES (id_golos, id_subject, res_golos, data_golos);
  SET id_otvet = LAST_INSERT_ID();
END$$

-- Documents (ucDocNPA keeps the normative and the SRO's own documents under ID_SUBJECT 0).
CREATE OR REPLACE PROCEDURE objSubDocAdd(IN id_subject BIGINT, IN id_use INT, IN check_in INT, IN id_name INT,
  IN name_doc VARCHAR(1000), IN rek_in VARCHAR(1000), IN date_in DATE, IN date_use DATE, IN description VARCHAR(1000),
  IN reg_num VARCHAR(100), IN ser_num VARCHAR(100), OUT id_doc BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_DOC (ID_SUBJECT, ID_USE, CHECK_IN, ID_NAME, NAME_DOC, REK_IN, DATE_IN, DATE_USE, DESCRIPTION, REG_NUM, SER_NUM)
  VALUES (id_subject, COALESCE(id_use, 0), COALESCE(check_in, 0), COALESCE(id_name, 0), name_doc, rek_in, date_in, date_use,
    description, reg_num, ser_num);
  SET id_doc = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubDocUpdate(IN id_doc BIGINT, IN id_subject BIGINT, IN id_use INT, IN check_in INT, IN id_name INT,
  IN name_doc VARCHAR(1000), IN rek_in VARCHAR(1000), IN date_in DATE, IN date_use DATE, IN description VARCHAR(1000),
  IN reg_num VARCHAR(100), IN ser_num VARCHAR(100))
BEGIN
  UPDATE tbSUBJECT_DOC d SET d.ID_SUBJECT = id_subject, d.ID_USE = COALESCE(id_use, 0), d.CHECK_IN = COALESCE(check_in, 0),
    d.ID_NAME = COALESCE(id_name, 0), d.NAME_DOC = name_doc, d.REK_IN = rek_in, d.DATE_IN = date_in, d.DATE_USE = date_use,
    d.DESCRIPTION = description, d.REG_NUM = reg_num, d.SER_NUM = ser_num
  WHERE d.ID_DOC = id_doc;
END$$

CREATE OR REPLACE PROCEDURE objSubDocDelete(IN ID_doc BIGINT)
BEGIN
  DELETE FROM tbSUBJECT_DOC WHERE tbSUBJECT_DOC.ID_DOC = ID_doc;
END$$

-- Registrators (ucSubjectRegList): the login is the SNILS; a new one must not repeat it.
CREATE OR REPLACE PROCEDURE objSubRegSelectSnils(IN snils VARCHAR(50))
BEGIN
  SELECT r.ID_SUBJECT AS Id_subject, r.F_SUBJECT AS f_subject, r.I_SUBJECT AS i_subject, r.O_SUBJECT AS o_subject,
    r.SNILS_SUBJECT AS snils_subject, r.REGION_SUBJECT AS region_subject, r.PASS_SUBJECT AS pass_subject
  FROM tbSUBJECTREG r WHERE r.SNILS_SUBJECT = snils;
END$$

CREATE OR REPLACE PROCEDURE objSubRegUpdate(IN id_subject BIGINT, IN F VARCHAR(100), IN I VARCHAR(100), IN O VARCHAR(100),
  IN snils VARCHAR(50), IN pass_subject VARCHAR(100), IN region_subject INT)
BEGIN
  UPDATE tbSUBJECTREG r SET r.F_SUBJECT = F, r.I_SUBJECT = I, r.O_SUBJECT = O, r.SNILS_SUBJECT = snils, r.PASS_SUBJECT = pass_subject,
    r.REGION_SUBJECT = COALESCE(region_subject, 0)
  WHERE r.ID_SUBJECT = id_subject;
END$$

DELIMITER ;

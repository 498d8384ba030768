-- SRO register (014_soltaRix): Справочники Голосование, НПА, документы СРО and the voting report,
-- written from their callers (objGOLOS, objOTVET, objSUBJECT_DOC).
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

-- A vote goes with its members' answers.
CREATE OR REPLACE PROCEDURE tbGolosDelete(IN ID_golos BIGINT)
BEGIN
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

DELIMITER ;

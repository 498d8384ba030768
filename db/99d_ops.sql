-- SRO register's Операции jobs (soltaRix.ucMain): Ресурсы (ucDocReestr adds, edits, deletes the register documents);
-- Использование фото для удостоверения (ucLogPhoto reads the cabinets' log, objSUBJECT.LogCheck writes it).
-- Parameters are named as the callers pass them.
SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS tbLOG_LK (
  ID_LOG   BIGINT AUTO_INCREMENT PRIMARY KEY,
  REG_NUM  VARCHAR(50),
  REG_FIO  VARCHAR(500),
  DATE_LOG DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

CREATE OR REPLACE PROCEDURE objReestrDocAdd(IN type_doc INT, IN name_doc VARCHAR(1000), IN date_doc DATE, IN description TEXT,
  IN speeker VARCHAR(500), OUT id_doc BIGINT)
BEGIN
  INSERT INTO tbREESTR_DOC (TYPE_DOC, NAME_DOC, DATE_DOC, SPEEKER, DESCRIPTION) VALUES (type_doc, name_doc, date_doc, speeker, description);
  SET id_doc = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objReestrDocUpdate(IN id_doc BIGINT, IN type_doc INT, IN name_doc VARCHAR(1000), IN date_doc DATE,
  IN description TEXT, IN speeker VARCHAR(500))
BEGIN
  UPDATE tbREESTR_DOC d SET d.TYPE_DOC = type_doc, d.NAME_DOC = name_doc, d.DATE_DOC = date_doc, d.SPEEKER = speeker,
    d.DESCRIPTION = description WHERE d.ID_DOC = id_doc;
END$$

CREATE OR REPLACE PROCEDURE objReestrDocDelete(IN ID_doc BIGINT)
BEGIN
  DELETE FROM tbREESTR_DOC WHERE tbREESTR_DOC.ID_DOC = ID_doc;
END$$

CREATE OR REPLACE PROCEDURE logLKAdd(IN REG_NUM VARCHAR(50), IN REG_FIO VARCHAR(500))
BEGIN
  INSERT INTO tbLOG_LK (REG_NUM, REG_FIO) VALUES (REG_NUM, REG_FIO);
END$$

-- The log's entries with the member of the register number and his flags (PASSWORD_SUBJECT: photo, certificate).
CREATE OR REPLACE PROCEDURE xxLogSelect()
BEGIN
  SELECT s.F_SUBJECT AS f_subject, s.I_SUBJECT AS i_subject, s.O_SUBJECT AS o_subject, l.REG_NUM AS num_reestr, l.REG_FIO AS res_text,
    l.DATE_LOG AS date, s.PASSWORD_SUBJECT, s.ID_SUBJECT AS id_subject
  FROM tbLOG_LK l JOIN tbSUBJECT s ON s.NUM_REESTR = l.REG_NUM ORDER BY l.DATE_LOG DESC, l.ID_LOG DESC;
END$$

DELIMITER ;

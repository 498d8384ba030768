-- SRO register's Операции jobs (soltaRix.ucMain): Ресурсы (ucDocReestr adds, edits, deletes the register documents);
-- Использование фото для удостоверения (ucLogPhoto reads the cabinets' log, objSUBJECT.LogCheck writes it).
-- Доверенности (ucSubjectSmallDov): the acting members and the other persons (tbSUBJECT_SMALL), each with the count of
-- powers of attorney it gave; a power is a member's document 3736 whose name is the giver's id (ucSubjectSmallList).
-- Parameters are named as the callers pass them.
SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS tbSUBJECT_SMALL (
  ID_SUBJECT    BIGINT AUTO_INCREMENT PRIMARY KEY,
  F_SUBJECT     VARCHAR(100),
  I_SUBJECT     VARCHAR(100),
  O_SUBJECT     VARCHAR(100),
  SNILS_SUBJECT VARCHAR(50)
) DEFAULT CHARSET=utf8mb4;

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

CREATE OR REPLACE PROCEDURE objSubSelectByTypeSmall(IN ID_TYPE BIGINT, IN SORT_FIO INT)
BEGIN
  SELECT s.ID_SUBJECT AS Id_subject, s.F_SUBJECT AS f_subject, s.I_SUBJECT AS i_subject, s.O_SUBJECT AS o_subject,
    COALESCE(c.CONT_STR, '') AS cont_str
  FROM tbSUBJECT s LEFT JOIN tbSUBJECT_CONT c ON c.ID_SUBJECT = s.ID_SUBJECT
  WHERE s.TYPE_SUBJECT = ID_TYPE
  ORDER BY CASE WHEN SORT_FIO = 1 THEN CONCAT(s.F_SUBJECT, ' ', s.I_SUBJECT, ' ', s.O_SUBJECT) END, s.ID_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubSelectByTypeSmallD()
BEGIN
  SELECT s.ID_SUBJECT AS Id_subject, s.F_SUBJECT AS f_subject, s.I_SUBJECT AS i_subject, s.O_SUBJECT AS o_subject,
    COALESCE(c.CONT_STR, '') AS cont_str,
    (SELECT COUNT(*) FROM tbSUBJECT_DOC d WHERE d.ID_NAME = 3736 AND d.NAME_DOC = CAST(s.ID_SUBJECT AS CHAR)) AS count_d
  FROM tbSUBJECT s LEFT JOIN tbSUBJECT_CONT c ON c.ID_SUBJECT = s.ID_SUBJECT
  WHERE s.TYPE_SUBJECT = 1 ORDER BY s.F_SUBJECT, s.I_SUBJECT, s.O_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubSmallSelectD()
BEGIN
  SELECT m.ID_SUBJECT AS Id_subject, m.F_SUBJECT AS f_subject, m.I_SUBJECT AS i_subject, m.O_SUBJECT AS o_subject,
    COALESCE(m.SNILS_SUBJECT, '') AS snils_subject,
    (SELECT COUNT(*) FROM tbSUBJECT_DOC d WHERE d.ID_NAME = 3736 AND d.NAME_DOC = CAST(m.ID_SUBJECT AS CHAR)) AS count_d
  FROM tbSUBJECT_SMALL m ORDER BY m.F_SUBJECT, m.I_SUBJECT, m.O_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubSmallAdd(IN F VARCHAR(100), IN I VARCHAR(100), IN O VARCHAR(100), IN snils VARCHAR(50),
  OUT id_subject BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_SMALL (F_SUBJECT, I_SUBJECT, O_SUBJECT, SNILS_SUBJECT) VALUES (F, I, O, snils);
  SET id_subject = LAST_INSERT_ID();
END$$

-- The members who hold a power of attorney of the giver ID_PARENT.
CREATE OR REPLACE PROCEDURE objSubSelectByTypeSmallL(IN ID_PARENT BIGINT)
BEGIN
  SELECT DISTINCT s.ID_SUBJECT AS Id_subject, s.F_SUBJECT AS f_subject, s.I_SUBJECT AS i_subject, s.O_SUBJECT AS o_subject,
    COALESCE(c.CONT_STR, '') AS cont_str
  FROM tbSUBJECT_DOC d JOIN tbSUBJECT s ON s.ID_SUBJECT = d.ID_SUBJECT LEFT JOIN tbSUBJECT_CONT c ON c.ID_SUBJECT = s.ID_SUBJECT
  WHERE d.ID_NAME = 3736 AND d.NAME_DOC = CAST(ID_PARENT AS CHAR);
END$$

DELIMITER ;

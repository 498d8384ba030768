-- SRO register's Операции jobs (soltaRix.ucMain): Ресурсы (ucDocReestr adds, edits, deletes the register documents).
-- Parameters are named as the callers pass them.
SET NAMES utf8mb4;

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

DELIMITER ;

-- LK (012_LK, soltaRix.ucMainLK): what the member's cabinet saves. Tables are in 40_sro.sql;
-- parameters are named as the callers pass them.
SET NAMES utf8mb4;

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

DELIMITER ;

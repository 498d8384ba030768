-- SRO register (soltaRix ucMain), Операции → Изменения для Росреестра (ChangeRosreestrData): the day's changes of
-- the members' data, read from their history. A change keeps a row before it (10) and a row after it (12 staff, 11
-- cabinet) under one key: the name's in tbSUBJECT_TMP (LOGIN_SUBJECT, frmEditLK), the contacts' and passport's in
-- tbSUBJECT_TMP_CONT / tbSUBJECT_TMP_PASSPORT of db/97_sro.sql (ID_SUBJECT_TMP, ucContactPerson).
SET NAMES utf8mb4;

DELIMITER $$

CREATE OR REPLACE PROCEDURE objSubTmpContAdd(IN id_subject_tmp BIGINT, IN date_prav DATE, IN status_prav BIGINT,
  IN id_subject BIGINT, IN cont_fo BIGINT, IN cont_sb BIGINT, IN cont_adrhome VARCHAR(1000), IN cont_adrkorp VARCHAR(1000),
  IN cont_inn VARCHAR(20), IN cont_str VARCHAR(20), IN cont_email VARCHAR(500), IN cont_tel VARCHAR(500),
  IN cont_open VARCHAR(100), OUT id_contact BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_TMP_CONT (ID_SUBJECT_TMP, DATE_PRAV, STATUS_PRAV, ID_SUBJECT, CONT_FO, CONT_SB, CONT_ADRHOME,
    CONT_ADRKORP, CONT_INN, CONT_STR, CONT_EMAIL, CONT_TEL, CONT_OPEN)
  VALUES (id_subject_tmp, date_prav, status_prav, id_subject, cont_fo, cont_sb, cont_adrhome, cont_adrkorp,
    cont_inn, cont_str, cont_email, cont_tel, cont_open);
  SET id_contact = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubTmpPassAdd(IN id_subject_tmp BIGINT, IN date_prav DATE, IN status_prav BIGINT,
  IN id_subject BIGINT, IN type_pass INT, IN num_pass VARCHAR(50), IN date_pass DATE, IN org_pass VARCHAR(1000),
  IN code_pass VARCHAR(20), IN bird_day DATE, IN adres_bird VARCHAR(1000), IN adres VARCHAR(1000), OUT id_pass BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_TMP_PASSPORT (ID_SUBJECT_TMP, DATE_PRAV, STATUS_PRAV, ID_SUBJECT, TYPE_PASS, NUM_PASS, DATE_PASS,
    ORG_PASS, CODE_PASS, BIRD_DAY, ADRES_BIRD, ADRES)
  VALUES (id_subject_tmp, date_prav, status_prav, id_subject, type_pass, num_pass, date_pass, org_pass, code_pass, bird_day,
    adres_bird, adres);
  SET id_pass = LAST_INSERT_ID();
END$$

-- The members (3 = all types) with a change on the day, sorted as objSubSelectByType sorts, each with his data as it
-- stood before the day's first change (the first row 10 of the day; the login, sex and rating are the member's own,
-- the history keeps the key in LOGIN_SUBJECT); a member whose name did not change that day comes as he is.
CREATE OR REPLACE PROCEDURE objSubSelectByTypeChange(IN ID_TYPE BIGINT, IN SORT_FIO INT, IN date_prav DATE)
BEGIN
  SELECT m.* FROM (
    SELECT t.ID_SUBJECT, t.TYPE_SUBJECT, t.F_SUBJECT, t.I_SUBJECT, t.O_SUBJECT, s.LOGIN_SUBJECT, t.PASSWORD_SUBJECT,
      t.NUM_REESTR, t.DATE_REESTR, t.NUM_PROTOKOL, t.DATE_PROTOKOL, t.DATE_INPUT, t.DATE_OUTPUT, t.NUM_SPRAVKA,
      t.DATE_SPRAVKA, t.ID_FILIAL, t.HOUR_SEM, t.NUM_ROS, s.SEX, s.RATING
    FROM tbSUBJECT_TMP t JOIN tbSUBJECT s ON s.ID_SUBJECT = t.ID_SUBJECT
    WHERE t.ID_SUBJECT_TMP = (SELECT MIN(b.ID_SUBJECT_TMP) FROM tbSUBJECT_TMP b
                              WHERE b.ID_SUBJECT = t.ID_SUBJECT AND b.DATE_PRAV = date_prav AND b.STATUS_PRAV = 10)
    UNION ALL
    SELECT s.ID_SUBJECT, s.TYPE_SUBJECT, s.F_SUBJECT, s.I_SUBJECT, s.O_SUBJECT, s.LOGIN_SUBJECT, s.PASSWORD_SUBJECT,
      s.NUM_REESTR, s.DATE_REESTR, s.NUM_PROTOKOL, s.DATE_PROTOKOL, s.DATE_INPUT, s.DATE_OUTPUT, s.NUM_SPRAVKA,
      s.DATE_SPRAVKA, s.ID_FILIAL, s.HOUR_SEM, s.NUM_ROS, s.SEX, s.RATING
    FROM tbSUBJECT s
    WHERE NOT EXISTS (SELECT 1 FROM tbSUBJECT_TMP b WHERE b.ID_SUBJECT = s.ID_SUBJECT AND b.DATE_PRAV = date_prav AND b.STATUS_PRAV = 10)
      AND (EXISTS (SELECT 1 FROM tbSUBJECT_TMP_CONT c WHERE c.ID_SUBJECT = s.ID_SUBJECT AND c.DATE_PRAV = date_prav AND c.STATUS_PRAV IN (11, 12))
        OR EXISTS (SELECT 1 FROM tbSUBJECT_TMP_PASSPORT p WHERE p.ID_SUBJECT = s.ID_SUBJECT AND p.DATE_PRAV = date_prav AND p.STATUS_PRAV IN (11, 12)))
  ) m
  WHERE ID_TYPE = 3 OR m.TYPE_SUBJECT = ID_TYPE
  ORDER BY IF(SORT_FIO = 1, CONCAT_WS(' ', m.F_SUBJECT, m.I_SUBJECT, m.O_SUBJECT), ''),
           CAST(m.NUM_REESTR AS UNSIGNED), m.NUM_REESTR;
END$$

-- The name after each change of the day made by the staff (12) / in the cabinet (11), oldest first.
CREATE OR REPLACE PROCEDURE objSubTmpSelectByIDOutMain(IN ID_subject BIGINT, IN date_prav DATE)
BEGIN
  SELECT t.* FROM tbSUBJECT_TMP t WHERE t.ID_SUBJECT = ID_subject AND t.DATE_PRAV = date_prav AND t.STATUS_PRAV = 12
  ORDER BY t.ID_SUBJECT_TMP;
END$$

CREATE OR REPLACE PROCEDURE objSubTmpSelectByIDOutUser(IN ID_subject BIGINT, IN date_prav DATE)
BEGIN
  SELECT t.* FROM tbSUBJECT_TMP t WHERE t.ID_SUBJECT = ID_subject AND t.DATE_PRAV = date_prav AND t.STATUS_PRAV = 11
  ORDER BY t.ID_SUBJECT_TMP;
END$$

-- Contacts and passport of the day's changes made by one side (status 12 staff, 11 cabinet): the data before the first
-- of them (its row 10, found by the key), then the data after each, oldest first; the caller compares the first row
-- with the last (the member's record holds the newest data already).
CREATE OR REPLACE PROCEDURE rosTmpCont(IN ID_SUBJECT BIGINT, IN date_prav DATE, IN status_prav BIGINT)
BEGIN
  SELECT c.* FROM tbSUBJECT_TMP_CONT c
  WHERE c.ID_SUBJECT = ID_SUBJECT AND c.DATE_PRAV = date_prav
    AND (c.STATUS_PRAV = status_prav OR c.ID_CONTACT = (SELECT MIN(b.ID_CONTACT) FROM tbSUBJECT_TMP_CONT b
      JOIN tbSUBJECT_TMP_CONT a ON a.ID_SUBJECT = b.ID_SUBJECT AND a.ID_SUBJECT_TMP = b.ID_SUBJECT_TMP
        AND a.DATE_PRAV = b.DATE_PRAV AND a.STATUS_PRAV = status_prav
      WHERE b.ID_SUBJECT = ID_SUBJECT AND b.DATE_PRAV = date_prav AND b.STATUS_PRAV = 10))
  ORDER BY c.ID_CONTACT;
END$$

CREATE OR REPLACE PROCEDURE rosTmpPass(IN ID_SUBJECT BIGINT, IN type_pass INT, IN date_prav DATE, IN status_prav BIGINT)
BEGIN
  SELECT p.* FROM tbSUBJECT_TMP_PASSPORT p
  WHERE p.ID_SUBJECT = ID_SUBJECT AND p.TYPE_PASS = type_pass AND p.DATE_PRAV = date_prav
    AND (p.STATUS_PRAV = status_prav OR p.ID_PASS = (SELECT MIN(b.ID_PASS) FROM tbSUBJECT_TMP_PASSPORT b
      JOIN tbSUBJECT_TMP_PASSPORT a ON a.ID_SUBJECT = b.ID_SUBJECT AND a.ID_SUBJECT_TMP = b.ID_SUBJECT_TMP
        AND a.DATE_PRAV = b.DATE_PRAV AND a.STATUS_PRAV = status_prav
      WHERE b.ID_SUBJECT = ID_SUBJECT AND b.TYPE_PASS = type_pass AND b.DATE_PRAV = date_prav AND b.STATUS_PRAV = 10))
  ORDER BY p.ID_PASS;
END$$

CREATE OR REPLACE PROCEDURE objSubTmpContSelectBySubOutMain(IN ID_SUBJECT BIGINT, IN date_prav DATE)
BEGIN
  CALL rosTmpCont(ID_SUBJECT, date_prav, 12);
END$$

CREATE OR REPLACE PROCEDURE objSubTmpContSelectBySubOutUser(IN ID_SUBJECT BIGINT, IN date_prav DATE)
BEGIN
  CALL rosTmpCont(ID_SUBJECT, date_prav, 11);
END$$

CREATE OR REPLACE PROCEDURE objSubTmpPassSelectOutMain(IN ID_SUBJECT BIGINT, IN type_pass INT, IN date_prav DATE)
BEGIN
  CALL rosTmpPass(ID_SUBJECT, type_pass, date_prav, 12);
END$$

CREATE OR REPLACE PROCEDURE objSubTmpPassSelectOutUser(IN ID_SUBJECT BIGINT, IN type_pass INT, IN date_prav DATE)
BEGIN
  CALL rosTmpPass(ID_SUBJECT, type_pass, date_prav, 11);
END$$

DELIMITER ;

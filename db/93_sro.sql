-- SRO register (soltaRix.ucMain), the member card's tabs: complaints, inspections, penalties,
-- exclusion, fees, reviews. Tables of complaints, inspections, penalties, reviews and fees are
-- those of db/92_lk.sql (the LK shows them), the fee bases' procedures those of db/94_sro.sql;
-- parameters are named as the callers pass them.
SET NAMES utf8mb4;

-- Exclusions and suspensions (ucExclude): TYPE_EXCLUDE from dictionary 4, VID_EXCLUDE from 3.
CREATE TABLE IF NOT EXISTS tbSUBJECT_EXCLUDE (
  ID_EXCLUDE   BIGINT AUTO_INCREMENT PRIMARY KEY,
  ID_SUBJECT   BIGINT NOT NULL,
  TYPE_EXCLUDE INT NOT NULL DEFAULT 0,
  VID_EXCLUDE  INT NOT NULL DEFAULT 0,
  DESCRIPTION  TEXT,
  PROTOKOL     VARCHAR(200),
  DATE_EX      DATE,
  DATE_IN      DATE,
  KEY (ID_SUBJECT)
) DEFAULT CHARSET=utf8mb4;

-- The registrars named in Росреестр's reports (webSUBJECTReg, base lkdbweb).
CREATE TABLE IF NOT EXISTS tbSUBJECTREG (
  ID_SUBJECT     BIGINT AUTO_INCREMENT PRIMARY KEY,
  F_SUBJECT      VARCHAR(100),
  I_SUBJECT      VARCHAR(100),
  O_SUBJECT      VARCHAR(100),
  SNILS_SUBJECT  VARCHAR(50),
  REGION_SUBJECT INT NOT NULL DEFAULT 0,
  PASS_SUBJECT   VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;

-- The decisions (ucExclude reads 1 as exclusion, 2 as suspension), the reasons ("text$print"), the penalties and
-- the kinds of work (objSUBJECT_WORK: 0 and 2 are a main job, 1 is not; the reports print 2 as ИП, the others as
-- an employee of a legal entity).
INSERT IGNORE INTO tbDICTIONARY (ID_DICTIONARY, KEY_RECORD, VAL_RECORD) VALUES
  (4, 1, 'Исключение'), (4, 2, 'Приостановление'),
  (3, 1, 'Заявление члена$по заявлению'), (3, 2, 'Решение Совета$по решению Совета'),
  (10, 1, 'Предупреждение'), (10, 2, 'Штраф'),
  (6, 0, 'Работник ЮЛ (основное место работы)'), (6, 1, 'Работник ЮЛ (по совместительству)'), (6, 2, 'Индивидуальный предприниматель');

DELIMITER $$

CREATE OR REPLACE PROCEDURE objPeriodSelect()
BEGIN
  SELECT p.ID_PERIOD AS id_period, p.PERIOD AS period, p.BEGIN_DATE AS begin_date, p.END_DATE AS end_date
  FROM tbPERIOD p ORDER BY p.BEGIN_DATE, p.ID_PERIOD;
END$$

CREATE OR REPLACE PROCEDURE objPeriodSelectByID(IN ID_PERIOD BIGINT)
BEGIN
  SELECT p.ID_PERIOD AS id_period, p.PERIOD AS period, p.BEGIN_DATE AS begin_date, p.END_DATE AS end_date
  FROM tbPERIOD p WHERE p.ID_PERIOD = ID_PERIOD;
END$$

CREATE OR REPLACE PROCEDURE objPeriodAdd(IN period VARCHAR(50), IN begin_date DATE, IN end_date DATE, OUT id_period BIGINT)
BEGIN
  INSERT INTO tbPERIOD (PERIOD, BEGIN_DATE, END_DATE) VALUES (period, begin_date, end_date);
  SET id_period = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objPeriodUpdate(IN id_period BIGINT, IN period VARCHAR(50), IN begin_date DATE, IN end_date DATE)
BEGIN
  UPDATE tbPERIOD p SET p.PERIOD = period, p.BEGIN_DATE = begin_date, p.END_DATE = end_date WHERE p.ID_PERIOD = id_period;
END$$

CREATE OR REPLACE PROCEDURE objPeriodDelete(IN ID_period BIGINT)
BEGIN
  DELETE FROM tbPERIOD WHERE tbPERIOD.ID_PERIOD = ID_period;
END$$

CREATE OR REPLACE PROCEDURE objSubRegSelect()
BEGIN
  SELECT r.ID_SUBJECT AS Id_subject, r.F_SUBJECT AS f_subject, r.I_SUBJECT AS i_subject, r.O_SUBJECT AS o_subject,
    r.SNILS_SUBJECT AS snils_subject, r.REGION_SUBJECT AS region_subject, r.PASS_SUBJECT AS pass_subject
  FROM tbSUBJECTREG r ORDER BY r.F_SUBJECT, r.I_SUBJECT, r.ID_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubRegAdd(IN F VARCHAR(100), IN I VARCHAR(100), IN O VARCHAR(100), IN snils VARCHAR(50),
  IN pass_subject VARCHAR(100), IN region_subject INT, OUT id_subject BIGINT)
BEGIN
  INSERT INTO tbSUBJECTREG (F_SUBJECT, I_SUBJECT, O_SUBJECT, SNILS_SUBJECT, PASS_SUBJECT, REGION_SUBJECT)
  VALUES (F, I, O, snils, pass_subject, COALESCE(region_subject, 0));
  SET id_subject = LAST_INSERT_ID();
END$$

-- A Росреестр report on a member's case (objSUBJECTRegMonitor), received today.
CREATE OR REPLACE PROCEDURE objSubRegMonAdd(IN id_subject BIGINT, IN id_reg BIGINT, IN kn VARCHAR(100), IN num VARCHAR(100),
  IN address VARCHAR(1000), IN problema TEXT, OUT id_mon BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_REGMONITOR (ID_SUBJECT, ID_REG, KN, NUM, ADDRESS, PROBLEMA, DATEIN)
  VALUES (id_subject, COALESCE(id_reg, 0), kn, num, address, problema, CURDATE());
  SET id_mon = LAST_INSERT_ID();
END$$

-- A member's invoice of a fee; PR_PAY marks it paid once it has a payment date (as objSUBJECT_VZNOS.PR_PAY reads it).
CREATE OR REPLACE PROCEDURE objSubVznosAdd(IN id_subject BIGINT, IN id_period BIGINT, IN id_osnovanie BIGINT, IN id_org BIGINT,
  IN id_orgdisc BIGINT, IN type_vznos INT, IN num_pp VARCHAR(100), IN date_pp DATE, IN date_pay DATE, IN sum_pp DECIMAL(18,2),
  IN real_pp DECIMAL(18,2), OUT id_vznos BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_VZNOS (ID_SUBJECT, ID_PERIOD, ID_OSNOVANIE, ID_ORG, ID_ORGDISC, TYPE_VZNOS, NUM_PP, DATE_PP, DATE_PAY, SUM_PP, REAL_PP, PR_PAY)
  VALUES (id_subject, id_period, id_osnovanie, id_org, id_orgdisc, COALESCE(type_vznos, 0), num_pp, date_pp, date_pay, sum_pp,
    COALESCE(real_pp, 0), IF(date_pay > '2001-01-01', 1, 0));
  SET id_vznos = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubVznosUpdate(IN id_vznos BIGINT, IN id_subject BIGINT, IN id_period BIGINT, IN id_osnovanie BIGINT,
  IN id_org BIGINT, IN id_orgdisc BIGINT, IN type_vznos INT, IN num_pp VARCHAR(100), IN date_pp DATE, IN date_pay DATE,
  IN sum_pp DECIMAL(18,2), IN real_pp DECIMAL(18,2))
BEGIN
  UPDATE tbSUBJECT_VZNOS v SET v.ID_SUBJECT = id_subject, v.ID_PERIOD = id_period, v.ID_OSNOVANIE = id_osnovanie, v.ID_ORG = id_org,
    v.ID_ORGDISC = id_orgdisc, v.TYPE_VZNOS = COALESCE(type_vznos, 0), v.NUM_PP = num_pp, v.DATE_PP = date_pp, v.DATE_PAY = date_pay,
    v.SUM_PP = sum_pp, v.REAL_PP = COALESCE(real_pp, 0), v.PR_PAY = IF(date_pay > '2001-01-01', 1, 0)
  WHERE v.ID_VZNOS = id_vznos;
END$$

CREATE OR REPLACE PROCEDURE objSubVznosDelete(IN ID_vznos BIGINT)
BEGIN
  DELETE FROM tbSUBJECT_VZNOS WHERE tbSUBJECT_VZNOS.ID_VZNOS = ID_vznos;
END$$

CREATE OR REPLACE PROCEDURE objSubVznosSelectAll(IN ID_period BIGINT, IN ID_OSNOVANIE BIGINT)
BEGIN
  SELECT v.ID_VZNOS AS id_vznos, v.ID_SUBJECT AS id_subject, v.ID_PERIOD AS id_period, v.NUM_PP AS num_pp, v.DATE_PP AS date_pp,
    v.SUM_PP AS sum_pp, v.ID_OSNOVANIE AS id_osnovanie, v.ID_ORG AS id_org, v.ID_ORGDISC AS id_orgdisc, v.DATE_PAY AS date_pay,
    v.PR_PAY AS pr_pay, v.REAL_PP AS real_pp
  FROM tbSUBJECT_VZNOS v WHERE v.ID_PERIOD = ID_period AND v.ID_OSNOVANIE = ID_OSNOVANIE ORDER BY v.NUM_PP, v.ID_VZNOS;
END$$

CREATE OR REPLACE PROCEDURE objSubJalobAdd(IN id_subject BIGINT, IN num_in VARCHAR(100), IN date_in DATE, IN date_end DATE,
  IN num_out VARCHAR(100), IN date_out DATE, IN owner_in VARCHAR(1000), IN desc_in TEXT, IN rez_str VARCHAR(1000),
  IN rez_type BIGINT, IN pr_type INT, IN pr_mail INT, OUT id_jalob BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_JALOB (ID_SUBJECT, NUM_IN, DATE_IN, DATE_END, NUM_OUT, DATE_OUT, OWNER_IN, DESC_IN, REZ_STR, REZ_TYPE, PR_TYPE, PR_MAIL)
  VALUES (id_subject, num_in, date_in, date_end, num_out, date_out, owner_in, desc_in, rez_str, rez_type, pr_type, pr_mail);
  SET id_jalob = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubJalobUpdate(IN id_jalob BIGINT, IN id_subject BIGINT, IN num_out VARCHAR(100), IN date_out DATE,
  IN num_in VARCHAR(100), IN date_in DATE, IN date_end DATE, IN owner_in VARCHAR(1000), IN desc_in TEXT, IN rez_str VARCHAR(1000),
  IN rez_type BIGINT, IN pr_type INT, IN pr_mail INT)
BEGIN
  UPDATE tbSUBJECT_JALOB j SET j.ID_SUBJECT = id_subject, j.NUM_OUT = num_out, j.DATE_OUT = date_out, j.NUM_IN = num_in,
    j.DATE_IN = date_in, j.DATE_END = date_end, j.OWNER_IN = owner_in, j.DESC_IN = desc_in, j.REZ_STR = rez_str,
    j.REZ_TYPE = rez_type, j.PR_TYPE = pr_type, j.PR_MAIL = pr_mail
  WHERE j.ID_JALOB = id_jalob;
END$$

CREATE OR REPLACE PROCEDURE objSubJalobDelete(IN ID_jalob BIGINT)
BEGIN
  DELETE FROM tbSUBJECT_JALOB WHERE tbSUBJECT_JALOB.ID_JALOB = ID_jalob;
END$$

CREATE OR REPLACE PROCEDURE objSubCheckAdd(IN id_subject BIGINT, IN id_jalob BIGINT, IN id_use INT, IN check_in INT, IN id_name INT,
  IN name_doc VARCHAR(1000), IN rek_in VARCHAR(1000), IN date_in DATE, IN date_begin DATE, IN date_doc DATE, IN description TEXT,
  IN mera VARCHAR(1000), OUT id_doc BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_CHECK (ID_SUBJECT, ID_JALOB, ID_USE, CHECK_IN, ID_NAME, NAME_DOC, REK_IN, DATE_IN, DATE_BEGIN, DATE_DOC, DESCRIPTION, MERA)
  VALUES (id_subject, id_jalob, id_use, check_in, id_name, name_doc, rek_in, date_in, date_begin, date_doc, description, mera);
  SET id_doc = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubCheckUpdate(IN id_doc BIGINT, IN id_subject BIGINT, IN id_jalob BIGINT, IN id_use INT, IN check_in INT,
  IN id_name INT, IN name_doc VARCHAR(1000), IN rek_in VARCHAR(1000), IN date_in DATE, IN date_begin DATE, IN date_doc DATE,
  IN description TEXT, IN mera VARCHAR(1000))
BEGIN
  UPDATE tbSUBJECT_CHECK c SET c.ID_SUBJECT = id_subject, c.ID_JALOB = id_jalob, c.ID_USE = id_use, c.CHECK_IN = check_in,
    c.ID_NAME = id_name, c.NAME_DOC = name_doc, c.REK_IN = rek_in, c.DATE_IN = date_in, c.DATE_BEGIN = date_begin,
    c.DATE_DOC = date_doc, c.DESCRIPTION = description, c.MERA = mera
  WHERE c.ID_DOC = id_doc;
END$$

CREATE OR REPLACE PROCEDURE objSubCheckDelete(IN ID_doc BIGINT)
BEGIN
  DELETE FROM tbCHECK_MONITOR WHERE tbCHECK_MONITOR.ID_CHECK = ID_doc;
  DELETE FROM tbSUBJECT_CHECK WHERE tbSUBJECT_CHECK.ID_DOC = ID_doc;
END$$

-- The inspection held because of a complaint.
CREATE OR REPLACE PROCEDURE objSubCheckSelectJalob(IN ID_jalob BIGINT, IN ID_subject BIGINT)
BEGIN
  SELECT c.* FROM tbSUBJECT_CHECK c WHERE c.ID_JALOB = ID_jalob AND c.ID_SUBJECT = ID_subject ORDER BY c.ID_DOC;
END$$

-- The inspections held on a day (DATE_IN), as MailSendControl.SendMailCheck reminds of them.
CREATE OR REPLACE PROCEDURE objSubCheckSelectDate(IN date_start DATETIME)
BEGIN
  SELECT c.* FROM tbSUBJECT_CHECK c WHERE c.DATE_IN = DATE(date_start) ORDER BY c.ID_SUBJECT, c.ID_DOC;
END$$

-- Penalties (ucVZ) and the violations marked on one (objSUBJECT_Monitor, ID_CHECK is the penalty).
CREATE OR REPLACE PROCEDURE objSubVZAdd(IN id_subject BIGINT, IN id_check BIGINT, IN mera_vz BIGINT, IN num_vz VARCHAR(100),
  IN date_vz DATE, IN date_end_vz DATE, IN date_ust_vz DATE, IN desc_vz TEXT, OUT id_vz BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_VZ (ID_SUBJECT, ID_CHECK, MERA_VZ, NUM_VZ, DATA_VZ, DATA_END_VZ, DATA_UST_VZ, DESC_VZ)
  VALUES (id_subject, id_check, mera_vz, num_vz, date_vz, date_end_vz, date_ust_vz, desc_vz);
  SET id_vz = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubVZUpdate(IN id_vz BIGINT, IN id_subject BIGINT, IN id_check BIGINT, IN mera_vz BIGINT,
  IN num_vz VARCHAR(100), IN date_vz DATE, IN date_end_vz DATE, IN date_ust_vz DATE, IN desc_vz TEXT)
BEGIN
  UPDATE tbSUBJECT_VZ v SET v.ID_SUBJECT = id_subject, v.ID_CHECK = id_check, v.MERA_VZ = mera_vz, v.NUM_VZ = num_vz,
    v.DATA_VZ = date_vz, v.DATA_END_VZ = date_end_vz, v.DATA_UST_VZ = date_ust_vz, v.DESC_VZ = desc_vz
  WHERE v.ID_VZ = id_vz;
END$$

CREATE OR REPLACE PROCEDURE objSubVZDelete(IN ID_vz BIGINT)
BEGIN
  DELETE FROM tbCHECK_MONITOR WHERE tbCHECK_MONITOR.ID_CHECK = ID_vz;
  DELETE FROM tbSUBJECT_VZ WHERE tbSUBJECT_VZ.ID_VZ = ID_vz;
END$$

CREATE OR REPLACE PROCEDURE objCheckMonitorAdd(IN id_cls BIGINT, IN id_check BIGINT, OUT id_mon BIGINT)
BEGIN
  INSERT INTO tbCHECK_MONITOR (ID_CHECK, ID_CLS) VALUES (id_check, id_cls);
  SET id_mon = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objCheckMonitorDelete(IN ID_mon BIGINT)
BEGIN
  DELETE FROM tbCHECK_MONITOR WHERE tbCHECK_MONITOR.ID_MON = ID_mon;
END$$

CREATE OR REPLACE PROCEDURE objSubExcludeSelect(IN ID_SUBJECT BIGINT)
BEGIN
  SELECT e.ID_EXCLUDE AS id_exclude, e.ID_SUBJECT AS id_subject, e.TYPE_EXCLUDE AS type_exclude, e.VID_EXCLUDE AS vid_exclude,
    e.DESCRIPTION AS description, e.PROTOKOL AS protokol, e.DATE_EX AS date_ex, e.DATE_IN AS date_in
  FROM tbSUBJECT_EXCLUDE e WHERE e.ID_SUBJECT = ID_SUBJECT ORDER BY e.DATE_EX, e.ID_EXCLUDE;
END$$

CREATE OR REPLACE PROCEDURE objSubExcludeAdd(IN id_subject BIGINT, IN type_exclude INT, IN vid_exclude INT, IN description TEXT,
  IN protokol VARCHAR(200), IN date_ex DATE, IN date_in DATE, OUT id_exclude BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_EXCLUDE (ID_SUBJECT, TYPE_EXCLUDE, VID_EXCLUDE, DESCRIPTION, PROTOKOL, DATE_EX, DATE_IN)
  VALUES (id_subject, type_exclude, vid_exclude, description, protokol, date_ex, date_in);
  SET id_exclude = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubExcludeUpdate(IN id_exclude BIGINT, IN id_subject BIGINT, IN type_exclude INT, IN vid_exclude INT,
  IN description TEXT, IN protokol VARCHAR(200), IN date_ex DATE, IN date_in DATE)
BEGIN
  UPDATE tbSUBJECT_EXCLUDE e SET e.ID_SUBJECT = id_subject, e.TYPE_EXCLUDE = type_exclude, e.VID_EXCLUDE = vid_exclude,
    e.DESCRIPTION = description, e.PROTOKOL = protokol, e.DATE_EX = date_ex, e.DATE_IN = date_in
  WHERE e.ID_EXCLUDE = id_exclude;
END$$

CREATE OR REPLACE PROCEDURE objSubExcludeDelete(IN ID_EXCLUDE BIGINT)
BEGIN
  DELETE FROM tbSUBJECT_EXCLUDE WHERE tbSUBJECT_EXCLUDE.ID_EXCLUDE = ID_EXCLUDE;
END$$

-- A review's status; value and count give the member's rating over the counted (1) reviews.
CREATE OR REPLACE PROCEDURE objSubRatingUpdate(IN id BIGINT, IN id_subject BIGINT, IN status_rating INT,
  OUT value DECIMAL(18,2), OUT count DECIMAL(18,2))
BEGIN
  UPDATE tbSUBJECT_RATING r SET r.STATUS_RATING = status_rating WHERE r.ID = id;
  SELECT COALESCE(SUM(r.VALUE_RATING), 0), COUNT(*) INTO value, count FROM tbSUBJECT_RATING r
  WHERE r.ID_SUBJECT = id_subject AND r.STATUS_RATING = 1;
END$$

CREATE OR REPLACE PROCEDURE objSubUpdateRating(IN id_subject BIGINT, IN rating DECIMAL(18,2))
BEGIN
  UPDATE tbSUBJECT s SET s.RATING = COALESCE(rating, 0) WHERE s.ID_SUBJECT = id_subject;
END$$

DELIMITER ;

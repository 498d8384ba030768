-- The SRO's web base (soltaRix.Connections.GetNewConnectionWeb, setting lkdbweb), database enterprise_web:
-- the members of every SRO (webSUBJECT, ID_FILIAL is the SRO), the SROs (webSRO), and the procedures of
-- webSUBJECTReg, webSUBJECTRegMonitor and webSUBJECTRegMonitorStatus. The registrators (tbSUBJECTREG) and
-- Росреестр's reports (tbSUBJECT_REGMONITOR) are those of the data base (db/93_sro.sql, db/92_lk.sql),
-- named here with it. Columns are named as the readers read them, parameters as the callers pass them.
SET NAMES utf8mb4;

-- Members of the SROs, the web base's own (a member of the register keeps his register id here, by which
-- Загрузка Членов СРО finds him); DONTDISTURB (не беспокоить) leaves him out of the remarks' summary.
CREATE TABLE IF NOT EXISTS tbSUBJECT (
  ID_SUBJECT       BIGINT AUTO_INCREMENT PRIMARY KEY,
  TYPE_SUBJECT     INT NOT NULL DEFAULT 1,
  F_SUBJECT        VARCHAR(100),
  I_SUBJECT        VARCHAR(100),
  O_SUBJECT        VARCHAR(100),
  LOGIN_SUBJECT    VARCHAR(50),
  PASSWORD_SUBJECT VARCHAR(100),
  NUM_REESTR       VARCHAR(50),
  NUM_ROSREESTR    VARCHAR(50),
  EMAIL_SUBJECT    VARCHAR(500),
  TEL_SUBJECT      VARCHAR(100),
  ID_FILIAL        BIGINT,
  DONTDISTURB      INT NOT NULL DEFAULT 0,
  KEY (ID_FILIAL)
) DEFAULT CHARSET=utf8mb4;

-- The SROs (webSRO; STATUS_SRO as StatusSro: 0 active, 1 not active, 2 off, 3 own).
CREATE TABLE IF NOT EXISTS tbSRO (
  ID_FILIAL      BIGINT AUTO_INCREMENT PRIMARY KEY,
  NAME_FILIAL    VARCHAR(500),
  OWNER_FILIAL   VARCHAR(300),
  CONTACT_FILIAL VARCHAR(300),
  ADRES_FILIAL   VARCHAR(1000),
  TEL_FILIAL     VARCHAR(100),
  MAIL_FILIAL    VARCHAR(200),
  MAIL_SRO       VARCHAR(200),
  PASSWORD       VARCHAR(200),
  STATUS_SRO     INT NOT NULL DEFAULT 2
) DEFAULT CHARSET=utf8mb4;

-- The status history of a registrator's remark (webSUBJECTRegMonitorStatus), kept by the registrators' side.
CREATE TABLE IF NOT EXISTS tbSUBJECT_REGMONITOR_STATUS (
  ID_ST      BIGINT AUTO_INCREMENT PRIMARY KEY,
  ID_MON     BIGINT NOT NULL,
  DATE_END   DATETIME,
  STATUS_END INT NOT NULL DEFAULT 0,
  KEY (ID_MON)
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- Members (webSUBJECT; Справочники → Члены других СРО: ucSroUser, frmEditSubjectWeb)
CREATE OR REPLACE PROCEDURE objSubSelectByID(IN ID_SUBJECT BIGINT)
BEGIN
  SELECT s.* FROM tbSUBJECT s WHERE s.ID_SUBJECT = ID_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubSelectByFilial(IN ID_FILIAL BIGINT)
BEGIN
  SELECT s.* FROM tbSUBJECT s WHERE s.ID_FILIAL = ID_FILIAL ORDER BY s.F_SUBJECT, s.I_SUBJECT, s.O_SUBJECT, s.ID_SUBJECT;
END$$

-- The members with Росреестр's reports (the reports of clsReestrOtchet): of an SRO, of all SROs, or
-- with a report from a registrator of the region ID_REG.
CREATE OR REPLACE PROCEDURE objSubSelectMonByFilial(IN ID_FILIAL BIGINT)
BEGIN
  SELECT s.* FROM tbSUBJECT s WHERE s.ID_FILIAL = ID_FILIAL
    AND EXISTS (SELECT 1 FROM enterprise.tbSUBJECT_REGMONITOR m WHERE m.ID_SUBJECT = s.ID_SUBJECT)
  ORDER BY s.F_SUBJECT, s.I_SUBJECT, s.ID_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubSelectMonByAll()
BEGIN
  SELECT s.* FROM tbSUBJECT s
  WHERE EXISTS (SELECT 1 FROM enterprise.tbSUBJECT_REGMONITOR m WHERE m.ID_SUBJECT = s.ID_SUBJECT)
  ORDER BY s.F_SUBJECT, s.I_SUBJECT, s.ID_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubSelectMonByReg(IN ID_REG BIGINT)
BEGIN
  SELECT s.* FROM tbSUBJECT s
  WHERE EXISTS (SELECT 1 FROM enterprise.tbSUBJECT_REGMONITOR m JOIN enterprise.tbSUBJECTREG r ON r.ID_SUBJECT = m.ID_REG
    WHERE m.ID_SUBJECT = s.ID_SUBJECT AND r.REGION_SUBJECT = ID_REG)
  ORDER BY s.F_SUBJECT, s.I_SUBJECT, s.ID_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubAdd(IN type_subject SMALLINT, IN F VARCHAR(100), IN I VARCHAR(100), IN O VARCHAR(100),
  IN Login_subject VARCHAR(50), IN Password_subject VARCHAR(100), IN num_reestr VARCHAR(50), IN num_rosreestr VARCHAR(50),
  IN email_subject VARCHAR(500), IN tel_subject VARCHAR(100), IN id_filial BIGINT, OUT id_subject BIGINT)
BEGIN
  INSERT INTO tbSUBJECT (TYPE_SUBJECT, F_SUBJECT, I_SUBJECT, O_SUBJECT, LOGIN_SUBJECT, PASSWORD_SUBJECT, NUM_REESTR, NUM_ROSREESTR,
    EMAIL_SUBJECT, TEL_SUBJECT, ID_FILIAL)
  VALUES (type_subject, F, I, O, Login_subject, Password_subject, num_reestr, num_rosreestr, email_subject, tel_subject, id_filial);
  SET id_subject = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubUpdate(IN id_subject BIGINT, IN type_subject SMALLINT, IN F VARCHAR(100), IN I VARCHAR(100),
  IN O VARCHAR(100), IN Login_subject VARCHAR(50), IN Password_subject VARCHAR(100), IN num_reestr VARCHAR(50),
  IN num_rosreestr VARCHAR(50), IN email_subject VARCHAR(500), IN tel_subject VARCHAR(100), IN id_filial BIGINT)
BEGIN
  UPDATE tbSUBJECT s SET s.TYPE_SUBJECT = type_subject, s.F_SUBJECT = F, s.I_SUBJECT = I, s.O_SUBJECT = O,
    s.LOGIN_SUBJECT = Login_subject, s.PASSWORD_SUBJECT = Password_subject, s.NUM_REESTR = num_reestr,
    s.NUM_ROSREESTR = num_rosreestr, s.EMAIL_SUBJECT = email_subject, s.TEL_SUBJECT = tel_subject, s.ID_FILIAL = id_filial
  WHERE s.ID_SUBJECT = id_subject;
END$$

CREATE OR REPLACE PROCEDURE objSubDisturbUpdate(IN id_subject BIGINT, IN dontdisturb INT)
BEGIN
  UPDATE tbSUBJECT s SET s.DONTDISTURB = dontdisturb WHERE s.ID_SUBJECT = id_subject;
END$$

CREATE OR REPLACE PROCEDURE objSubDelete(IN ID_SUBJECT BIGINT)
BEGIN
  DELETE FROM tbSUBJECT WHERE tbSUBJECT.ID_SUBJECT = ID_SUBJECT;
END$$

-- Загрузка Членов СРО из XML (webSUBJECT.UpdateWeb): the member by his id, or, when the file has none,
-- by his number in his SRO; one the web base does not have is left out.
CREATE OR REPLACE PROCEDURE objSubUpdateById(IN id_subject BIGINT, IN type_subject SMALLINT, IN F VARCHAR(100), IN I VARCHAR(100),
  IN O VARCHAR(100), IN Login_subject VARCHAR(50), IN Password_subject VARCHAR(100), IN num_reestr VARCHAR(50),
  IN num_rosreestr VARCHAR(50), IN email_subject VARCHAR(500), IN tel_subject VARCHAR(100), IN id_filial BIGINT)
BEGIN
  CALL objSubUpdate(id_subject, type_subject, F, I, O, Login_subject, Password_subject, num_reestr, num_rosreestr,
    email_subject, tel_subject, id_filial);
END$$

CREATE OR REPLACE PROCEDURE objSubUpdateByNum(IN type_subject SMALLINT, IN F VARCHAR(100), IN I VARCHAR(100),
  IN O VARCHAR(100), IN Login_subject VARCHAR(50), IN Password_subject VARCHAR(100), IN num_reestr VARCHAR(50),
  IN num_rosreestr VARCHAR(50), IN email_subject VARCHAR(500), IN tel_subject VARCHAR(100), IN id_filial BIGINT)
BEGIN
  UPDATE tbSUBJECT s SET s.TYPE_SUBJECT = type_subject, s.F_SUBJECT = F, s.I_SUBJECT = I, s.O_SUBJECT = O,
    s.LOGIN_SUBJECT = Login_subject, s.PASSWORD_SUBJECT = Password_subject, s.NUM_ROSREESTR = num_rosreestr,
    s.EMAIL_SUBJECT = email_subject, s.TEL_SUBJECT = tel_subject
  WHERE s.NUM_REESTR = num_reestr AND s.ID_FILIAL = id_filial;
END$$

-- SROs (ucSro)
CREATE OR REPLACE PROCEDURE webSROSelect()
BEGIN
  SELECT s.* FROM tbSRO s ORDER BY s.NAME_FILIAL, s.ID_FILIAL;
END$$

CREATE OR REPLACE PROCEDURE webSROSelectByID(IN id_filial BIGINT)
BEGIN
  SELECT s.* FROM tbSRO s WHERE s.ID_FILIAL = id_filial;
END$$

CREATE OR REPLACE PROCEDURE webSROAdd(IN name_filial VARCHAR(500), IN owner_filial VARCHAR(300), IN contact_filial VARCHAR(300),
  IN adres_filial VARCHAR(1000), IN tel_filial VARCHAR(100), IN mail_filial VARCHAR(200), IN mail_sro VARCHAR(200),
  IN password VARCHAR(200), IN status_sro INT, OUT id_filial BIGINT)
BEGIN
  INSERT INTO tbSRO (NAME_FILIAL, OWNER_FILIAL, CONTACT_FILIAL, ADRES_FILIAL, TEL_FILIAL, MAIL_FILIAL, MAIL_SRO, PASSWORD, STATUS_SRO)
  VALUES (name_filial, owner_filial, contact_filial, adres_filial, tel_filial, mail_filial, mail_sro, password, COALESCE(status_sro, 2));
  SET id_filial = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE webSROUpdate(IN id_filial BIGINT, IN name_filial VARCHAR(500), IN owner_filial VARCHAR(300),
  IN contact_filial VARCHAR(300), IN adres_filial VARCHAR(1000), IN tel_filial VARCHAR(100), IN mail_filial VARCHAR(200),
  IN mail_sro VARCHAR(200), IN password VARCHAR(200), IN status_sro INT)
BEGIN
  UPDATE tbSRO s SET s.NAME_FILIAL = name_filial, s.OWNER_FILIAL = owner_filial, s.CONTACT_FILIAL = contact_filial,
    s.ADRES_FILIAL = adres_filial, s.TEL_FILIAL = tel_filial, s.MAIL_FILIAL = mail_filial, s.MAIL_SRO = mail_sro,
    s.PASSWORD = password, s.STATUS_SRO = COALESCE(status_sro, 2)
  WHERE s.ID_FILIAL = id_filial;
END$$

CREATE OR REPLACE PROCEDURE webSRODelete(IN id_filial BIGINT)
BEGIN
  DELETE FROM tbSRO WHERE tbSRO.ID_FILIAL = id_filial;
END$$

-- Registrators (webSUBJECTReg, ucSubjectRegList): the login is the SNILS; a new one must not repeat it.
CREATE OR REPLACE PROCEDURE objSubRegSelect()
BEGIN
  SELECT r.ID_SUBJECT AS Id_subject, r.F_SUBJECT AS f_subject, r.I_SUBJECT AS i_subject, r.O_SUBJECT AS o_subject,
    r.SNILS_SUBJECT AS snils_subject, r.REGION_SUBJECT AS region_subject, r.PASS_SUBJECT AS pass_subject
  FROM enterprise.tbSUBJECTREG r ORDER BY r.F_SUBJECT, r.I_SUBJECT, r.ID_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubRegSelectSnils(IN snils VARCHAR(50))
BEGIN
  SELECT r.ID_SUBJECT AS Id_subject, r.F_SUBJECT AS f_subject, r.I_SUBJECT AS i_subject, r.O_SUBJECT AS o_subject,
    r.SNILS_SUBJECT AS snils_subject, r.REGION_SUBJECT AS region_subject, r.PASS_SUBJECT AS pass_subject
  FROM enterprise.tbSUBJECTREG r WHERE r.SNILS_SUBJECT = snils;
END$$

CREATE OR REPLACE PROCEDURE objSubRegAdd(IN F VARCHAR(100), IN I VARCHAR(100), IN O VARCHAR(100), IN snils VARCHAR(50),
  IN pass_subject VARCHAR(100), IN region_subject INT, OUT id_subject BIGINT)
BEGIN
  INSERT INTO enterprise.tbSUBJECTREG (F_SUBJECT, I_SUBJECT, O_SUBJECT, SNILS_SUBJECT, PASS_SUBJECT, REGION_SUBJECT)
  VALUES (F, I, O, snils, pass_subject, COALESCE(region_subject, 0));
  SET id_subject = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objSubRegUpdate(IN id_subject BIGINT, IN F VARCHAR(100), IN I VARCHAR(100), IN O VARCHAR(100),
  IN snils VARCHAR(50), IN pass_subject VARCHAR(100), IN region_subject INT)
BEGIN
  UPDATE enterprise.tbSUBJECTREG r SET r.F_SUBJECT = F, r.I_SUBJECT = I, r.O_SUBJECT = O, r.SNILS_SUBJECT = snils,
    r.PASS_SUBJECT = pass_subject, r.REGION_SUBJECT = COALESCE(region_subject, 0)
  WHERE r.ID_SUBJECT = id_subject;
END$$

-- Росреестр's reports on a member's cases (webSUBJECTRegMonitor: ucMonitor, ucMonitorWeb, the cabinet's
-- ucMonitorLK): the earlier reports of a case name the latest one in ID_PARENT; the member's "ознакомлен",
-- the SRO's objection and the date the SRO was notified.
CREATE OR REPLACE PROCEDURE objSubRegMonSelect(IN id_subject BIGINT)
BEGIN
  SELECT m.* FROM enterprise.tbSUBJECT_REGMONITOR m WHERE m.ID_SUBJECT = id_subject ORDER BY m.DATEIN, m.ID_MON;
END$$

CREATE OR REPLACE PROCEDURE objSubRegMonSelectParent(IN id_parent BIGINT)
BEGIN
  SELECT m.* FROM enterprise.tbSUBJECT_REGMONITOR m WHERE m.ID_PARENT = id_parent ORDER BY m.DATEIN, m.ID_MON;
END$$

CREATE OR REPLACE PROCEDURE objSubRegMonUpdateKICheck(IN id_mon BIGINT, IN ki_check_status INT, IN ki_check_date DATETIME)
BEGIN
  UPDATE enterprise.tbSUBJECT_REGMONITOR m SET m.KI_CHECK_STATUS = ki_check_status, m.KI_CHECK_DATE = ki_check_date
  WHERE m.ID_MON = id_mon;
END$$

CREATE OR REPLACE PROCEDURE objSubRegMonUpdateSroVozr(IN id_mon BIGINT, IN sro_vozr_text TEXT, IN sro_vozr_date DATETIME)
BEGIN
  UPDATE enterprise.tbSUBJECT_REGMONITOR m SET m.SRO_VOZR_TEXT = sro_vozr_text, m.SRO_VOZR_DATE = sro_vozr_date
  WHERE m.ID_MON = id_mon;
END$$

CREATE OR REPLACE PROCEDURE objSubRegMonUpdateSroUved(IN id_mon BIGINT, IN sro_uved DATETIME)
BEGIN
  UPDATE enterprise.tbSUBJECT_REGMONITOR m SET m.SRO_UVED = sro_uved WHERE m.ID_MON = id_mon;
END$$

-- The status history of a remark, oldest first (Регистраторы: clsReestrOtchet.SendMonitoringData).
CREATE OR REPLACE PROCEDURE objSubRegMonStatusSelect(IN id_mon BIGINT)
BEGIN
  SELECT s.ID_ST, s.ID_MON, s.DATE_END, s.STATUS_END FROM tbSUBJECT_REGMONITOR_STATUS s
  WHERE s.ID_MON = id_mon ORDER BY s.DATE_END, s.ID_ST;
END$$

DELIMITER ;

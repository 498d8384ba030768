-- SRO (soltaRix, LK): the staff login of the register (objUserItem), the member login of the
-- cabinets (objSUBJECT, objSUBJECT_PASSWORD) and what their first screens read. The SRO bases
-- (settings lkdbdata, lkdbfile) are this database; the web base (lkdbweb) is enterprise_web (db/web).
-- Columns are named as the readers read them, parameters as the callers pass them.
SET NAMES utf8mb4;

-- Staff of the register; right_user is a string of '0'/'1', one place per right (objUserItem.pr*).
CREATE TABLE IF NOT EXISTS tbUser (
  ID            BIGINT AUTO_INCREMENT PRIMARY KEY,
  f_name        VARCHAR(100),
  i_name        VARCHAR(100),
  o_name        VARCHAR(100),
  login_name    VARCHAR(50) NOT NULL UNIQUE,
  password_name VARCHAR(100) COLLATE utf8mb4_bin,
  right_user    VARCHAR(100),
  pr_admin      INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

-- Members (cadastral engineers): TYPE_SUBJECT is tpSubject (0 suspended, 1 acting, 2 excluded);
-- PASSWORD_SUBJECT holds the member's flags, the cabinet password is in tbSUBJECT_PASSWORD.
CREATE TABLE IF NOT EXISTS tbSUBJECT (
  ID_SUBJECT       BIGINT AUTO_INCREMENT PRIMARY KEY,
  TYPE_SUBJECT     INT NOT NULL DEFAULT 1,
  F_SUBJECT        VARCHAR(100),
  I_SUBJECT        VARCHAR(100),
  O_SUBJECT        VARCHAR(100),
  LOGIN_SUBJECT    VARCHAR(50),
  PASSWORD_SUBJECT VARCHAR(100),
  NUM_REESTR       VARCHAR(50),
  DATE_REESTR      DATE,
  NUM_PROTOKOL     VARCHAR(50),
  DATE_PROTOKOL    DATE,
  DATE_INPUT       DATE,
  DATE_OUTPUT      DATE,
  NUM_SPRAVKA      VARCHAR(50),
  DATE_SPRAVKA     DATE,
  ID_FILIAL        BIGINT,
  HOUR_SEM         INT NOT NULL DEFAULT 0,
  NUM_ROS          VARCHAR(50),
  SEX              INT NOT NULL DEFAULT 0,
  RATING           DOUBLE NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbSUBJECT_PASSWORD (
  ID_PASSWORD   BIGINT AUTO_INCREMENT PRIMARY KEY,
  ID_SUBJECT    BIGINT NOT NULL UNIQUE,
  TEXT_PASSWORD VARCHAR(100) COLLATE utf8mb4_bin
) DEFAULT CHARSET=utf8mb4;

-- Contacts: CONT_FO federal district, CONT_SB region (codes of the controls' dictionaries).
CREATE TABLE IF NOT EXISTS tbSUBJECT_CONT (
  ID_CONTACT   BIGINT AUTO_INCREMENT PRIMARY KEY,
  ID_SUBJECT   BIGINT NOT NULL,
  CONT_FO      BIGINT NOT NULL DEFAULT -1,
  CONT_SB      BIGINT NOT NULL DEFAULT -1,
  CONT_ADRHOME VARCHAR(1000),
  CONT_ADRKORP VARCHAR(1000),
  CONT_INN     VARCHAR(20),
  CONT_STR     VARCHAR(20),
  CONT_EMAIL   VARCHAR(500),
  CONT_TEL     VARCHAR(500),
  CONT_OPEN    VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbSUBJECT_SMS (
  ID_SUBJECT BIGINT PRIMARY KEY,
  TEL_SMS    VARCHAR(100),
  LOG_INS    VARCHAR(100),
  STOP_DATE  DATETIME,
  UD_DESC    VARCHAR(1000)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbSUBJECT_PASSPORT (
  ID_PASS    BIGINT AUTO_INCREMENT PRIMARY KEY,
  ID_SUBJECT BIGINT NOT NULL,
  TYPE_PASS  INT NOT NULL DEFAULT 1,
  NUM_PASS   VARCHAR(50),
  DATE_PASS  DATE NOT NULL DEFAULT '0001-01-01',
  ORG_PASS   VARCHAR(1000),
  CODE_PASS  VARCHAR(20),
  BIRD_DAY   DATE NOT NULL DEFAULT '0001-01-01',
  ADRES_BIRD VARCHAR(1000),
  ADRES      VARCHAR(1000)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbFILIAL (
  ID_FILIAL      BIGINT AUTO_INCREMENT PRIMARY KEY,
  NAME_FILIAL    VARCHAR(500),
  OWNER_FILIAL   VARCHAR(500),
  CONTACT_FILIAL VARCHAR(500),
  ADRES_FILIAL   VARCHAR(1000),
  TEL_FILIAL     VARCHAR(100),
  MAIL_FILIAL    VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbCOMPANY (
  ID_COMPANY   BIGINT AUTO_INCREMENT PRIMARY KEY,
  NAME_COMPANY VARCHAR(1000),
  ADRES        VARCHAR(1000),
  TELEFON      VARCHAR(100),
  FAKS         VARCHAR(100),
  EMAIL        VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;

-- Places of work; a job is current while DATE_END is empty (the controls' empty date 01.01.1901,
-- not after DATE_START, as the reports read it) or not passed. ADRES 'N' marks a job a
-- member entered in the cabinet that the SRO has not yet confirmed (ucWorkLK); its ID_COMPANY is one of tbCOMPANY_TMP.
CREATE TABLE IF NOT EXISTS tbSUBJECT_WORK (
  ID_WORK      BIGINT AUTO_INCREMENT PRIMARY KEY,
  ID_SUBJECT   BIGINT NOT NULL,
  ID_COMPANY   BIGINT NOT NULL,
  DOLGNOST     VARCHAR(500),
  DOGOVOR      VARCHAR(500),
  DATE_START   DATE,
  DATE_END     DATE,
  ADRES        VARCHAR(1000),
  TELEFON      VARCHAR(100),
  FAKS         VARCHAR(100),
  EMAIL        VARCHAR(100),
  TYPE_WORK    INT NOT NULL DEFAULT 0,
  DESCRIPTION  VARCHAR(1000),
  DATE_STOP_KI DATE
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbMobilization (
  Id         BIGINT AUTO_INCREMENT PRIMARY KEY,
  Id_subject BIGINT NOT NULL,
  f_subject  VARCHAR(100),
  i_subject  VARCHAR(100),
  o_subject  VARCHAR(100),
  telephone  VARCHAR(100),
  email      VARCHAR(100),
  address    VARCHAR(1000),
  date_begin DATE,
  date_end   DATE
) DEFAULT CHARSET=utf8mb4;

-- Documents of a member: ID_NAME a key of dictionary 5 (28936 consent, 3736 proxy to the meeting).
CREATE TABLE IF NOT EXISTS tbSUBJECT_DOC (
  ID_DOC      BIGINT AUTO_INCREMENT PRIMARY KEY,
  ID_SUBJECT  BIGINT NOT NULL,
  ID_USE      INT NOT NULL DEFAULT 0,
  CHECK_IN    INT NOT NULL DEFAULT 0,
  ID_NAME     INT NOT NULL DEFAULT 0,
  NAME_DOC    VARCHAR(1000),
  REK_IN      VARCHAR(1000),
  DATE_IN     DATE,
  DATE_USE    DATE,
  DESCRIPTION VARCHAR(1000),
  DATE_PRAV   DATE,
  REG_NUM     VARCHAR(100),
  SER_NUM     VARCHAR(100)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbSUBJECT_STAG (
  ID_STAG    BIGINT AUTO_INCREMENT PRIMARY KEY,
  ID_SUBJECT BIGINT NOT NULL,
  NAME_SRO   VARCHAR(1000),
  DATE_START DATE,
  DATE_END   DATE,
  DATE_ZAK   DATE
) DEFAULT CHARSET=utf8mb4;

-- Surveys (STATUS_GOLOS 1 active) and the members' answers.
CREATE TABLE IF NOT EXISTS tbGolos (
  ID_GOLOS     BIGINT AUTO_INCREMENT PRIMARY KEY,
  STATUS_GOLOS INT NOT NULL DEFAULT 0,
  NUM_GOLOS    VARCHAR(50),
  NAME_GOLOS   VARCHAR(1000)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbOtvet (
  ID_OTVET   BIGINT AUTO_INCREMENT PRIMARY KEY,
  ID_GOLOS   BIGINT NOT NULL,
  ID_SUBJECT BIGINT NOT NULL,
  DATA_GOLOS DATETIME,
  RES_GOLOS  TEXT
) DEFAULT CHARSET=utf8mb4;

-- Release notes and news the cabinet shows once.
CREATE TABLE IF NOT EXISTS tbVersion (
  ID_VERSION   BIGINT AUTO_INCREMENT PRIMARY KEY,
  NUM_VERSION  VARCHAR(50),
  TEXT_VERSION TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS tbNews (
  ID_NEWS    BIGINT AUTO_INCREMENT PRIMARY KEY,
  START_NEWS DATE,
  STOP_NEWS  DATE,
  TEXT_NEWS  TEXT
) DEFAULT CHARSET=utf8mb4;

-- The register's dictionaries (AllDictionary): records KEY_RECORD of dictionary ID_DICTIONARY.
CREATE TABLE IF NOT EXISTS tbDICTIONARY (
  ID_RECORD     BIGINT AUTO_INCREMENT PRIMARY KEY,
  ID_DICTIONARY BIGINT NOT NULL,
  KEY_RECORD    INT NOT NULL,
  VAL_RECORD    VARCHAR(1000),
  UNIQUE (ID_DICTIONARY, KEY_RECORD)
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- Staff (objUserItem)
CREATE OR REPLACE PROCEDURE tbUserSelect()
BEGIN
  SELECT u.ID, u.f_name, u.i_name, u.o_name, u.login_name, u.password_name, u.right_user, u.pr_admin
  FROM tbUser u ORDER BY u.f_name, u.i_name;
END$$

CREATE OR REPLACE PROCEDURE tbUserSelectById(IN Id BIGINT)
BEGIN
  SELECT u.ID, u.f_name, u.i_name, u.o_name, u.login_name, u.password_name, u.right_user, u.pr_admin
  FROM tbUser u WHERE u.ID = Id;
END$$

-- The login ignores case; the password is checked by the caller (objUserItem.CheckPassword).
CREATE OR REPLACE PROCEDURE tbUserSelectByLogin(IN login_name VARCHAR(50))
BEGIN
  SELECT u.ID, u.f_name, u.i_name, u.o_name, u.login_name, u.password_name, u.right_user, u.pr_admin
  FROM tbUser u WHERE u.login_name = login_name;
END$$

CREATE OR REPLACE PROCEDURE tbUserAdd(IN f_name VARCHAR(100), IN i_name VARCHAR(100), IN o_name VARCHAR(100),
  IN login_name VARCHAR(50), IN password_name VARCHAR(100), IN right_user VARCHAR(100), IN pr_admin INT, OUT ID BIGINT)
BEGIN
  INSERT INTO tbUser (f_name, i_name, o_name, login_name, password_name, right_user, pr_admin)
  VALUES (f_name, i_name, o_name, login_name, password_name, right_user, pr_admin);
  SET ID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE tbUserUpdate(IN f_name VARCHAR(100), IN i_name VARCHAR(100), IN o_name VARCHAR(100),
  IN login_name VARCHAR(50), IN password_name VARCHAR(100), IN right_user VARCHAR(100), IN pr_admin INT, IN ID BIGINT)
BEGIN
  UPDATE tbUser u SET u.f_name = f_name, u.i_name = i_name, u.o_name = o_name, u.login_name = login_name,
    u.password_name = password_name, u.right_user = right_user, u.pr_admin = pr_admin
  WHERE u.ID = ID;
END$$

CREATE OR REPLACE PROCEDURE tbUserDelete(IN ID BIGINT)
BEGIN
  DELETE FROM tbUser WHERE tbUser.ID = ID;
END$$

-- Members (objSUBJECT): the register's list of one type (3 = all), by number or by name.
CREATE OR REPLACE PROCEDURE objSubSelectByType(IN ID_TYPE BIGINT, IN SORT_FIO INT)
BEGIN
  SELECT s.* FROM tbSUBJECT s
  WHERE ID_TYPE = 3 OR s.TYPE_SUBJECT = ID_TYPE
  ORDER BY IF(SORT_FIO = 1, CONCAT_WS(' ', s.F_SUBJECT, s.I_SUBJECT, s.O_SUBJECT), ''),
           CAST(s.NUM_REESTR AS UNSIGNED), s.NUM_REESTR;
END$$

CREATE OR REPLACE PROCEDURE objSubSelectByID(IN ID_SUBJECT BIGINT)
BEGIN
  SELECT s.* FROM tbSUBJECT s WHERE s.ID_SUBJECT = ID_SUBJECT;
END$$

-- The cabinet's login: the member whose cabinet login (contacts' CONT_STR, as SaveXmlForWeb pairs
-- it with the password) or own login is this one.
CREATE OR REPLACE PROCEDURE objSubSelectByLogin(IN LOGIN_SUBJECT VARCHAR(50))
BEGIN
  SELECT s.* FROM tbSUBJECT s
  WHERE s.LOGIN_SUBJECT = LOGIN_SUBJECT
     OR s.ID_SUBJECT IN (SELECT c.ID_SUBJECT FROM tbSUBJECT_CONT c WHERE c.CONT_STR = LOGIN_SUBJECT);
END$$

CREATE OR REPLACE PROCEDURE objSubSelectBySNILS(IN SNILS VARCHAR(20))
BEGIN
  SELECT s.* FROM tbSUBJECT s
  WHERE s.ID_SUBJECT IN (SELECT c.ID_SUBJECT FROM tbSUBJECT_CONT c
                         WHERE REPLACE(REPLACE(c.CONT_STR, '-', ''), ' ', '') = REPLACE(REPLACE(SNILS, '-', ''), ' ', ''));
END$$

CREATE OR REPLACE PROCEDURE objSubPasswordSelect(IN ID_SUBJECT BIGINT)
BEGIN
  SELECT p.ID_PASSWORD AS id_password, p.ID_SUBJECT AS id_subject, p.TEXT_PASSWORD AS text_password
  FROM tbSUBJECT_PASSWORD p WHERE p.ID_SUBJECT = ID_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubPasswordUpdate(IN ID_subject BIGINT, IN text_password VARCHAR(100))
BEGIN
  IF EXISTS (SELECT 1 FROM tbSUBJECT_PASSWORD p WHERE p.ID_SUBJECT = ID_subject) THEN
    UPDATE tbSUBJECT_PASSWORD p SET p.TEXT_PASSWORD = text_password WHERE p.ID_SUBJECT = ID_subject;
  ELSE
    INSERT INTO tbSUBJECT_PASSWORD (ID_SUBJECT, TEXT_PASSWORD) VALUES (ID_subject, text_password);
  END IF;
END$$

-- A member's card: contacts, SMS, passport, filial, work, mobilization, documents, internship.
CREATE OR REPLACE PROCEDURE objSubContSelectBySub(IN ID_SUBJECT BIGINT)
BEGIN
  SELECT c.* FROM tbSUBJECT_CONT c WHERE c.ID_SUBJECT = ID_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubSMSSelect(IN ID_SUBJECT BIGINT)
BEGIN
  SELECT m.* FROM tbSUBJECT_SMS m WHERE m.ID_SUBJECT = ID_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubSMSAdd(IN id_subject BIGINT, IN tel_sms VARCHAR(100), IN log_ins VARCHAR(100),
  IN ud_desc VARCHAR(1000), IN stop_date DATETIME)
BEGIN
  INSERT INTO tbSUBJECT_SMS (ID_SUBJECT, TEL_SMS, LOG_INS, UD_DESC, STOP_DATE)
  VALUES (id_subject, tel_sms, log_ins, ud_desc, stop_date);
END$$

CREATE OR REPLACE PROCEDURE objSubSMSUpdate(IN id_subject BIGINT, IN tel_sms VARCHAR(100), IN log_ins VARCHAR(100),
  IN stop_date DATETIME, IN ud_desc VARCHAR(1000))
BEGIN
  UPDATE tbSUBJECT_SMS m SET m.TEL_SMS = tel_sms, m.LOG_INS = log_ins, m.STOP_DATE = stop_date, m.UD_DESC = ud_desc
  WHERE m.ID_SUBJECT = id_subject;
END$$

CREATE OR REPLACE PROCEDURE objSubPassSelect(IN ID_SUBJECT BIGINT, IN type_pass INT)
BEGIN
  SELECT p.* FROM tbSUBJECT_PASSPORT p WHERE p.ID_SUBJECT = ID_SUBJECT AND p.TYPE_PASS = type_pass;
END$$

-- A new passport, as objSUBJECT_PASSPORT.Add writes it (an unset date is DateTime.MinValue).
CREATE OR REPLACE PROCEDURE objSubPassAdd(IN id_subject BIGINT, IN type_pass INT, IN num_pass VARCHAR(50), IN date_pass DATE,
  IN org_pass VARCHAR(1000), IN code_pass VARCHAR(20), IN bird_day DATE, IN adres_bird VARCHAR(1000), IN adres VARCHAR(1000),
  OUT id_pass BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_PASSPORT (ID_SUBJECT, TYPE_PASS, NUM_PASS, DATE_PASS, ORG_PASS, CODE_PASS, BIRD_DAY, ADRES_BIRD, ADRES)
  VALUES (id_subject, type_pass, num_pass, IFNULL(date_pass, '0001-01-01'), org_pass, code_pass, IFNULL(bird_day, '0001-01-01'), adres_bird, adres);
  SET id_pass = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objFilialSelectID(IN ID_FILIAL BIGINT)
BEGIN
  SELECT f.* FROM tbFILIAL f WHERE f.ID_FILIAL = ID_FILIAL;
END$$

-- ARXIV 0: the jobs current on DATE_END; otherwise those ended before it. The confirmed jobs, and
-- (Tmp) the ones awaiting confirmation.
CREATE OR REPLACE PROCEDURE objSubWorkSelect(IN ID_SUBJECT BIGINT, IN DATE_END DATE, IN ARXIV INT)
BEGIN
  CALL objSubWorkList(ID_SUBJECT, DATE_END, ARXIV, 0);
END$$

CREATE OR REPLACE PROCEDURE objSubWorkSelectTmp(IN ID_SUBJECT BIGINT, IN DATE_END DATE, IN ARXIV INT)
BEGIN
  CALL objSubWorkList(ID_SUBJECT, DATE_END, ARXIV, 1);
END$$

CREATE OR REPLACE PROCEDURE objSubWorkList(IN ID_SUBJECT BIGINT, IN DATE_END DATE, IN ARXIV INT, IN PENDING INT)
BEGIN
  SELECT w.ID_WORK AS id_work, w.ID_SUBJECT AS id_subject, w.ID_COMPANY AS id_company,
         IF(PENDING = 1, t.NAME_COMPANY, c.NAME_COMPANY) AS NAME_COMPANY,
         w.DOLGNOST AS dolgnost, w.DOGOVOR AS dogovor, w.DATE_START AS date_start, w.DATE_END AS date_end,
         w.ADRES AS adres, w.TELEFON AS telefon, w.FAKS AS faks, w.EMAIL AS email, w.TYPE_WORK AS type_work,
         w.DESCRIPTION AS description, w.DATE_STOP_KI AS date_stop_ki
  FROM tbSUBJECT_WORK w LEFT JOIN tbCOMPANY c ON c.ID_COMPANY = w.ID_COMPANY LEFT JOIN tbCOMPANY_TMP t ON t.ID_COMPANY = w.ID_COMPANY
  WHERE w.ID_SUBJECT = ID_SUBJECT
    AND IF(ARXIV = 0, w.DATE_END IS NULL OR w.DATE_END <= w.DATE_START OR w.DATE_END >= DATE_END,
           w.DATE_END > w.DATE_START AND w.DATE_END < DATE_END)
    AND (IFNULL(w.ADRES, '') = 'N') = (PENDING = 1)
  ORDER BY w.DATE_START;
END$$

CREATE OR REPLACE PROCEDURE tbMobilizationSelect(IN id_subject BIGINT)
BEGIN
  SELECT m.Id, m.Id_subject, m.f_subject, m.i_subject, m.o_subject, m.telephone, m.email, m.address, m.date_begin, m.date_end
  FROM tbMobilization m
  WHERE m.Id_subject = id_subject ORDER BY m.date_begin;
END$$

CREATE OR REPLACE PROCEDURE objSubDocSelect(IN ID_SUBJECT BIGINT)
BEGIN
  SELECT d.* FROM tbSUBJECT_DOC d WHERE d.ID_SUBJECT = ID_SUBJECT ORDER BY d.DATE_IN, d.ID_DOC;
END$$

CREATE OR REPLACE PROCEDURE objSubStagSelect(IN ID_SUBJECT BIGINT)
BEGIN
  SELECT t.* FROM tbSUBJECT_STAG t WHERE t.ID_SUBJECT = ID_SUBJECT ORDER BY t.DATE_START;
END$$

-- Surveys, answers, release notes, news
CREATE OR REPLACE PROCEDURE tbGolosSelect()
BEGIN
  SELECT g.* FROM tbGolos g ORDER BY g.ID_GOLOS;
END$$

CREATE OR REPLACE PROCEDURE tbOtvetSelectAll(IN id_subject BIGINT)
BEGIN
  SELECT o.* FROM tbOtvet o WHERE o.ID_SUBJECT = id_subject ORDER BY o.ID_OTVET;
END$$

CREATE OR REPLACE PROCEDURE objVersionSelect()
BEGIN
  SELECT v.* FROM tbVersion v ORDER BY v.ID_VERSION;
END$$

CREATE OR REPLACE PROCEDURE objNewsSelect()
BEGIN
  SELECT n.* FROM tbNews n ORDER BY n.START_NEWS, n.ID_NEWS;
END$$

-- Dictionaries
CREATE OR REPLACE PROCEDURE objDictSelect(IN ID_DICTIONARY BIGINT)
BEGIN
  SELECT d.KEY_RECORD, d.VAL_RECORD FROM tbDICTIONARY d WHERE d.ID_DICTIONARY = ID_DICTIONARY ORDER BY d.KEY_RECORD;
END$$

DELIMITER ;

-- A fresh database: the first staff user (all rights) and the first member of the register.
INSERT INTO tbUser (f_name, i_name, o_name, login_name, password_name, right_user, pr_admin)
SELECT 'Администратор', 'СРО', '', 'sro', 'sro', '1111111111111111111111111', 1
WHERE NOT EXISTS (SELECT 1 FROM tbUser u WHERE u.login_name = 'sro');

INSERT INTO tbSUBJECT (TYPE_SUBJECT, F_SUBJECT, I_SUBJECT, O_SUBJECT, LOGIN_SUBJECT, PASSWORD_SUBJECT,
  NUM_REESTR, DATE_REESTR, NUM_PROTOKOL, DATE_PROTOKOL, DATE_INPUT, NUM_SPRAVKA, DATE_SPRAVKA, NUM_ROS, SEX)
SELECT 1, 'Иванов', 'Иван', 'Иванович', 'member', '00000000000', '1', '2020-01-15', '1', '2020-01-15',
  '2020-01-15', '00-00-001', '2019-12-01', '1', 1
WHERE NOT EXISTS (SELECT 1 FROM tbSUBJECT s WHERE s.LOGIN_SUBJECT = 'member');
SET @m = (SELECT s.ID_SUBJECT FROM tbSUBJECT s WHERE s.LOGIN_SUBJECT = 'member');
INSERT IGNORE INTO tbSUBJECT_PASSWORD (ID_SUBJECT, TEXT_PASSWORD) VALUES (@m, 'member');
INSERT INTO tbSUBJECT_CONT (ID_SUBJECT, CONT_FO, CONT_SB, CONT_ADRHOME, CONT_ADRKORP, CONT_INN, CONT_STR, CONT_EMAIL, CONT_TEL)
SELECT @m, -1, -1, '', '', '', '', 'member@sro.example', '' WHERE NOT EXISTS (SELECT 1 FROM tbSUBJECT_CONT c WHERE c.ID_SUBJECT = @m);
INSERT IGNORE INTO tbSUBJECT_SMS (ID_SUBJECT, TEL_SMS, LOG_INS, UD_DESC) VALUES (@m, '-', '-', '');
INSERT INTO tbSUBJECT_PASSPORT (ID_SUBJECT, TYPE_PASS)
SELECT @m, 1 WHERE NOT EXISTS (SELECT 1 FROM tbSUBJECT_PASSPORT p WHERE p.ID_SUBJECT = @m);
INSERT INTO tbSUBJECT_DOC (ID_SUBJECT, ID_NAME, NAME_DOC, DATE_IN)
SELECT @m, 3736, 'Доверенность на общее собрание', '2020-01-15'
WHERE NOT EXISTS (SELECT 1 FROM tbSUBJECT_DOC d WHERE d.ID_SUBJECT = @m AND d.ID_NAME = 3736);

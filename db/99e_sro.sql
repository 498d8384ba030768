-- SRO register (soltaRix): the card's Мобилизация (ucMobilization) and Примечание (ucDesc), the list's
-- filters by employer and branch, Работодатели → Изменить, Голосование → Открыть (also the cabinet at
-- login), the complaint's reply deadline in working days (objHoliday), the trainee's supervisor list, the
-- SNILS check of Доверенности → Добавить and the employer's worker count of the fee discount. Written from
-- their callers; parameters as the callers pass them. A job is current as objSubWorkList reads it: not
-- awaiting confirmation (ADRES 'N') and its DATE_END empty (none, or not after DATE_START) or not passed.
SET NAMES utf8mb4;

-- A member's note (objSUBJECT_DESC), one per member.
CREATE TABLE IF NOT EXISTS tbSUBJECT_DESC (
  ID_SUBJECT  BIGINT PRIMARY KEY,
  DESCRIPTION TEXT
) DEFAULT CHARSET=utf8mb4;

-- The questions of a vote of tbGolos (objVOPROS) with the decision taken and the three answers offered.
CREATE TABLE IF NOT EXISTS tbVopros (
  ID_VOPROS   BIGINT AUTO_INCREMENT PRIMARY KEY,
  ID_GOLOS    BIGINT NOT NULL,
  NUM_VOPROS  INT NOT NULL DEFAULT 0,
  NAME_VOPROS TEXT,
  RES_VOPROS  TEXT,
  VARIANT1    VARCHAR(500),
  VARIANT2    VARCHAR(500),
  VARIANT3    VARCHAR(500),
  KEY (ID_GOLOS)
) DEFAULT CHARSET=utf8mb4;

-- Days off (objHoliday): a day listed here is no working day.
CREATE TABLE IF NOT EXISTS tbHoliday (
  id      BIGINT AUTO_INCREMENT PRIMARY KEY,
  holyday DATE NOT NULL,
  comment VARCHAR(500)
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- objMobilization sends its dates as text in the program's (Russian) format, dd.mm.yyyy and the time.
CREATE OR REPLACE PROCEDURE tbMobilizationAdd(IN F_subject VARCHAR(100), IN I_subject VARCHAR(100), IN O_subject VARCHAR(100),
  IN telephone VARCHAR(100), IN email VARCHAR(100), IN address VARCHAR(1000), IN date_begin VARCHAR(50), IN date_end VARCHAR(50),
  IN id_subject BIGINT, OUT id BIGINT)
BEGIN
  INSERT INTO tbMobilization (Id_subject, f_subject, i_subject, o_subject, telephone, email, address, date_begin, date_end)
  VALUES (id_subject, F_subject, I_subject, O_subject, telephone, email, address,
    STR_TO_DATE(LEFT(date_begin, 10), '%d.%m.%Y'), STR_TO_DATE(LEFT(date_end, 10), '%d.%m.%Y'));
  SET id = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE tbMobilizationUpdate(IN F_subject VARCHAR(100), IN I_subject VARCHAR(100), IN O_subject VARCHAR(100),
  IN telephone VARCHAR(100), IN email VARCHAR(100), IN address VARCHAR(1000), IN date_begin VARCHAR(50), IN date_end VARCHAR(50),
  IN id_subject BIGINT, IN id BIGINT)
BEGIN
  UPDATE tbMobilization m SET m.Id_subject = id_subject, m.f_subject = F_subject, m.i_subject = I_subject, m.o_subject = O_subject,
    m.telephone = telephone, m.email = email, m.address = address,
    m.date_begin = STR_TO_DATE(LEFT(date_begin, 10), '%d.%m.%Y'), m.date_end = STR_TO_DATE(LEFT(date_end, 10), '%d.%m.%Y')
  WHERE m.Id = id;
END$$

CREATE OR REPLACE PROCEDURE tbMobilizationDelete(IN ID BIGINT)
BEGIN
  DELETE FROM tbMobilization WHERE tbMobilization.Id = ID;
END$$

CREATE OR REPLACE PROCEDURE objSubDescSelect(IN ID_SUBJECT BIGINT)
BEGIN
  SELECT d.ID_SUBJECT AS id_subject, d.DESCRIPTION AS description FROM tbSUBJECT_DESC d WHERE d.ID_SUBJECT = ID_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objSubDescAdd(IN id_subject BIGINT, IN description TEXT)
BEGIN
  INSERT INTO tbSUBJECT_DESC (ID_SUBJECT, DESCRIPTION) VALUES (id_subject, description);
END$$

CREATE OR REPLACE PROCEDURE objSubDescUpdate(IN id_subject BIGINT, IN description TEXT)
BEGIN
  UPDATE tbSUBJECT_DESC d SET d.DESCRIPTION = description WHERE d.ID_SUBJECT = id_subject;
END$$

-- The members of a state who have a current job at the employer; ID_COMPANY -1 (none chosen, as the
-- branch filter passes it) takes every member of the state.
CREATE OR REPLACE PROCEDURE objSubSelectByCompany(IN ID_TYPE BIGINT, IN ID_COMPANY BIGINT)
BEGIN
  SELECT s.* FROM tbSUBJECT s
  WHERE s.TYPE_SUBJECT = ID_TYPE
    AND (ID_COMPANY = -1 OR EXISTS (SELECT 1 FROM tbSUBJECT_WORK w WHERE w.ID_SUBJECT = s.ID_SUBJECT AND w.ID_COMPANY = ID_COMPANY
      AND IFNULL(w.ADRES, '') <> 'N' AND (w.DATE_END IS NULL OR w.DATE_END <= w.DATE_START OR w.DATE_END >= CURDATE())))
  ORDER BY s.F_SUBJECT, s.I_SUBJECT, s.O_SUBJECT, s.ID_SUBJECT;
END$$

CREATE OR REPLACE PROCEDURE objCompanyUpdate(IN id_company BIGINT, IN name_company VARCHAR(1000), IN shortname_company VARCHAR(500),
  IN adres_company VARCHAR(1000), IN uradres_company VARCHAR(1000), IN telefon_company VARCHAR(100), IN faks_company VARCHAR(100),
  IN inn_company VARCHAR(20), IN kpp_company VARCHAR(20), IN ogrn_company VARCHAR(20), IN date_ogrn_company DATE,
  IN kol_vo_app VARCHAR(50), IN check_company INT)
BEGIN
  UPDATE tbCOMPANY c SET c.NAME_COMPANY = name_company, c.SHORTNAME_COMPANY = shortname_company, c.ADRES = adres_company,
    c.URADRES = uradres_company, c.TELEFON = telefon_company, c.FAKS = faks_company, c.INN = inn_company, c.KPP = kpp_company,
    c.OGRN = ogrn_company, c.DATE_OGRN = date_ogrn_company, c.KOL_VO_APP = kol_vo_app, c.CHECK_COMPANY = check_company
  WHERE c.ID_COMPANY = id_company;
END$$

-- The fee discount: how many acting or suspended members have a current job at the employer, as the return status.
CREATE OR REPLACE PROCEDURE GetCountWorker(IN ID_org BIGINT, OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = (SELECT COUNT(DISTINCT w.ID_SUBJECT) FROM tbSUBJECT_WORK w JOIN tbSUBJECT s ON s.ID_SUBJECT = w.ID_SUBJECT
    WHERE w.ID_COMPANY = ID_org AND s.TYPE_SUBJECT IN (0, 1) AND IFNULL(w.ADRES, '') <> 'N'
      AND (w.DATE_END IS NULL OR w.DATE_END <= w.DATE_START OR w.DATE_END >= CURDATE()));
END$$

-- A vote's questions in their order (Голосование → Открыть; the cabinet's vote at login).
CREATE OR REPLACE PROCEDURE tbVoprosSelectByID(IN id_golos BIGINT)
BEGIN
  SELECT v.ID_VOPROS AS id_vopros, v.ID_GOLOS AS id_golos, v.NUM_VOPROS AS num_vopros, v.NAME_VOPROS AS name_vopros,
    v.RES_VOPROS AS res_vopros, v.VARIANT1 AS variant1, v.VARIANT2 AS variant2, v.VARIANT3 AS variant3
  FROM tbVopros v WHERE v.ID_GOLOS = id_golos ORDER BY v.NUM_VOPROS, v.ID_VOPROS;
END$$

CREATE OR REPLACE PROCEDURE tbHolidaySelect(IN `begin` DATE, IN `end` DATE)
BEGIN
  SELECT h.id, h.holyday, h.comment FROM tbHoliday h WHERE h.holyday BETWEEN `begin` AND `end` ORDER BY h.holyday;
END$$

-- The members a trainee's supervisor is chosen from, with SNILS (contacts' CONT_STR), the trainees each
-- supervises and his penalties.
CREATE OR REPLACE PROCEDURE objSubSelectByTypeSmallStag(IN ID_TYPE BIGINT, IN SORT_FIO INT)
BEGIN
  SELECT s.ID_SUBJECT AS Id_subject, s.F_SUBJECT AS f_subject, s.I_SUBJECT AS i_subject, s.O_SUBJECT AS o_subject,
    COALESCE(c.CONT_STR, '') AS cont_str,
    (SELECT COUNT(DISTINCT r.ID_SUBJECT) FROM tbSTSUBJECT_RUK r WHERE r.ID_SUBJECT_RUK = s.ID_SUBJECT) AS count_stag,
    (SELECT COUNT(*) FROM tbSUBJECT_VZ v WHERE v.ID_SUBJECT = s.ID_SUBJECT) AS count_vz
  FROM tbSUBJECT s LEFT JOIN tbSUBJECT_CONT c ON c.ID_SUBJECT = s.ID_SUBJECT
  WHERE s.TYPE_SUBJECT = ID_TYPE
  ORDER BY CASE WHEN SORT_FIO = 1 THEN CONCAT(s.F_SUBJECT, ' ', s.I_SUBJECT, ' ', s.O_SUBJECT) END, s.ID_SUBJECT;
END$$

-- The other person (tbSUBJECT_SMALL) who has the SNILS, compared as objSubSelectBySNILS does.
CREATE OR REPLACE PROCEDURE objSubSmallSelectSnils(IN snils VARCHAR(50))
BEGIN
  SELECT m.ID_SUBJECT AS Id_subject, m.F_SUBJECT AS f_subject, m.I_SUBJECT AS i_subject, m.O_SUBJECT AS o_subject,
    COALESCE(m.SNILS_SUBJECT, '') AS snils_subject
  FROM tbSUBJECT_SMALL m
  WHERE REPLACE(REPLACE(m.SNILS_SUBJECT, '-', ''), ' ', '') = REPLACE(REPLACE(snils, '-', ''), ' ', '');
END$$

DELIMITER ;

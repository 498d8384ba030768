-- SRO register (soltaRix ucMain), Отчеты: the complaints and inspections of one member within a
-- period (Жалобы, проверки, взыскания; clsReestrOtchet.InformationJalobPeriod), written from their
-- callers objSUBJECT_JALOB.GetList and objSUBJECT_CHECK.GetDoc with a period: both days included.
SET NAMES utf8mb4;

DELIMITER $$

CREATE OR REPLACE PROCEDURE objSubJalobSelectPeriod(IN ID_SUBJECT BIGINT, IN date_start DATETIME, IN date_stop DATETIME)
BEGIN
  SELECT j.* FROM tbSUBJECT_JALOB j WHERE j.ID_SUBJECT = ID_SUBJECT
    AND DATE(j.DATE_IN) BETWEEN DATE(date_start) AND DATE(date_stop) ORDER BY j.DATE_IN, j.ID_JALOB;
END$$

CREATE OR REPLACE PROCEDURE objSubCheckSelectPeriod(IN ID_SUBJECT BIGINT, IN date_start DATETIME, IN date_stop DATETIME)
BEGIN
  SELECT c.* FROM tbSUBJECT_CHECK c WHERE c.ID_SUBJECT = ID_SUBJECT
    AND DATE(c.DATE_IN) BETWEEN DATE(date_start) AND DATE(date_stop) ORDER BY c.DATE_IN, c.ID_DOC;
END$$

-- Отчет по отсутствию повышения квалификации (clsReestrOtchet.InformationNotPK): acting members without
-- a completed further training (education type 2, year_end 1 as the reader's STATUS_EDUCATION)
-- whose diploma is dated within the last three years; the report counts their days from it.
CREATE OR REPLACE PROCEDURE objSubSelectNotPK()
BEGIN
  SELECT s.* FROM tbSUBJECT s
  WHERE s.TYPE_SUBJECT = 1 AND NOT EXISTS (SELECT 1 FROM tbSUBJECT_EDUCATE e WHERE e.id_subject = s.ID_SUBJECT
    AND e.type_education = 2 AND e.year_end = 1 AND e.date_diplom >= DATE_SUB(CURDATE(), INTERVAL 3 YEAR))
  ORDER BY s.F_SUBJECT, s.I_SUBJECT, s.O_SUBJECT;
END$$

-- Паспортные данные → Изменения (clsReestrOtchet.PassportDataChange, objSUBJECT_TMP_PASSPORT.GetPassportBySub):
-- the member's passport versions of the kind; the caller sorts them and takes the first accepted one of the period.
CREATE OR REPLACE PROCEDURE objSubTmpPassSelect(IN ID_SUBJECT BIGINT, IN type_pass INT)
BEGIN
  SELECT p.* FROM tbSUBJECT_TMP_PASSPORT p WHERE p.ID_SUBJECT = ID_SUBJECT AND p.TYPE_PASS = type_pass
  ORDER BY p.DATE_PRAV, p.ID_PASS;
END$$

DELIMITER ;

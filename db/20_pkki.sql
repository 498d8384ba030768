-- ПК КИ (008_exeZU, 010_velriTo): the register of cases.
SET NAMES utf8mb4;

-- Registrations of a case's map-plan with the archive (ALLLinkInformationKarta).
CREATE TABLE IF NOT EXISTS lnkFileSoglasovanie (
  nLinkID     BIGINT AUTO_INCREMENT PRIMARY KEY,
  nFileID     BIGINT NOT NULL,
  NumberReg   VARCHAR(255),
  DateReg     DATE,
  NameArchive VARCHAR(1000),
  KEY (nFileID)
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- Cases of one type for the register's list (ALLFileInfoItem.GetList): number and name as LIKE
-- patterns, STATUS the status the view hides (-1 none, 0 the hidden ones), created between START
-- and END (by day), and with PRCLOSE = 1 only those whose end date is CLOSE.
CREATE OR REPLACE PROCEDURE zudFileSelectByTypeFilter(IN NTYPEZUD INT, IN NUM VARCHAR(100), IN NAME VARCHAR(1000),
  IN STATUS INT, IN `START` DATETIME, IN `END` DATETIME, IN `CLOSE` DATETIME, IN PRCLOSE INT)
BEGIN
  SELECT f.nZudId, f.nTypeZud, f.nDovzudId, f.cNameZud, f.nStatus, f.cNumZud, f.NCUSTOMERID,
         f.NAGENTCUSTOMERID, f.DDATECREATE, f.cDir, f.DCHECKDATE, f.NCHECKUSERID, f.NCONTRACTORID,
         f.NENDDATE, f.nTargetCode, f.cZak, f.cKN, f.cVid, f.date_dog, f.num_dog
  FROM zudFile f
  WHERE f.nTypeZud = NTYPEZUD
    AND IFNULL(f.cNumZud, '') LIKE NUM AND IFNULL(f.cNameZud, '') LIKE NAME
    AND (STATUS < 0 OR f.nStatus <> IF(STATUS = 0, 5, STATUS))
    AND DATE(f.DDATECREATE) BETWEEN DATE(`START`) AND DATE(`END`)
    AND (PRCLOSE <> 1 OR f.NENDDATE = DATE(`CLOSE`))
  ORDER BY f.nZudId;
END$$

-- The case of this type that already holds the number (ALLFileInfoItem.CheckNum), as the return
-- status; 0 when none does.
CREATE OR REPLACE PROCEDURE zudFileCheckId(IN CNUMZUD VARCHAR(100), IN NTYPEZUD INT, OUT RETURN_VALUE INT)
BEGIN
  SELECT IFNULL(MIN(f.nZudId), 0) INTO RETURN_VALUE FROM zudFile f
  WHERE f.cNumZud = CNUMZUD AND f.nTypeZud = NTYPEZUD;
END$$

CREATE OR REPLACE PROCEDURE lnkFileSoglasovanieSelect(IN nFileID BIGINT)
BEGIN
  SELECT l.nLinkID AS NLINKID, l.NumberReg, l.DateReg, l.NameArchive
  FROM lnkFileSoglasovanie l WHERE l.nFileID = nFileID ORDER BY l.nLinkID;
END$$

CREATE OR REPLACE PROCEDURE lnkFileSoglasovanieAdd(IN NFILEID BIGINT, IN NumberReg VARCHAR(255), IN DateReg DATE,
  IN NameArchive VARCHAR(1000), OUT NLINKID BIGINT)
BEGIN
  INSERT INTO lnkFileSoglasovanie (nFileID, NumberReg, DateReg, NameArchive) VALUES (NFILEID, NumberReg, DateReg, NameArchive);
  SET NLINKID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE lnkFileSoglasovanieUpdate(IN NumberReg VARCHAR(255), IN DateReg DATE,
  IN NameArchive VARCHAR(1000), IN NLINKID BIGINT)
BEGIN
  UPDATE lnkFileSoglasovanie l SET l.NumberReg = NumberReg, l.DateReg = DateReg, l.NameArchive = NameArchive
  WHERE l.nLinkID = NLINKID;
END$$

CREATE OR REPLACE PROCEDURE lnkFileSoglasovanieDelete(IN NLINKID BIGINT)
BEGIN
  DELETE FROM lnkFileSoglasovanie WHERE lnkFileSoglasovanie.nLinkID = NLINKID;
END$$

DELIMITER ;

-- ПК КИ (exeZU, velriTo): the register of cases.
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

-- One case by id (ALLFileInfoItem.GetFile).
CREATE OR REPLACE PROCEDURE zudFileSelectByID(IN NZUDID BIGINT)
BEGIN
  SELECT f.nZudId, f.nTypeZud, f.nDovzudId, f.cNameZud, f.nStatus, f.cNumZud, f.NCUSTOMERID,
         f.NAGENTCUSTOMERID, f.DDATECREATE, f.cDir, f.DCHECKDATE, f.NCHECKUSERID, f.NCONTRACTORID,
         f.NENDDATE, f.nTargetCode, f.cZak, f.cKN, f.cVid, f.date_dog, f.num_dog
  FROM zudFile f WHERE f.nZudId = NZUDID;
END$$

-- A new case (ALLFileInfoItem.Save), locked by the user who makes it.
CREATE OR REPLACE PROCEDURE zudFileAdd(IN CNUMZUD VARCHAR(100), IN nTypeZUD INT, IN NDOVZUDID BIGINT,
  IN CNAMEZUD VARCHAR(1000), IN NCUSTOMERID BIGINT, IN NAGENTCUSTOMERID BIGINT, IN CDIR VARCHAR(1000),
  IN NSTATUS INT, IN NCHECKUSERID BIGINT, IN NENDDATE DATE, IN NCONTRACTORID BIGINT, IN NTARGETCODE VARCHAR(50),
  IN CZAK TEXT, IN CKN VARCHAR(100), IN CVID VARCHAR(255), IN num_dog VARCHAR(100), IN date_dog DATE,
  OUT NZUDID BIGINT)
BEGIN
  INSERT INTO zudFile (cNumZud, nTypeZud, nDovzudId, cNameZud, NCUSTOMERID, NAGENTCUSTOMERID, cDir, nStatus,
                       NCHECKUSERID, DCHECKDATE, NENDDATE, NCONTRACTORID, nTargetCode, cZak, cKN, cVid, num_dog, date_dog)
  VALUES (CNUMZUD, nTypeZUD, NDOVZUDID, CNAMEZUD, NCUSTOMERID, NAGENTCUSTOMERID, CDIR, NSTATUS,
          NCHECKUSERID, IF(NCHECKUSERID IS NULL, NULL, NOW()), NENDDATE, NCONTRACTORID, NTARGETCODE, CZAK, CKN, CVID, num_dog, date_dog);
  SET NZUDID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE zudFileUpdate(IN CNUMZUD VARCHAR(100), IN NDOVZUDID BIGINT, IN CNAMEZUD VARCHAR(1000),
  IN NCUSTOMERID BIGINT, IN NAGENTCUSTOMERID BIGINT, IN CDIR VARCHAR(1000), IN NENDDATE DATE, IN NCONTRACTORID BIGINT,
  IN NTARGETCODE VARCHAR(50), IN CZAK TEXT, IN CKN VARCHAR(100), IN CVID VARCHAR(255), IN num_dog VARCHAR(100),
  IN date_dog DATE, IN NZUDID BIGINT)
BEGIN
  UPDATE zudFile f SET f.cNumZud = CNUMZUD, f.nDovzudId = NDOVZUDID, f.cNameZud = CNAMEZUD,
         f.NCUSTOMERID = NCUSTOMERID, f.NAGENTCUSTOMERID = NAGENTCUSTOMERID, f.cDir = CDIR, f.NENDDATE = NENDDATE,
         f.NCONTRACTORID = NCONTRACTORID, f.nTargetCode = NTARGETCODE, f.cZak = CZAK, f.cKN = CKN, f.cVid = CVID,
         f.num_dog = num_dog, f.date_dog = date_dog
  WHERE f.nZudId = NZUDID;
END$$

CREATE OR REPLACE PROCEDURE zudFileUpdateDov(IN NZUDID BIGINT, IN NDOVZUDID BIGINT)
BEGIN
  UPDATE zudFile f SET f.nDovzudId = NDOVZUDID WHERE f.nZudId = NZUDID;
END$$

CREATE OR REPLACE PROCEDURE zudFileUpdateStatus(IN NZUDID BIGINT, IN NSTATUS INT)
BEGIN
  UPDATE zudFile f SET f.nStatus = NSTATUS WHERE f.nZudId = NZUDID;
END$$

-- The lock of a case: a user id takes it, NULL frees it.
CREATE OR REPLACE PROCEDURE zudFileCheckIn(IN NZUDID BIGINT, IN NCHECKUSERID BIGINT)
BEGIN
  UPDATE zudFile f SET f.NCHECKUSERID = NCHECKUSERID, f.DCHECKDATE = IF(NCHECKUSERID IS NULL, NULL, NOW())
  WHERE f.nZudId = NZUDID;
END$$

CREATE OR REPLACE PROCEDURE zudFileDelete(IN nZUDID BIGINT)
BEGIN
  DELETE FROM zudFile WHERE zudFile.nZudId = nZUDID;
END$$

DELIMITER ;

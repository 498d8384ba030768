-- Cases (ALLFileInfoItem) as far as the Administrator uses them: the list by type and the map
-- folder rewrite; and the measuring instruments of a case (ALLSredIzmInfoItem).
SET NAMES utf8mb4;
DELIMITER $$

CREATE OR REPLACE PROCEDURE zudFileSelectByType(IN NTYPEZUD INT)
BEGIN
  SELECT f.nZudId, f.nTypeZud, f.nDovzudId, f.cNameZud, f.nStatus, f.cNumZud, f.NCUSTOMERID,
         f.NAGENTCUSTOMERID, f.DDATECREATE, f.cDir, f.DCHECKDATE, f.NCHECKUSERID, f.NCONTRACTORID,
         f.NENDDATE, f.nTargetCode, f.cZak, f.cKN, f.cVid, f.date_dog, f.num_dog
  FROM zudFile f WHERE f.nTypeZud = NTYPEZUD ORDER BY f.nZudId;
END$$

CREATE OR REPLACE PROCEDURE zudFileUpdateDir(IN NZUDID BIGINT, IN cDIR VARCHAR(1000))
BEGIN
  UPDATE zudFile f SET f.cDir = cDIR WHERE f.nZudId = NZUDID;
END$$

-- The instruments of a case, with the columns of sprSredIzmSelect and the link id.
CREATE OR REPLACE PROCEDURE lnkFileSredIzmSelect(IN nFileID BIGINT)
BEGIN
  SELECT l.nLinkID AS NLINKID, s.nID AS NID, s.cName AS CNAME, s.cSertificate AS CSERTIFICATE,
         s.cSvidetelstvo AS CSVIDETELSTVO, s.cNumber AS CNUMBER, s.cDuration AS CDURATION, s.prNotUse
  FROM lnkFileSredIzm l JOIN sprSredIzm s ON s.nID = l.nSredIzmID
  WHERE l.nFileID = nFileID ORDER BY l.nLinkID;
END$$

CREATE OR REPLACE PROCEDURE lnkFileSredIzmAdd(IN NFILEID BIGINT, IN NSREDIZMID BIGINT, OUT NLINKID BIGINT)
BEGIN
  INSERT INTO lnkFileSredIzm (nFileID, nSredIzmID) VALUES (NFILEID, NSREDIZMID);
  SET NLINKID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE lnkFileSredIzmUpdate(IN NLINKID BIGINT, IN NSREDIZMID BIGINT)
BEGIN
  UPDATE lnkFileSredIzm l SET l.nSredIzmID = NSREDIZMID WHERE l.nLinkID = NLINKID;
END$$

CREATE OR REPLACE PROCEDURE lnkFileSredIzmDelete(IN NLINKID BIGINT)
BEGIN
  DELETE FROM lnkFileSredIzm WHERE lnkFileSredIzm.nLinkID = NLINKID;
END$$

DELIMITER ;

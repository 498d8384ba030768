-- ПК КИ (008_exeZU, 010_velriTo): the register of cases.
SET NAMES utf8mb4;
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

DELIMITER ;

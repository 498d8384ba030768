-- ПК КИ printed documents: procedures that only the print jobs read (009_norviVo).
SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS zudProlozh (
  nProlozhId BIGINT AUTO_INCREMENT PRIMARY KEY, nObjectId BIGINT, nProjectId BIGINT, cPath VARCHAR(300), cPointName VARCHAR(400),
  nTypePoint INT, nOrder DECIMAL(20,6), nCorX DECIMAL(20,4), nCorY DECIMAL(20,4), nDirAngle DECIMAL(20,8), nHorAngle DECIMAL(20,8),
  nDistance DECIMAL(20,4), nStatus INT, KEY (nObjectId), KEY (nProjectId)
) DEFAULT CHARSET=utf8mb4;

-- Parcels on which a building stands (ALLParcelInfoItem).
CREATE TABLE IF NOT EXISTS zuParcel (
  nId BIGINT AUTO_INCREMENT PRIMARY KEY, nObjectId BIGINT, cName VARCHAR(100), nParentId BIGINT, KEY (nObjectId)
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

CREATE OR REPLACE PROCEDURE zuParcelSelectByObject(IN NOBJECTID BIGINT)
BEGIN
  SELECT nId, cName AS CNAME, nParentId AS NParentId FROM zuParcel WHERE nObjectId = NOBJECTID ORDER BY cName;
END$$

-- Traverse measurements of an object or of a whole project (an unset id, -2147483648, matches any).
CREATE OR REPLACE PROCEDURE zudProlozhSelect(IN NOBJECTID BIGINT, IN NPROJECTID BIGINT)
BEGIN
  SELECT nProlozhId, cPath, cPointName, nTypePoint, nOrder, nCorX, nCorY, nDirAngle, nHorAngle, nDistance, nStatus
  FROM zudProlozh
  WHERE (NOBJECTID = -2147483648 OR nObjectId = NOBJECTID) AND (NPROJECTID = -2147483648 OR nProjectId = NPROJECTID)
  ORDER BY cPath, nOrder;
END$$

DELIMITER ;

-- Registry XML import (velriTo.XMLImport) and the XML package writers: the lookups only they call.
SET NAMES utf8mb4;
DELIMITER $$
-- ALLFileInfoItem.GetObjectByCadNum: the case's own object (not a project's) with that cadastral number.
CREATE OR REPLACE PROCEDURE zuObjectSelectByFileByNum(IN nFileID BIGINT, IN poVellenixlNumber VARCHAR(100))
BEGIN
  SELECT o.* FROM zuObject o WHERE o.nFileId = nFileID AND o.nProjectId IS NULL AND o.poVellenixlNumber = poVellenixlNumber ORDER BY o.nId;
END$$
DELIMITER ;

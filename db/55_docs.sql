-- ПК КИ: a case's documents — the reference of document types (kiCommonType.ALLDocInfoItem, frmSelectDocType).
SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS sprTypeDoc (
  nTypeDocId BIGINT AUTO_INCREMENT PRIMARY KEY, cName VARCHAR(1000) NOT NULL, cKod VARCHAR(12) NOT NULL
) DEFAULT CHARSET=utf8mb4;

-- The type that _EditDocDlg gives a new document ("ПРОЧИЕ", 10296), with its code in dictAllDocument.
INSERT IGNORE INTO sprTypeDoc (nTypeDocId, cName, cKod) VALUES (10296, 'ПРОЧИЕ', '558221000000');

DELIMITER //
CREATE OR REPLACE PROCEDURE sprTypeDocSelect()
BEGIN
  SELECT nTypeDocId AS NTYPEDOCID, cName AS CNAME, cKod AS CKOD FROM sprTypeDoc ORDER BY cKod, nTypeDocId;
END //
DELIMITER ;

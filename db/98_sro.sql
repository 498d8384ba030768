-- SRO register (soltaRix ucMain), Операции → Принять все изменения (frmSelectUpdate: Документы,
-- Образование, Справки): every record a member added in the cabinet and still waiting is accepted, as
-- the per-member views (ucDocUpdate, ucEducateUpdate, ucSpravUpdate) accept one: a document ID_USE 1
-- becomes 0 (listed on the card), an education's status (year_end) 0 becomes 1, a certificate 'N' 'Y'.
SET NAMES utf8mb4;

DELIMITER $$

CREATE OR REPLACE PROCEDURE objSubUpdateLKDoc()
BEGIN
  UPDATE tbSUBJECT_DOC d SET d.ID_USE = 0, d.CHECK_IN = 0 WHERE d.ID_USE = 1;
END$$

CREATE OR REPLACE PROCEDURE objSubUpdateLKEdu()
BEGIN
  UPDATE tbSUBJECT_EDUCATE e SET e.year_end = 1 WHERE e.year_end = 0;
END$$

CREATE OR REPLACE PROCEDURE objSubUpdateLKSprav()
BEGIN
  UPDATE tbSUBJECT_SPRAV p SET p.rez_str = 'Y' WHERE p.rez_str = 'N';
END$$

DELIMITER ;

-- SRO register (soltaRix ucMain), Сверка по Email (clsReestrOtchet.CheckEmail): the members whose
-- addresses (CONT_EMAIL, "main#extra1#extra2") hold the given text, written from its caller
-- objSUBJECT.GetSUBJECTMail, which passes "%address%"; the caller compares each address itself.
SET NAMES utf8mb4;

DELIMITER $$

CREATE OR REPLACE PROCEDURE objSubSelectByMail(IN MAIL VARCHAR(500))
BEGIN
  SELECT s.* FROM tbSUBJECT s
  WHERE s.ID_SUBJECT IN (SELECT c.ID_SUBJECT FROM tbSUBJECT_CONT c WHERE c.CONT_EMAIL LIKE MAIL);
END$$

DELIMITER ;

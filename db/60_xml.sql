-- The export count of packages (soltaRix.objSUBJECT_MELLETO.AddNowStatistic): the server's date
-- (GetDateActual, a scalar function: its value is RETURN_VALUE) and the counters of each subject
-- per period (MMyyyy).
CREATE OR REPLACE PROCEDURE GetDateActual(OUT RETURN_VALUE DATE)
  SET RETURN_VALUE = CURDATE();

CREATE TABLE IF NOT EXISTS tbSUBJECT_MELLETO (
  id_doc     BIGINT AUTO_INCREMENT PRIMARY KEY,
  id_subject BIGINT NOT NULL,
  period     BIGINT,
  mp INT NOT NULL DEFAULT 0, tp INT NOT NULL DEFAULT 0, kp INT NOT NULL DEFAULT 0,
  ak INT NOT NULL DEFAULT 0, kr INT NOT NULL DEFAULT 0, eo INT NOT NULL DEFAULT 0,
  KEY (id_subject, period)
) DEFAULT CHARSET=utf8mb4;

CREATE OR REPLACE PROCEDURE objSubMELLETOSelect(IN ID_SUBJECT BIGINT, IN period BIGINT)
  SELECT m.id_doc, m.id_subject, m.period, m.mp, m.tp, m.kp, m.ak, m.kr, m.eo
  FROM tbSUBJECT_MELLETO m WHERE m.id_subject = ID_SUBJECT AND m.period <=> period;

DELIMITER $$
CREATE OR REPLACE PROCEDURE objSubMELLETOAdd(IN id_subject BIGINT, IN period BIGINT, IN mp INT, IN tp INT, IN kp INT,
  IN ak INT, IN kr INT, IN eo INT, OUT id_doc BIGINT)
BEGIN
  INSERT INTO tbSUBJECT_MELLETO (id_subject, period, mp, tp, kp, ak, kr, eo) VALUES (id_subject, period, mp, tp, kp, ak, kr, eo);
  SET id_doc = LAST_INSERT_ID();
END$$
DELIMITER ;

CREATE OR REPLACE PROCEDURE objSubMELLETOUpdate(IN id_doc BIGINT, IN id_subject BIGINT, IN period BIGINT, IN mp INT, IN tp INT,
  IN kp INT, IN ak INT, IN kr INT, IN eo INT)
  UPDATE tbSUBJECT_MELLETO m SET m.id_subject = id_subject, m.period = period, m.mp = mp, m.tp = tp, m.kp = kp,
    m.ak = ak, m.kr = kr, m.eo = eo
  WHERE m.id_doc = id_doc;

-- ПК КИ: what the XML package writers read (011_xmlTP7): the case's documents (ALLDocInfoItem,
-- read by ALLFileInfoItem.GetDocList). Columns are named as ALLDocInfoItem's reader reads them.
-- The cases' file (50_cases.sql, w3-cases) brings the same table and procedure: where it is loaded,
-- its copies stand (IF NOT EXISTS) and these two may go.
CREATE TABLE IF NOT EXISTS zudDocument (
  NZUDDOCID    BIGINT AUTO_INCREMENT PRIMARY KEY,
  NZUDFILEID   BIGINT NOT NULL,
  NDOCID       BIGINT,
  CNAMEDOC     VARCHAR(1000),
  CSERIECDOC   VARCHAR(100),
  CNUMDOC      VARCHAR(100),
  NISSUEORGID  BIGINT,
  CISSUEORG    VARCHAR(1000),
  DDATEDOC     DATE,
  DSTARTDOC    DATE,
  NPAGE        INT,
  CSCANNERLINK VARCHAR(1000),
  NINCLUDE     INT NOT NULL DEFAULT 0,
  NTYPEDOC     BIGINT,
  NORDER       DECIMAL(18,4),
  CSCALE       VARCHAR(255),
  DDATECREATE  DATE,
  DDATEUPDATE  DATE,
  NINMPLAN     INT,
  NINTEMP1     INT,
  NINTEMP2     INT,
  NECP         INT,
  KEY (NZUDFILEID)
) DEFAULT CHARSET=utf8mb4;

CREATE PROCEDURE IF NOT EXISTS zudDocumentSelectByFile(IN NZUDFILEID BIGINT)
  SELECT * FROM zudDocument d WHERE d.NZUDFILEID = NZUDFILEID ORDER BY d.NORDER, d.NZUDDOCID;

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

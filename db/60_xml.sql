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

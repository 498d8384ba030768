-- Statements to the registry (XMLRequest, xmlType): what the statements program's start
-- reads. Load after 01_schema.sql.

-- Title of a request (xmlType.reqTitleItem); RecipientName holds "name#KLADR".
CREATE TABLE reqTitle (
  Id_Request     BIGINT AUTO_INCREMENT PRIMARY KEY,
  Id_User        BIGINT NOT NULL,
  GUID           VARCHAR(50),
  RecipientName  TEXT,
  Date           DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  StatusReq      INT NOT NULL DEFAULT 1
);

DELIMITER $$

-- The requests of a user (reqTitleItem.TitleGets, the list of ucRequest).
CREATE OR REPLACE PROCEDURE reqTitleGets(IN id_user BIGINT)
BEGIN
  SELECT t.Id_Request, t.Id_User, t.GUID, t.RecipientName, t.Date, t.StatusReq
  FROM reqTitle t
  WHERE t.Id_User = id_user
  ORDER BY t.Date, t.Id_Request;
END$$

DELIMITER ;

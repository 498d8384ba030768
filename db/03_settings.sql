-- Settings: kiCommonType.SetupParams (UpdateSetup.cs) and kiCommonType.tlsParams.
SET NAMES utf8mb4;
DELIMITER $$

CREATE OR REPLACE PROCEDURE SetupParamSelect()
BEGIN
  SELECT p.nID, p.cName AS CNAME, p.cValue AS CVALUE FROM SetupParam p ORDER BY p.nID;
END$$

CREATE OR REPLACE PROCEDURE SetupParamSelectByName(IN cName VARCHAR(100))
BEGIN
  SELECT p.nID, p.cName AS CNAME, p.cValue AS CVALUE FROM SetupParam p WHERE p.cName = cName;
END$$

CREATE OR REPLACE PROCEDURE SetupParamAdd(IN cName VARCHAR(100), IN cValue TEXT, OUT nID BIGINT)
BEGIN
  INSERT INTO SetupParam (cName, cValue) VALUES (cName, cValue);
  SET nID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE SetupParamUpdate(IN cName VARCHAR(100), IN cValue TEXT)
BEGIN
  UPDATE SetupParam p SET p.cValue = cValue WHERE p.cName = cName;
END$$

CREATE OR REPLACE PROCEDURE tlsParamSelect(IN nName VARCHAR(100))
BEGIN
  SELECT p.nName, p.nValue FROM tlsParam p WHERE p.nName = nName;
END$$

CREATE OR REPLACE PROCEDURE tlsParamAdd(IN nName VARCHAR(100), IN nValue TEXT)
BEGIN
  INSERT INTO tlsParam (nName, nValue) VALUES (nName, nValue);
END$$

CREATE OR REPLACE PROCEDURE tlsParamUpdate(IN nName VARCHAR(100), IN nValue TEXT)
BEGIN
  UPDATE tlsParam p SET p.nValue = nValue WHERE p.nName = nName;
END$$

DELIMITER ;

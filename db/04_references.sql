-- References edited in the Administrator: the id-name lists (refDocName, refOrganization,
-- refVellenixlEnd, refSystemCoord, refAssignation, refLandUse; lists read by
-- itIdNameItem.GetItem(proc, "nId", "nName")), ALLReference (frmSprEnd), itSredIzmItem with
-- ALLSredIzmInfoItem (refSredIzm), itFormulaItem (refFormula) and itOMSItem (refOMS).
SET NAMES utf8mb4;
DELIMITER $$

CREATE OR REPLACE PROCEDURE sprNameDocSelect()
BEGIN
  SELECT r.nId, r.nName FROM sprNameDoc r ORDER BY r.nName;
END$$

CREATE OR REPLACE PROCEDURE sprNameDocAdd(IN nName VARCHAR(1000), OUT nID BIGINT)
BEGIN
  INSERT INTO sprNameDoc (nName) VALUES (nName);
  SET nID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE sprNameDocUpdate(IN nName VARCHAR(1000), IN nID BIGINT)
BEGIN
  UPDATE sprNameDoc r SET r.nName = nName WHERE r.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprNameDocDelete(IN nID BIGINT)
BEGIN
  DELETE FROM sprNameDoc WHERE sprNameDoc.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprIssueOrgSelect()
BEGIN
  SELECT r.nId, r.nName FROM sprIssueOrg r ORDER BY r.nName;
END$$

CREATE OR REPLACE PROCEDURE sprIssueOrgAdd(IN nName VARCHAR(1000), OUT nID BIGINT)
BEGIN
  INSERT INTO sprIssueOrg (nName) VALUES (nName);
  SET nID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE sprIssueOrgUpdate(IN nName VARCHAR(1000), IN nID BIGINT)
BEGIN
  UPDATE sprIssueOrg r SET r.nName = nName WHERE r.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprIssueOrgDelete(IN nID BIGINT)
BEGIN
  DELETE FROM sprIssueOrg WHERE sprIssueOrg.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprVellenixlEndSelect()
BEGIN
  SELECT r.nId, r.nName FROM sprVellenixlEnd r ORDER BY r.nName;
END$$

CREATE OR REPLACE PROCEDURE sprVellenixlEndAdd(IN nName TEXT, OUT nID BIGINT)
BEGIN
  INSERT INTO sprVellenixlEnd (nName) VALUES (nName);
  SET nID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE sprVellenixlEndUpdate(IN nName TEXT, IN nID BIGINT)
BEGIN
  UPDATE sprVellenixlEnd r SET r.nName = nName WHERE r.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprVellenixlEndDelete(IN nID BIGINT)
BEGIN
  DELETE FROM sprVellenixlEnd WHERE sprVellenixlEnd.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprSystemCoordSelect()
BEGIN
  SELECT r.nId, r.nName FROM sprSystemCoord r ORDER BY r.nName;
END$$

CREATE OR REPLACE PROCEDURE sprSystemCoordAdd(IN nName VARCHAR(500), OUT nID BIGINT)
BEGIN
  INSERT INTO sprSystemCoord (nName) VALUES (nName);
  SET nID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE sprSystemCoordUpdate(IN nName VARCHAR(500), IN nID BIGINT)
BEGIN
  UPDATE sprSystemCoord r SET r.nName = nName WHERE r.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprSystemCoordDelete(IN nID BIGINT)
BEGIN
  DELETE FROM sprSystemCoord WHERE sprSystemCoord.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprAssignationSelect()
BEGIN
  SELECT r.nId, r.nName FROM sprAssignation r ORDER BY r.nName;
END$$

CREATE OR REPLACE PROCEDURE sprAssignationAdd(IN nName VARCHAR(1000), OUT nID BIGINT)
BEGIN
  INSERT INTO sprAssignation (nName) VALUES (nName);
  SET nID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE sprAssignationUpdate(IN nName VARCHAR(1000), IN nID BIGINT)
BEGIN
  UPDATE sprAssignation r SET r.nName = nName WHERE r.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprAssignationDelete(IN nID BIGINT)
BEGIN
  DELETE FROM sprAssignation WHERE sprAssignation.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprLandUseSelect()
BEGIN
  SELECT r.nId, r.nName FROM sprLandUse r ORDER BY r.nName;
END$$

CREATE OR REPLACE PROCEDURE sprLandUseAdd(IN nName VARCHAR(1000), OUT nID BIGINT)
BEGIN
  INSERT INTO sprLandUse (nName) VALUES (nName);
  SET nID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE sprLandUseUpdate(IN nName VARCHAR(1000), IN nID BIGINT)
BEGIN
  UPDATE sprLandUse r SET r.nName = nName WHERE r.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprLandUseDelete(IN nID BIGINT)
BEGIN
  DELETE FROM sprLandUse WHERE sprLandUse.nId = nID;
END$$
-- The issuing body of a person's document (itSubjectItem.fizDocIssueName).
CREATE OR REPLACE PROCEDURE sprIssueOrgSelectByID(IN nID BIGINT)
BEGIN
  SELECT r.nId, r.nName FROM sprIssueOrg r WHERE r.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprReferenceSelect(IN nVid VARCHAR(50))
BEGIN
  SELECT r.nID, r.nName, r.nVid FROM sprReference r WHERE r.nVid = nVid ORDER BY r.nID;
END$$

CREATE OR REPLACE PROCEDURE sprReferenceSelectCode(IN nId BIGINT)
BEGIN
  SELECT r.nID, r.nName, r.nVid FROM sprReference r WHERE r.nID = nId;
END$$

CREATE OR REPLACE PROCEDURE sprReferenceAdd(IN nVid VARCHAR(50), IN nName TEXT, OUT nID BIGINT)
BEGIN
  INSERT INTO sprReference (nVid, nName) VALUES (nVid, nName);
  SET nID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE sprReferenceUpdate(IN nVid VARCHAR(50), IN nName TEXT, IN nID BIGINT)
BEGIN
  UPDATE sprReference r SET r.nVid = nVid, r.nName = nName WHERE r.nID = nID;
END$$

CREATE OR REPLACE PROCEDURE sprReferenceDelete(IN nID BIGINT)
BEGIN
  DELETE FROM sprReference WHERE sprReference.nID = nID;
END$$

-- Measuring instruments; archived ones ('Y') last.
CREATE OR REPLACE PROCEDURE sprSredIzmSelect()
BEGIN
  SELECT s.nID AS NID, s.cName AS CNAME, s.cSertificate AS CSERTIFICATE,
         s.cSvidetelstvo AS CSVIDETELSTVO, s.cNumber AS CNUMBER, s.cDuration AS CDURATION, s.prNotUse
  FROM sprSredIzm s ORDER BY s.prNotUse, s.cName;
END$$

CREATE OR REPLACE PROCEDURE sprSredIzmAdd(IN cName VARCHAR(500), IN cSertificate VARCHAR(255),
  IN cSvidetelstvo VARCHAR(500), IN cNumber VARCHAR(255), IN cDuration VARCHAR(255),
  IN prNotUse VARCHAR(1), OUT nID BIGINT)
BEGIN
  INSERT INTO sprSredIzm (cName, cSertificate, cSvidetelstvo, cNumber, cDuration, prNotUse)
  VALUES (cName, cSertificate, cSvidetelstvo, cNumber, cDuration, IFNULL(prNotUse, ''));
  SET nID = LAST_INSERT_ID();
END$$

-- The id of the instrument with the same name, serial and inventory numbers, added when there
-- is none; POUT is 1 when it was added, 0 when it was found.
CREATE OR REPLACE PROCEDURE sprSredIzmAddOrSelect(IN cName VARCHAR(500), IN cSertificate VARCHAR(255),
  IN cSvidetelstvo VARCHAR(500), IN cNumber VARCHAR(255), IN cDuration VARCHAR(255),
  IN prNotUse VARCHAR(1), OUT POUT BIGINT, OUT nID BIGINT)
BEGIN
  SET nID = (SELECT MIN(s.nID) FROM sprSredIzm s
             WHERE s.cName <=> cName AND s.cSertificate <=> cSertificate AND s.cNumber <=> cNumber);
  IF nID IS NULL THEN
    CALL sprSredIzmAdd(cName, cSertificate, cSvidetelstvo, cNumber, cDuration, prNotUse, nID);
    SET POUT = 1;
  ELSE
    SET POUT = 0;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE sprSredIzmUpdate(IN cName VARCHAR(500), IN cSertificate VARCHAR(255),
  IN cSvidetelstvo VARCHAR(500), IN cNumber VARCHAR(255), IN cDuration VARCHAR(255),
  IN prNotUse VARCHAR(1), IN nID BIGINT)
BEGIN
  UPDATE sprSredIzm s SET s.cName = cName, s.cSertificate = cSertificate, s.cSvidetelstvo = cSvidetelstvo,
    s.cNumber = cNumber, s.cDuration = cDuration, s.prNotUse = IFNULL(prNotUse, '')
  WHERE s.nID = nID;
END$$

CREATE OR REPLACE PROCEDURE sprSredIzmDelete(IN nID BIGINT)
BEGIN
  DELETE FROM sprSredIzm WHERE sprSredIzm.nID = nID;
END$$

-- How many cases use the instrument, as the return status.
CREATE OR REPLACE PROCEDURE sprSredIzmCount(IN NID BIGINT, OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = (SELECT COUNT(*) FROM lnkFileSredIzm l WHERE l.nSredIzmID = NID);
END$$

-- Formulas: NID, CNAME, CFORMULA.
CREATE OR REPLACE PROCEDURE sprFormulaSelect()
BEGIN
  SELECT f.nID AS NID, f.cName AS CNAME, f.cFormula AS CFORMULA FROM sprFormula f ORDER BY f.cName;
END$$

CREATE OR REPLACE PROCEDURE sprFormulaAdd(IN cName VARCHAR(500), IN cFormula TEXT, OUT nID BIGINT)
BEGIN
  INSERT INTO sprFormula (cName, cFormula) VALUES (cName, cFormula);
  SET nID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE sprFormulaUpdate(IN cName VARCHAR(500), IN cFormula TEXT, IN nID BIGINT)
BEGIN
  UPDATE sprFormula f SET f.cName = cName, f.cFormula = cFormula WHERE f.nID = nID;
END$$

CREATE OR REPLACE PROCEDURE sprFormulaDelete(IN nID BIGINT)
BEGIN
  DELETE FROM sprFormula WHERE sprFormula.nID = nID;
END$$

-- Survey network points.
CREATE OR REPLACE PROCEDURE sprOMCSelect()
BEGIN
  SELECT o.nId, o.cNumber, o.cDescr, o.dX, o.dY, o.cClass, o.cTypeOMC, o.nTypeOMC
  FROM sprOMC o ORDER BY o.cNumber, o.nId;
END$$

CREATE OR REPLACE PROCEDURE sprOMCSelectByID(IN nID BIGINT)
BEGIN
  SELECT o.nId, o.cNumber, o.cDescr, o.dX, o.dY, o.cClass, o.cTypeOMC, o.nTypeOMC
  FROM sprOMC o WHERE o.nId = nID;
END$$

-- Points within 0.01 of (dX, dY) on each axis, as itOMSItem.EqualsXY compares them.
CREATE OR REPLACE PROCEDURE sprOMCSelectByXY(IN dX DOUBLE, IN dY DOUBLE)
BEGIN
  SELECT o.nId, o.cNumber, o.cDescr, o.dX, o.dY, o.cClass, o.cTypeOMC, o.nTypeOMC
  FROM sprOMC o WHERE ABS(o.dX - dX) < 0.01 AND ABS(o.dY - dY) < 0.01 ORDER BY o.nId;
END$$

CREATE OR REPLACE PROCEDURE sprOMCAdd(IN cNumber VARCHAR(100), IN cDescr TEXT, IN dX DOUBLE, IN dY DOUBLE,
  IN cClass VARCHAR(100), IN cTypeOMC VARCHAR(100), IN nTypeOMC INT, OUT nID BIGINT)
BEGIN
  INSERT INTO sprOMC (cNumber, cDescr, dX, dY, cClass, cTypeOMC, nTypeOMC)
  VALUES (cNumber, cDescr, dX, dY, cClass, cTypeOMC, IFNULL(nTypeOMC, 0));
  SET nID = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE sprOMCUpdate(IN cNumber VARCHAR(100), IN cDescr TEXT, IN dX DOUBLE, IN dY DOUBLE,
  IN cClass VARCHAR(100), IN cTypeOMC VARCHAR(100), IN nTypeOMC INT, IN nID BIGINT)
BEGIN
  UPDATE sprOMC o SET o.cNumber = cNumber, o.cDescr = cDescr, o.dX = dX, o.dY = dY, o.cClass = cClass,
    o.cTypeOMC = cTypeOMC, o.nTypeOMC = IFNULL(nTypeOMC, 0)
  WHERE o.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprOMCDelete(IN nID BIGINT)
BEGIN
  DELETE FROM sprOMC WHERE sprOMC.nId = nID;
END$$

CREATE OR REPLACE PROCEDURE sprOMCDeleteAll()
BEGIN
  DELETE FROM sprOMC;
END$$

DELIMITER ;

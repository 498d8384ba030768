-- ПК КИ (010_velriTo, kiCommonType ALL* classes): buildings, premises, projects and operations of a case's objects.
SET NAMES utf8mb4;

-- Numbers linked to an object: earlier numbers (AllOldNumber), numbers it was formed from or lies in
-- (AllPrevVellenixlNumber), inner numbers (AllInnerVellenixlNumber), access numbers (AllProvidingPassVellenixlNumber).
CREATE TABLE IF NOT EXISTS lnkObjectOldNumber (
  NID BIGINT AUTO_INCREMENT PRIMARY KEY, NIDOBJECT BIGINT NOT NULL, CTYPENUMBER VARCHAR(255), CNUMBER VARCHAR(255),
  CTYPEOBJECT INT, CDATA DATE, CORGAN VARCHAR(1000), KEY (NIDOBJECT)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS lnkObjectPrevVellenixlNumber (
  NID BIGINT AUTO_INCREMENT PRIMARY KEY, NIDOBJECT BIGINT NOT NULL, CNUMBER VARCHAR(255), CTYPEOBJECT INT, KEY (NIDOBJECT)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS lnkObjectInnerVellenixlNumber (
  NID BIGINT AUTO_INCREMENT PRIMARY KEY, NIDOBJECT BIGINT NOT NULL, CNUMBER VARCHAR(255), CTYPEOBJECT INT, KEY (NIDOBJECT)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS lnkObjectProvidingPassVellenixlNumbers (
  NID BIGINT AUTO_INCREMENT PRIMARY KEY, NIDOBJECT BIGINT NOT NULL, IDCONTOUR BIGINT, NIDDOC BIGINT, CNUMBER VARCHAR(255),
  CTYPEOBJECT INT, KEY (NIDOBJECT)
) DEFAULT CHARSET=utf8mb4;
-- A premise's place in its building (AllPositionInObject), parts of a composite construction
-- (AllCompositeConstruction), further premises data (ALLObjectPMDop).
CREATE TABLE IF NOT EXISTS lnkPositionInObject (
  NID BIGINT AUTO_INCREMENT PRIMARY KEY, NIDOBJECT BIGINT NOT NULL, NTYPEOBJECT INT, Cnumberlevel VARCHAR(255),
  Ctypelevel VARCHAR(255), Cnumberonplan VARCHAR(1000), KEY (NIDOBJECT)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS lnkCompositeConstruction (
  Id BIGINT AUTO_INCREMENT PRIMARY KEY, Id_Object BIGINT NOT NULL, ObjType INT, Name VARCHAR(1000), Area DECIMAL(20,4),
  Inaccuracy DECIMAL(20,4), TypeParametr INT, Value DECIMAL(20,4), VInaccuracy DECIMAL(20,4), KEY (Id_Object)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS zudObjectPM (
  nID BIGINT AUTO_INCREMENT PRIMARY KEY, nObjectId BIGINT NOT NULL, cDop TEXT, pDop INT, pSquare DECIMAL(20,4), KEY (nObjectId)
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

CREATE OR REPLACE PROCEDURE lnkObjectOldNumberSelect(IN nIDObject BIGINT)
BEGIN
  SELECT n.* FROM lnkObjectOldNumber n WHERE n.NIDOBJECT = nIDObject ORDER BY n.NID;
END$$
CREATE OR REPLACE PROCEDURE lnkObjectOldNumberAdd(IN CTYPENUMBER VARCHAR(255), IN CNUMBER VARCHAR(255), IN NIDOBJECT BIGINT,
  IN CTYPEOBJECT INT, IN CORGAN VARCHAR(1000), IN CDATA DATE, OUT NID BIGINT)
BEGIN
  INSERT INTO lnkObjectOldNumber (NIDOBJECT, CTYPENUMBER, CNUMBER, CTYPEOBJECT, CDATA, CORGAN)
  VALUES (NIDOBJECT, CTYPENUMBER, CNUMBER, CTYPEOBJECT, CDATA, CORGAN);
  SET NID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkObjectOldNumberUpdate(IN NID BIGINT, IN CTYPENUMBER VARCHAR(255), IN CNUMBER VARCHAR(255),
  IN CORGAN VARCHAR(1000), IN CDATA DATE)
BEGIN
  UPDATE lnkObjectOldNumber n SET n.CTYPENUMBER = CTYPENUMBER, n.CNUMBER = CNUMBER, n.CORGAN = CORGAN, n.CDATA = CDATA
  WHERE n.NID = NID;
END$$
CREATE OR REPLACE PROCEDURE lnkObjectOldNumberDelete(IN NID BIGINT)
BEGIN
  DELETE FROM lnkObjectOldNumber WHERE lnkObjectOldNumber.NID = NID;
END$$

CREATE OR REPLACE PROCEDURE lnkObjectPrevVellenixlNumberSelect(IN nIDObject BIGINT)
BEGIN
  SELECT n.* FROM lnkObjectPrevVellenixlNumber n WHERE n.NIDOBJECT = nIDObject ORDER BY n.NID;
END$$
CREATE OR REPLACE PROCEDURE lnkObjectPrevVellenixlNumberAdd(IN CNUMBER VARCHAR(255), IN NIDOBJECT BIGINT, IN CTYPEOBJECT INT, OUT NID BIGINT)
BEGIN
  INSERT INTO lnkObjectPrevVellenixlNumber (NIDOBJECT, CNUMBER, CTYPEOBJECT) VALUES (NIDOBJECT, CNUMBER, CTYPEOBJECT);
  SET NID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkObjectPrevVellenixlNumberUpdate(IN NID BIGINT, IN CNUMBER VARCHAR(255))
BEGIN
  UPDATE lnkObjectPrevVellenixlNumber n SET n.CNUMBER = CNUMBER WHERE n.NID = NID;
END$$
CREATE OR REPLACE PROCEDURE lnkObjectPrevVellenixlNumberDelete(IN NID BIGINT)
BEGIN
  DELETE FROM lnkObjectPrevVellenixlNumber WHERE lnkObjectPrevVellenixlNumber.NID = NID;
END$$

CREATE OR REPLACE PROCEDURE lnkObjectInnerVellenixlNumberSelect(IN nIDObject BIGINT)
BEGIN
  SELECT n.* FROM lnkObjectInnerVellenixlNumber n WHERE n.NIDOBJECT = nIDObject ORDER BY n.NID;
END$$
CREATE OR REPLACE PROCEDURE lnkObjectInnerVellenixlNumberAdd(IN CNUMBER VARCHAR(255), IN NIDOBJECT BIGINT, IN CTYPEOBJECT INT, OUT NID BIGINT)
BEGIN
  INSERT INTO lnkObjectInnerVellenixlNumber (NIDOBJECT, CNUMBER, CTYPEOBJECT) VALUES (NIDOBJECT, CNUMBER, CTYPEOBJECT);
  SET NID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkObjectInnerVellenixlNumberUpdate(IN NID BIGINT, IN CNUMBER VARCHAR(255))
BEGIN
  UPDATE lnkObjectInnerVellenixlNumber n SET n.CNUMBER = CNUMBER WHERE n.NID = NID;
END$$
CREATE OR REPLACE PROCEDURE lnkObjectInnerVellenixlNumberDelete(IN NID BIGINT)
BEGIN
  DELETE FROM lnkObjectInnerVellenixlNumber WHERE lnkObjectInnerVellenixlNumber.NID = NID;
END$$

CREATE OR REPLACE PROCEDURE lnkObjectProvidingPassVellenixlNumbersSelect(IN nIDObject BIGINT, IN IDContour BIGINT)
BEGIN
  SELECT n.* FROM lnkObjectProvidingPassVellenixlNumbers n
  WHERE n.NIDOBJECT = nIDObject AND n.IDCONTOUR <=> IDContour ORDER BY n.NID;
END$$
CREATE OR REPLACE PROCEDURE lnkObjectProvidingPassVellenixlNumbersAdd(IN CNUMBER VARCHAR(255), IN NIDOBJECT BIGINT, IN NIDDOC BIGINT,
  IN CTYPEOBJECT INT, IN NIDCONTOUR BIGINT, OUT NID BIGINT)
BEGIN
  INSERT INTO lnkObjectProvidingPassVellenixlNumbers (NIDOBJECT, IDCONTOUR, NIDDOC, CNUMBER, CTYPEOBJECT)
  VALUES (NIDOBJECT, NIDCONTOUR, NIDDOC, CNUMBER, CTYPEOBJECT);
  SET NID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkObjectProvidingPassVellenixlNumbersUpdate(IN NID BIGINT, IN NIDCONTOUR BIGINT, IN CNUMBER VARCHAR(255),
  IN NIDDOC BIGINT, IN CTYPEOBJECT INT)
BEGIN
  UPDATE lnkObjectProvidingPassVellenixlNumbers n SET n.IDCONTOUR = NIDCONTOUR, n.CNUMBER = CNUMBER, n.NIDDOC = NIDDOC,
    n.CTYPEOBJECT = CTYPEOBJECT WHERE n.NID = NID;
END$$
CREATE OR REPLACE PROCEDURE lnkObjectProvidingPassVellenixlNumbersDelete(IN NID BIGINT)
BEGIN
  DELETE FROM lnkObjectProvidingPassVellenixlNumbers WHERE lnkObjectProvidingPassVellenixlNumbers.NID = NID;
END$$

CREATE OR REPLACE PROCEDURE lnkPositionInObjectSelect(IN nIDObject BIGINT, IN NTYPEOBJECT INT)
BEGIN
  SELECT p.* FROM lnkPositionInObject p WHERE p.NIDOBJECT = nIDObject AND p.NTYPEOBJECT = NTYPEOBJECT ORDER BY p.NID;
END$$
CREATE OR REPLACE PROCEDURE lnkPositionInObjectAdd(IN Cnumberlevel VARCHAR(255), IN Ctypelevel VARCHAR(255),
  IN Cnumberonplan VARCHAR(1000), IN NIDOBJECT BIGINT, IN NTYPEOBJECT INT, OUT NID BIGINT)
BEGIN
  INSERT INTO lnkPositionInObject (NIDOBJECT, NTYPEOBJECT, Cnumberlevel, Ctypelevel, Cnumberonplan)
  VALUES (NIDOBJECT, NTYPEOBJECT, Cnumberlevel, Ctypelevel, Cnumberonplan);
  SET NID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkPositionInObjectUpdate(IN NID BIGINT, IN Cnumberlevel VARCHAR(255), IN Ctypelevel VARCHAR(255),
  IN Cnumberonplan VARCHAR(1000))
BEGIN
  UPDATE lnkPositionInObject p SET p.Cnumberlevel = Cnumberlevel, p.Ctypelevel = Ctypelevel, p.Cnumberonplan = Cnumberonplan
  WHERE p.NID = NID;
END$$
CREATE OR REPLACE PROCEDURE lnkPositionInObjectDelete(IN NID BIGINT)
BEGIN
  DELETE FROM lnkPositionInObject WHERE lnkPositionInObject.NID = NID;
END$$

CREATE OR REPLACE PROCEDURE lnkCompositeConstructionSelect(IN Id_Object BIGINT)
BEGIN
  SELECT c.* FROM lnkCompositeConstruction c WHERE c.Id_Object = Id_Object ORDER BY c.Id;
END$$
CREATE OR REPLACE PROCEDURE lnkCompositeConstructionAdd(IN objType INT, IN name VARCHAR(1000), IN area DECIMAL(20,4),
  IN inaccuracy DECIMAL(20,4), IN typeParametr INT, IN value DECIMAL(20,4), IN vInaccuracy DECIMAL(20,4),
  IN id_object BIGINT, OUT ID BIGINT)
BEGIN
  INSERT INTO lnkCompositeConstruction (Id_Object, ObjType, Name, Area, Inaccuracy, TypeParametr, Value, VInaccuracy)
  VALUES (id_object, objType, name, area, inaccuracy, typeParametr, value, vInaccuracy);
  SET ID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkCompositeConstructionUpdate(IN ID BIGINT, IN objType INT, IN name VARCHAR(1000), IN area DECIMAL(20,4),
  IN inaccuracy DECIMAL(20,4), IN typeParametr INT, IN value DECIMAL(20,4), IN vInaccuracy DECIMAL(20,4))
BEGIN
  UPDATE lnkCompositeConstruction c SET c.ObjType = objType, c.Name = name, c.Area = area, c.Inaccuracy = inaccuracy,
    c.TypeParametr = typeParametr, c.Value = value, c.VInaccuracy = vInaccuracy WHERE c.Id = ID;
END$$
CREATE OR REPLACE PROCEDURE lnkCompositeConstructionDelete(IN ID BIGINT)
BEGIN
  DELETE FROM lnkCompositeConstruction WHERE lnkCompositeConstruction.Id = ID;
END$$

CREATE OR REPLACE PROCEDURE zudObjectPMSelect(IN nObjectId BIGINT)
BEGIN
  SELECT p.nID, p.nObjectId, p.cDop, p.pDop, p.pSquare FROM zudObjectPM p WHERE p.nObjectId = nObjectId ORDER BY p.nID;
END$$
CREATE OR REPLACE PROCEDURE zudObjectPMAdd(IN cDop TEXT, IN pDop INT, IN pSquare DECIMAL(20,4), IN nObjectId BIGINT, OUT nID BIGINT)
BEGIN
  INSERT INTO zudObjectPM (nObjectId, cDop, pDop, pSquare) VALUES (nObjectId, cDop, pDop, pSquare);
  SET nID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zudObjectPMUpdate(IN cDop TEXT, IN pDop INT, IN pSquare DECIMAL(20,4), IN nObjectId BIGINT, IN nID BIGINT)
BEGIN
  UPDATE zudObjectPM p SET p.cDop = cDop, p.pDop = pDop, p.pSquare = pSquare, p.nObjectId = nObjectId WHERE p.nID = nID;
END$$

DELIMITER ;

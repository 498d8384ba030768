-- ПК КИ (velriTo, kiCommonType ALL* classes): buildings, premises, projects and operations of a case's objects.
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
CREATE OR REPLACE PROCEDURE zudObjectPMDelete(IN nID BIGINT)
BEGIN
  DELETE FROM zudObjectPM WHERE zudObjectPM.nID = nID;
END$$

DELIMITER ;

-- Zone use of an object (ALLTerritorialZone), redistributed shares (ALLReallocation), adjacent parcels of an
-- object or point (ALLSmegZUInfoItem), parcels a building stands on (ALLParcelInfoItem).
CREATE TABLE IF NOT EXISTS lnkTerritorialZone (
  nID BIGINT AUTO_INCREMENT PRIMARY KEY, NOBJECTID BIGINT NOT NULL, nTypeUse VARCHAR(1000), nUse TEXT, nUseCode VARCHAR(1000),
  nMin DECIMAL(20,4), nMax DECIMAL(20,4), nDop TEXT, KEY (NOBJECTID)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS lnkReallocation (
  rID BIGINT AUTO_INCREMENT PRIMARY KEY, rObjId BIGINT NOT NULL, rNumber VARCHAR(255), rSQ DECIMAL(20,4), cX DECIMAL(20,4),
  cY DECIMAL(20,4), rParts TEXT, KEY (rObjId)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS lnkSmegZU (
  nLinkId BIGINT AUTO_INCREMENT PRIMARY KEY, id_parent BIGINT NOT NULL, type_parent INT, kn_obj VARCHAR(255), id_owner BIGINT,
  id_agent BIGINT, id_dov BIGINT, id_doc BIGINT, right_obj TEXT, izv_type VARCHAR(1000), izv_date DATE, vozr_text TEXT,
  vozr_sposob TEXT, vozr_date_end DATE, KEY (id_parent)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS zuParcel (
  nId BIGINT AUTO_INCREMENT PRIMARY KEY, NOBJECTID BIGINT NOT NULL, CNAME VARCHAR(255), NParentId BIGINT, KEY (NOBJECTID)
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

CREATE OR REPLACE PROCEDURE lnkTerritorialZoneSelect(IN NOBJECTID BIGINT)
BEGIN
  SELECT z.* FROM lnkTerritorialZone z WHERE z.NOBJECTID = NOBJECTID ORDER BY z.nID;
END$$
CREATE OR REPLACE PROCEDURE lnkTerritorialZoneAdd(IN NOBJECTID BIGINT, IN nTypeUse VARCHAR(1000), IN nUse TEXT, IN nUseCode VARCHAR(1000),
  IN nMin DECIMAL(20,4), IN nMax DECIMAL(20,4), IN nDop TEXT, OUT nID BIGINT)
BEGIN
  INSERT INTO lnkTerritorialZone (NOBJECTID, nTypeUse, nUse, nUseCode, nMin, nMax, nDop)
  VALUES (NOBJECTID, nTypeUse, nUse, nUseCode, nMin, nMax, nDop);
  SET nID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkTerritorialZoneUpdate(IN NOBJECTID BIGINT, IN nTypeUse VARCHAR(1000), IN nUse TEXT, IN nUseCode VARCHAR(1000),
  IN nMin DECIMAL(20,4), IN nMax DECIMAL(20,4), IN nDop TEXT, IN nID BIGINT)
BEGIN
  UPDATE lnkTerritorialZone z SET z.NOBJECTID = NOBJECTID, z.nTypeUse = nTypeUse, z.nUse = nUse, z.nUseCode = nUseCode,
    z.nMin = nMin, z.nMax = nMax, z.nDop = nDop WHERE z.nID = nID;
END$$
CREATE OR REPLACE PROCEDURE lnkTerritorialZoneDelete(IN nID BIGINT)
BEGIN
  DELETE FROM lnkTerritorialZone WHERE lnkTerritorialZone.nID = nID;
END$$

CREATE OR REPLACE PROCEDURE lnkReallocationSelect(IN rObjId BIGINT)
BEGIN
  SELECT r.* FROM lnkReallocation r WHERE r.rObjId = rObjId ORDER BY r.rID;
END$$
CREATE OR REPLACE PROCEDURE lnkReallocationAdd(IN rObjId BIGINT, IN rNumber VARCHAR(255), IN rSQ DECIMAL(20,4), IN cX DECIMAL(20,4),
  IN cY DECIMAL(20,4), IN rParts TEXT, OUT rID BIGINT)
BEGIN
  INSERT INTO lnkReallocation (rObjId, rNumber, rSQ, cX, cY, rParts) VALUES (rObjId, rNumber, rSQ, cX, cY, rParts);
  SET rID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkReallocationUpdate(IN rNumber VARCHAR(255), IN rSQ DECIMAL(20,4), IN cX DECIMAL(20,4),
  IN cY DECIMAL(20,4), IN rParts TEXT, IN rID BIGINT)
BEGIN
  UPDATE lnkReallocation r SET r.rNumber = rNumber, r.rSQ = rSQ, r.cX = cX, r.cY = cY, r.rParts = rParts WHERE r.rID = rID;
END$$
CREATE OR REPLACE PROCEDURE lnkReallocationDelete(IN rID BIGINT)
BEGIN
  DELETE FROM lnkReallocation WHERE lnkReallocation.rID = rID;
END$$

CREATE OR REPLACE PROCEDURE lnkSmegZUSelectByParent(IN ID_PARENT BIGINT, IN TYPE_PARENT INT)
BEGIN
  SELECT s.* FROM lnkSmegZU s WHERE s.id_parent = ID_PARENT AND s.type_parent = TYPE_PARENT ORDER BY s.nLinkId;
END$$
CREATE OR REPLACE PROCEDURE lnkSmegZUAdd(IN ID_PARENT BIGINT, IN TYPE_PARENT INT, IN KN_OBJ VARCHAR(255), IN ID_OWNER BIGINT,
  IN ID_AGENT BIGINT, IN ID_DOV BIGINT, IN ID_DOC BIGINT, IN RIGHT_OBJ TEXT, IN IZV_TYPE VARCHAR(1000), IN IZV_DATE DATE,
  IN VOZR_TEXT TEXT, IN VOZR_SPOSOB TEXT, IN VOZR_DATE_END DATE, OUT NLINKID BIGINT)
BEGIN
  INSERT INTO lnkSmegZU (id_parent, type_parent, kn_obj, id_owner, id_agent, id_dov, id_doc, right_obj, izv_type, izv_date,
    vozr_text, vozr_sposob, vozr_date_end)
  VALUES (ID_PARENT, TYPE_PARENT, KN_OBJ, ID_OWNER, ID_AGENT, ID_DOV, ID_DOC, RIGHT_OBJ, IZV_TYPE, IZV_DATE, VOZR_TEXT,
    VOZR_SPOSOB, VOZR_DATE_END);
  SET NLINKID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkSmegZUUpdate(IN ID_PARENT BIGINT, IN TYPE_PARENT INT, IN KN_OBJ VARCHAR(255), IN ID_OWNER BIGINT,
  IN ID_AGENT BIGINT, IN ID_DOV BIGINT, IN ID_DOC BIGINT, IN RIGHT_OBJ TEXT, IN IZV_TYPE VARCHAR(1000), IN IZV_DATE DATE,
  IN VOZR_TEXT TEXT, IN VOZR_SPOSOB TEXT, IN VOZR_DATE_END DATE, IN NLINKID BIGINT)
BEGIN
  UPDATE lnkSmegZU s SET s.id_parent = ID_PARENT, s.type_parent = TYPE_PARENT, s.kn_obj = KN_OBJ, s.id_owner = ID_OWNER,
    s.id_agent = ID_AGENT, s.id_dov = ID_DOV, s.id_doc = ID_DOC, s.right_obj = RIGHT_OBJ, s.izv_type = IZV_TYPE,
    s.izv_date = IZV_DATE, s.vozr_text = VOZR_TEXT, s.vozr_sposob = VOZR_SPOSOB, s.vozr_date_end = VOZR_DATE_END
  WHERE s.nLinkId = NLINKID;
END$$
CREATE OR REPLACE PROCEDURE lnkSmegZUDelete(IN NLINKID BIGINT)
BEGIN
  DELETE FROM lnkSmegZU WHERE lnkSmegZU.nLinkId = NLINKID;
END$$
CREATE OR REPLACE PROCEDURE lnkSmegZUDeleteAll(IN ID_PARENT BIGINT, IN TYPE_PARENT INT)
BEGIN
  DELETE FROM lnkSmegZU WHERE lnkSmegZU.id_parent = ID_PARENT AND lnkSmegZU.type_parent = TYPE_PARENT;
END$$

CREATE OR REPLACE PROCEDURE zuParcelSelectByObject(IN NOBJECTID BIGINT)
BEGIN
  SELECT p.nId, p.CNAME, p.NParentId FROM zuParcel p WHERE p.NOBJECTID = NOBJECTID ORDER BY p.nId;
END$$
CREATE OR REPLACE PROCEDURE zuParcelSelectByParentID(IN nParentID BIGINT)
BEGIN
  SELECT p.nId, p.CNAME, p.NParentId FROM zuParcel p WHERE p.NParentId = nParentID ORDER BY p.nId;
END$$
CREATE OR REPLACE PROCEDURE zuParcelAdd(IN NOBJECTID BIGINT, IN CNAME VARCHAR(255), IN NParentId BIGINT, OUT NID BIGINT)
BEGIN
  INSERT INTO zuParcel (NOBJECTID, CNAME, NParentId) VALUES (NOBJECTID, CNAME, NParentId);
  SET NID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zuParcelUpdate(IN CNAME VARCHAR(255), IN NID BIGINT)
BEGIN
  UPDATE zuParcel p SET p.CNAME = CNAME WHERE p.nId = NID;
END$$
CREATE OR REPLACE PROCEDURE zuParcelDelete(IN NID BIGINT)
BEGIN
  DELETE FROM zuParcel WHERE zuParcel.nId = NID;
END$$

DELIMITER ;

-- A parking space's marks and points with their accuracy (ALLCarPositionDelta, ALLCarPositionPoint), the
-- explanations of an object (ALLExplanation) and the sections of a project's report (ALLExplanationsSections).
CREATE TABLE IF NOT EXISTS zudCarPlacePosition (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, OBJID BIGINT NOT NULL, PTYPE INT, NUM_METKA VARCHAR(255), NUM_POINT VARCHAR(255),
  DELTA DECIMAL(20,4), KEY (OBJID)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS zudCarPlacePositionD (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, OBJID BIGINT NOT NULL, PTYPE INT, NUM_POINT VARCHAR(255), DELTA DECIMAL(20,4),
  X DECIMAL(20,4), Y DECIMAL(20,4), KEY (OBJID)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS zudExplanation (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, OBJID BIGINT NOT NULL, TXT TEXT, KEY (OBJID)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS zudProjectKR (
  nID BIGINT AUTO_INCREMENT PRIMARY KEY, nProjectId BIGINT NOT NULL, cText TEXT, cParagraph VARCHAR(1000), KEY (nProjectId)
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

CREATE OR REPLACE PROCEDURE zudCarPlacePositionSelect(IN ObjId BIGINT)
BEGIN
  SELECT p.* FROM zudCarPlacePosition p WHERE p.OBJID = ObjId ORDER BY p.ID;
END$$
CREATE OR REPLACE PROCEDURE zudCarPlacePositionAdd(IN ObjId BIGINT, IN PTYPE INT, IN NUM_METKA VARCHAR(255), IN NUM_POINT VARCHAR(255),
  IN DELTA DECIMAL(20,4), OUT ID BIGINT)
BEGIN
  INSERT INTO zudCarPlacePosition (OBJID, PTYPE, NUM_METKA, NUM_POINT, DELTA) VALUES (ObjId, PTYPE, NUM_METKA, NUM_POINT, DELTA);
  SET ID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zudCarPlacePositionUpdate(IN ObjId BIGINT, IN PTYPE INT, IN NUM_METKA VARCHAR(255), IN NUM_POINT VARCHAR(255),
  IN DELTA DECIMAL(20,4), IN ID BIGINT)
BEGIN
  UPDATE zudCarPlacePosition p SET p.OBJID = ObjId, p.PTYPE = PTYPE, p.NUM_METKA = NUM_METKA, p.NUM_POINT = NUM_POINT,
    p.DELTA = DELTA WHERE p.ID = ID;
END$$
CREATE OR REPLACE PROCEDURE zudCarPlacePositionDelete(IN ID BIGINT)
BEGIN
  DELETE FROM zudCarPlacePosition WHERE zudCarPlacePosition.ID = ID;
END$$
CREATE OR REPLACE PROCEDURE zudCarPlacePositionDSelect(IN ObjId BIGINT)
BEGIN
  SELECT p.* FROM zudCarPlacePositionD p WHERE p.OBJID = ObjId ORDER BY p.ID;
END$$
CREATE OR REPLACE PROCEDURE zudCarPlacePositionDAdd(IN ObjId BIGINT, IN PTYPE INT, IN NUM_POINT VARCHAR(255), IN DELTA DECIMAL(20,4),
  IN X DECIMAL(20,4), IN Y DECIMAL(20,4), OUT ID BIGINT)
BEGIN
  INSERT INTO zudCarPlacePositionD (OBJID, PTYPE, NUM_POINT, DELTA, X, Y) VALUES (ObjId, PTYPE, NUM_POINT, DELTA, X, Y);
  SET ID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zudCarPlacePositionDUpdate(IN ObjId BIGINT, IN PTYPE INT, IN NUM_POINT VARCHAR(255), IN DELTA DECIMAL(20,4),
  IN X DECIMAL(20,4), IN Y DECIMAL(20,4), IN ID BIGINT)
BEGIN
  UPDATE zudCarPlacePositionD p SET p.OBJID = ObjId, p.PTYPE = PTYPE, p.NUM_POINT = NUM_POINT, p.DELTA = DELTA, p.X = X, p.Y = Y
  WHERE p.ID = ID;
END$$
CREATE OR REPLACE PROCEDURE zudCarPlacePositionDDelete(IN ID BIGINT)
BEGIN
  DELETE FROM zudCarPlacePositionD WHERE zudCarPlacePositionD.ID = ID;
END$$

CREATE OR REPLACE PROCEDURE zudExplanationSelect(IN ObjId BIGINT)
BEGIN
  SELECT e.* FROM zudExplanation e WHERE e.OBJID = ObjId ORDER BY e.ID;
END$$
CREATE OR REPLACE PROCEDURE zudExplanationAdd(IN ObjId BIGINT, IN TXT TEXT, OUT ID BIGINT)
BEGIN
  INSERT INTO zudExplanation (OBJID, TXT) VALUES (ObjId, TXT);
  SET ID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zudExplanationUpdate(IN ObjId BIGINT, IN TXT TEXT, IN ID BIGINT)
BEGIN
  UPDATE zudExplanation e SET e.OBJID = ObjId, e.TXT = TXT WHERE e.ID = ID;
END$$
CREATE OR REPLACE PROCEDURE zudExplanationDelete(IN ID BIGINT)
BEGIN
  DELETE FROM zudExplanation WHERE zudExplanation.ID = ID;
END$$

CREATE OR REPLACE PROCEDURE zudProjectKRSelect(IN nProjectId BIGINT)
BEGIN
  SELECT k.* FROM zudProjectKR k WHERE k.nProjectId = nProjectId ORDER BY k.nID;
END$$
CREATE OR REPLACE PROCEDURE zudProjectKRAdd(IN cText TEXT, IN cParagraph VARCHAR(1000), IN nProjectId BIGINT, OUT nID BIGINT)
BEGIN
  INSERT INTO zudProjectKR (nProjectId, cText, cParagraph) VALUES (nProjectId, cText, cParagraph);
  SET nID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zudProjectKRUpdate(IN cText TEXT, IN cParagraph VARCHAR(1000), IN nProjectId BIGINT, IN nID BIGINT)
BEGIN
  UPDATE zudProjectKR k SET k.cText = cText, k.cParagraph = cParagraph, k.nProjectId = nProjectId WHERE k.nID = nID;
END$$
CREATE OR REPLACE PROCEDURE zudProjectKRDelete(IN nID BIGINT)
BEGIN
  DELETE FROM zudProjectKR WHERE zudProjectKR.nID = nID;
END$$

DELIMITER ;

-- Points and segments edited in place (geomPointItem, geomSegmentItem): a point's coordinates and status, the
-- segments at a point with their ends' coordinates, a segment's length, angle, status.
DELIMITER $$

CREATE OR REPLACE PROCEDURE geomPointUpdate(IN p_cNumPointIn VARCHAR(100), IN p_nOrderIn DECIMAL(20,6), IN p_nCorXIn DECIMAL(20,4),
  IN p_nCorYIn DECIMAL(20,4), IN p_nCorH1In DECIMAL(20,4), IN p_nCorH2In DECIMAL(20,4), IN p_cMethodIn VARCHAR(1000),
  IN p_cWayIn VARCHAR(1000), IN p_cKindIn VARCHAR(1000), IN p_cDescrIn VARCHAR(1000), IN p_cInaccuracyIn DECIMAL(20,4),
  IN p_nStatusIn INT, IN p_nIsDelIn INT, IN p_cFormula VARCHAR(1000), IN p_nUtPointId BIGINT, IN p_cUtPointNum VARCHAR(10),
  IN p_nPointIdIn BIGINT)
BEGIN
  UPDATE geomPoint SET cNumPoint = p_cNumPointIn, nOrder = p_nOrderIn, nCorX = p_nCorXIn, nCorY = p_nCorYIn,
    nCorH1 = p_nCorH1In, nCorH2 = p_nCorH2In, cMethod = p_cMethodIn, cWay = p_cWayIn, cKind = p_cKindIn,
    cDescr = p_cDescrIn, nInaccuracy = p_cInaccuracyIn, nStatus = p_nStatusIn, nIsDel = p_nIsDelIn,
    cFormula = p_cFormula, nUtPointId = p_nUtPointId, cUtPointNum = p_cUtPointNum
  WHERE nPointId = p_nPointIdIn;
END$$
CREATE OR REPLACE PROCEDURE geomPointUpdateStatus(IN p_nStatusIn INT, IN p_nPointIdIn BIGINT)
BEGIN
  UPDATE geomPoint SET nStatus = p_nStatusIn WHERE nPointId = p_nPointIdIn;
END$$
CREATE OR REPLACE PROCEDURE geomPointSelectEasy(IN p_nPointIdIn BIGINT)
BEGIN
  SELECT p.nCorX AS nBegCorX, p.nCorY AS nBegCorY, p.cNumPoint AS cNum, COALESCE(p.nInaccuracy, 0) AS nBegInaccuracy, p.cKind
  FROM geomPoint p WHERE p.nPointId = p_nPointIdIn;
END$$
CREATE OR REPLACE PROCEDURE geomPointSegmentSelect(IN p_nPointIdIn BIGINT)
BEGIN
  SELECT s.nId AS nSegmentId, b.nCorX AS nBegCorX, b.nCorY AS nBegCorY, COALESCE(b.nInaccuracy, 0) AS nBegInaccuracy,
         e.nCorX AS nEndCorX, e.nCorY AS nEndCorY, COALESCE(e.nInaccuracy, 0) AS nEndInaccuracy
  FROM geomSegment s JOIN geomPoint b ON b.nPointId = s.nBegPointId JOIN geomPoint e ON e.nPointId = s.nEndPointId
  WHERE p_nPointIdIn IN (s.nBegPointId, s.nEndPointId);
END$$
-- A point taken out of its contour: its segments go, and its neighbours before and after it are joined.
CREATE OR REPLACE PROCEDURE geomPointDelete(IN p_nPointIdIn BIGINT, IN p_nBegPointIdIn BIGINT, IN p_nEndPointIdIn BIGINT,
  IN p_nBegStatusIn INT, IN p_nEndStatusIn INT, IN p_nAngleIn DECIMAL(20,8), IN p_nHzProlozhIn DECIMAL(20,4),
  IN p_nInaccuracyIn DECIMAL(20,4))
BEGIN
  DELETE FROM geomSegment WHERE p_nPointIdIn IN (nBegPointId, nEndPointId);
  DELETE FROM geomPoint WHERE nPointId = p_nPointIdIn;
  IF p_nBegPointIdIn > 0 AND p_nEndPointIdIn > 0 THEN
    UPDATE geomPoint SET nStatus = p_nBegStatusIn WHERE nPointId = p_nBegPointIdIn;
    UPDATE geomPoint SET nStatus = p_nEndStatusIn WHERE nPointId = p_nEndPointIdIn;
    INSERT INTO geomSegment (nBegPointId, nEndPointId, dAngle, dHzProlozh, dError, nStatus, nAgree, bIsDel)
    VALUES (p_nBegPointIdIn, p_nEndPointIdIn, p_nAngleIn, p_nHzProlozhIn, p_nInaccuracyIn, 0, 0, 0);
  END IF;
END$$

CREATE OR REPLACE PROCEDURE geomSegmentUpdate(IN nBeginPointId BIGINT, IN nEndPointId BIGINT, IN dAngle DECIMAL(20,8),
  IN dHzProlozh DECIMAL(20,4), IN cDescr VARCHAR(1000), IN nAgree INT, IN nStatus INT, IN cNear VARCHAR(1000),
  IN cNote TEXT, IN dError DECIMAL(20,4), IN bIsDel INT, IN NID BIGINT)
BEGIN
  UPDATE geomSegment s SET s.nBegPointId = nBeginPointId, s.nEndPointId = nEndPointId, s.dAngle = dAngle,
    s.dHzProlozh = dHzProlozh, s.cDescr = cDescr, s.nAgree = nAgree, s.nStatus = nStatus, s.cNear = cNear, s.cNote = cNote,
    s.dError = dError, s.bIsDel = bIsDel
  WHERE s.nId = NID;
END$$
CREATE OR REPLACE PROCEDURE geomSegmentUpdateDist(IN p_nSegmentIdIn BIGINT, IN p_nAngleIn DECIMAL(20,8), IN p_nHzProlozhIn DECIMAL(20,4),
  IN p_nInaccuracyIn DECIMAL(20,4))
BEGIN
  UPDATE geomSegment SET dAngle = p_nAngleIn, dHzProlozh = p_nHzProlozhIn, dError = p_nInaccuracyIn WHERE nId = p_nSegmentIdIn;
END$$
CREATE OR REPLACE PROCEDURE geomSegmentUpdateStatus(IN nStatus INT, IN NID BIGINT)
BEGIN
  UPDATE geomSegment s SET s.nStatus = nStatus WHERE s.nId = NID;
END$$
CREATE OR REPLACE PROCEDURE geomSegmentDelete(IN NID BIGINT)
BEGIN
  DELETE FROM geomSegment WHERE geomSegment.nId = NID;
END$$
CREATE OR REPLACE PROCEDURE geomSegmentDeleteByPoints(IN nPoint1Id BIGINT, IN nPoint2Id BIGINT)
BEGIN
  DELETE FROM geomSegment WHERE (nBegPointId = nPoint1Id AND nEndPointId = nPoint2Id)
    OR (nBegPointId = nPoint2Id AND nEndPointId = nPoint1Id);
END$$
-- Segments with their end points (as geomSegmentSelectByObject reads them) of one contour, or at one point.
CREATE OR REPLACE PROCEDURE geomSegmentSelectByContour(IN nContourID BIGINT)
BEGIN
  SELECT s.nId, s.nBegPointId, s.nEndPointId, b.cNumPoint AS cBegNumPoint, b.nCorX AS nBegCorX, b.nCorY AS nBegCorY,
         b.nInaccuracy AS nBegInaccuracy, b.nStatus AS nBegStatus, b.nIsDel AS nBegIsDel,
         e.cNumPoint AS cEndNumPoint, e.nCorX AS nEndCorX, e.nCorY AS nEndCorY, e.nInaccuracy AS nEndInaccuracy,
         e.nStatus AS nEndStatus, e.nIsDel AS nEndIsDel, s.dAngle, s.dHzProlozh, s.dError, s.nAgree, s.nStatus,
         s.cDescr, s.cNear, s.cNote, s.bIsDel
  FROM geomSegment s JOIN geomPoint b ON b.nPointId = s.nBegPointId JOIN geomPoint e ON e.nPointId = s.nEndPointId
  WHERE b.nContourId = nContourID ORDER BY s.nId;
END$$
CREATE OR REPLACE PROCEDURE geomSegmentSelectPoint(IN nPointId BIGINT)
BEGIN
  SELECT s.nId, s.nBegPointId, s.nEndPointId, b.cNumPoint AS cBegNumPoint, b.nCorX AS nBegCorX, b.nCorY AS nBegCorY,
         b.nInaccuracy AS nBegInaccuracy, b.nStatus AS nBegStatus, b.nIsDel AS nBegIsDel,
         e.cNumPoint AS cEndNumPoint, e.nCorX AS nEndCorX, e.nCorY AS nEndCorY, e.nInaccuracy AS nEndInaccuracy,
         e.nStatus AS nEndStatus, e.nIsDel AS nEndIsDel, s.dAngle, s.dHzProlozh, s.dError, s.nAgree, s.nStatus,
         s.cDescr, s.cNear, s.cNote, s.bIsDel
  FROM geomSegment s JOIN geomPoint b ON b.nPointId = s.nBegPointId JOIN geomPoint e ON e.nPointId = s.nEndPointId
  WHERE nPointId IN (s.nBegPointId, s.nEndPointId) ORDER BY s.nId;
END$$

DELIMITER ;

-- Measurements of an object or a project (geomMeasureItem) and an object's coordinate prefix (prefZU).
CREATE TABLE IF NOT EXISTS zudProlozh (
  nProlozhId BIGINT AUTO_INCREMENT PRIMARY KEY, nObjectId BIGINT, nProjectId BIGINT, cPath VARCHAR(300), cPointName VARCHAR(400),
  nTypePoint INT, nOrder DECIMAL(20,6), nCorX DECIMAL(20,4), nCorY DECIMAL(20,4), nDirAngle DECIMAL(20,8),
  nHorAngle DECIMAL(20,8), nDistance DECIMAL(20,4), nStatus INT, KEY (nObjectId), KEY (nProjectId)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS prefZU (
  nObjectId BIGINT PRIMARY KEY, pX DECIMAL(20,4), pY DECIMAL(20,4)
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

CREATE OR REPLACE PROCEDURE zudProlozhSelect(IN NOBJECTID BIGINT, IN NPROJECTID BIGINT)
BEGIN
  SELECT p.* FROM zudProlozh p
  WHERE IF(NOBJECTID > 0, p.nObjectId = NOBJECTID, p.nProjectId = NPROJECTID) ORDER BY p.cPath, p.nOrder, p.nProlozhId;
END$$
CREATE OR REPLACE PROCEDURE zudProlozhAdd(IN NOBJECTID BIGINT, IN NPROJECTID BIGINT, IN CPATH VARCHAR(300), IN CPOINTNAME VARCHAR(400),
  IN NTYPEPOINT INT, IN NORDER DECIMAL(20,6), IN NCORX DECIMAL(20,4), IN NCORY DECIMAL(20,4), IN NDIRANGLE DECIMAL(20,8),
  IN NHORANGLE DECIMAL(20,8), IN NDISTANCE DECIMAL(20,4), IN NSTATUS INT, OUT NPROLOZHID BIGINT)
BEGIN
  INSERT INTO zudProlozh (nObjectId, nProjectId, cPath, cPointName, nTypePoint, nOrder, nCorX, nCorY, nDirAngle, nHorAngle,
    nDistance, nStatus)
  VALUES (IF(NOBJECTID > 0, NOBJECTID, NULL), IF(NPROJECTID > 0, NPROJECTID, NULL), CPATH, CPOINTNAME, NTYPEPOINT, NORDER,
    NCORX, NCORY, NDIRANGLE, NHORANGLE, NDISTANCE, NSTATUS);
  SET NPROLOZHID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zudProlozhUpdate(IN CPATH VARCHAR(300), IN CPOINTNAME VARCHAR(400), IN NTYPEPOINT INT, IN NORDER DECIMAL(20,6),
  IN NCORX DECIMAL(20,4), IN NCORY DECIMAL(20,4), IN NDIRANGLE DECIMAL(20,8), IN NHORANGLE DECIMAL(20,8),
  IN NDISTANCE DECIMAL(20,4), IN NSTATUS INT, IN NPROLOZHID BIGINT)
BEGIN
  UPDATE zudProlozh p SET p.cPath = CPATH, p.cPointName = CPOINTNAME, p.nTypePoint = NTYPEPOINT, p.nOrder = NORDER,
    p.nCorX = NCORX, p.nCorY = NCORY, p.nDirAngle = NDIRANGLE, p.nHorAngle = NHORANGLE, p.nDistance = NDISTANCE,
    p.nStatus = NSTATUS
  WHERE p.nProlozhId = NPROLOZHID;
END$$
CREATE OR REPLACE PROCEDURE zudProlozhDelete(IN NPROLOZHID BIGINT)
BEGIN
  DELETE FROM zudProlozh WHERE zudProlozh.nProlozhId = NPROLOZHID;
END$$

CREATE OR REPLACE PROCEDURE prefZUAdd(IN NOBJECTID BIGINT, IN pX DECIMAL(20,4), IN pY DECIMAL(20,4))
BEGIN
  REPLACE INTO prefZU (nObjectId, pX, pY) VALUES (NOBJECTID, pX, pY);
END$$
CREATE OR REPLACE PROCEDURE prefZUSelect(IN NOBJECTID BIGINT)
BEGIN
  SELECT z.pX, z.pY FROM prefZU z WHERE z.nObjectId = NOBJECTID;
END$$

DELIMITER ;

-- Finding an object of a case by its number, and the import of a whole case with its ids kept
-- (ALLFileInfoItem, ALLObjectInfoItem, ALLObjPartInfoItem, ALLDocInfoItem restoring a database copy).
DELIMITER $$

CREATE OR REPLACE PROCEDURE zuObjectFind(IN poVellenixlNumber VARCHAR(100), IN NFILEID BIGINT, OUT RETURN_VALUE INT)
BEGIN
  SELECT COUNT(*) INTO RETURN_VALUE FROM zuObject o WHERE o.nFileId = NFILEID AND o.poVellenixlNumber = poVellenixlNumber;
END$$
CREATE OR REPLACE PROCEDURE zuObjectSelectByFileByNum(IN nFileID BIGINT, IN poVellenixlNumber VARCHAR(100))
BEGIN
  SELECT o.* FROM zuObject o WHERE o.nFileId = nFileID AND o.nProjectId IS NULL AND o.poVellenixlNumber = poVellenixlNumber ORDER BY o.nId;
END$$
CREATE OR REPLACE PROCEDURE zuObjectImport(IN NFILEID BIGINT, IN NPROJECTID BIGINT, IN poOperation INT,
  IN poVellenixlNumber VARCHAR(100), IN poVellenixlBlock VARCHAR(100), IN poNameCode VARCHAR(255),
  IN poAdjustSquare DECIMAL(20,4), IN poSquare DECIMAL(20,4), IN poError DECIMAL(20,4), IN poInBounds INT,
  IN poPlacedDKK VARCHAR(1000), IN poFormula VARCHAR(1000), IN poSystemCoord VARCHAR(500), IN poDopName VARCHAR(1000),
  IN poAddress TEXT, IN poAddressDocId BIGINT, IN poCategoryCode VARCHAR(100), IN poCategoryDocId BIGINT,
  IN poUtilizationCode VARCHAR(100), IN poUtilizationByDoc TEXT, IN poUtilizationDocId BIGINT,
  IN poMinSize DECIMAL(20,4), IN poMaxSize DECIMAL(20,4), IN poNote TEXT, IN poForest_Kind VARCHAR(255),
  IN poForest_Protective VARCHAR(255), IN poForest_Use VARCHAR(255), IN poParentZUId BIGINT, IN poVellenixlCost DECIMAL(20,4),
  IN NID BIGINT)
BEGIN
  INSERT INTO zuObject (nId, nFileId, nProjectId, poOperation, poVellenixlNumber, poVellenixlBlock, poNameCode, poAdjustSquare,
    poSquare, poError, poInBounds, poPlacedDKK, poFormula, poSystemCoord, poDopName, poAddress, poAddressDocId,
    poCategoryCode, poCategoryDocId, poUtilizationCode, poUtilizationByDoc, poUtilizationDocId, poMinSize, poMaxSize,
    poNote, poForest_Kind, poForest_Protective, poForest_Use, poParentZUId, poVellenixlCost)
  VALUES (NID, NFILEID, IF(NPROJECTID > 0, NPROJECTID, NULL), poOperation, poVellenixlNumber, poVellenixlBlock, poNameCode,
    poAdjustSquare, poSquare, poError, poInBounds, poPlacedDKK, poFormula, poSystemCoord, poDopName, poAddress,
    poAddressDocId, poCategoryCode, poCategoryDocId, poUtilizationCode, poUtilizationByDoc, poUtilizationDocId,
    poMinSize, poMaxSize, poNote, poForest_Kind, poForest_Protective, poForest_Use, poParentZUId, poVellenixlCost);
END$$
CREATE OR REPLACE PROCEDURE zuObjectPartImport(IN NOBJECTID BIGINT, IN prNumberRecord VARCHAR(255), IN prArea DECIMAL(20,4),
  IN prEncName TEXT, IN prObjectId BIGINT, IN prInaccuracy DECIMAL(20,4), IN prFormula VARCHAR(1000),
  IN prObjectRealtyName VARCHAR(1000), IN prObjectRealtyNumber VARCHAR(255), IN prObjectRealty INT, IN prDocId BIGINT,
  IN prEncType VARCHAR(100), IN prEncAccountNumber VARCHAR(255), IN prEncVellenixlNumberRestriction VARCHAR(255),
  IN prNew INT, IN prFull INT, IN NID BIGINT)
BEGIN
  INSERT INTO zuObjectPart (nId, nObjectId, prNumberRecord, prArea, prEncName, prObjectId, prInaccuracy, prFormula,
    prObjectRealtyName, prObjectRealtyNumber, prObjectRealty, prDocId, prEncType, prEncAccountNumber,
    prEncVellenixlNumberRestriction, prNew, prFull)
  VALUES (NID, NOBJECTID, prNumberRecord, prArea, prEncName, prObjectId, prInaccuracy, prFormula, prObjectRealtyName,
    prObjectRealtyNumber, prObjectRealty, prDocId, prEncType, prEncAccountNumber, prEncVellenixlNumberRestriction, prNew, prFull);
END$$
CREATE OR REPLACE PROCEDURE _import_zudDocumentAdd(IN NZUDFILEID BIGINT, IN NDOCID BIGINT, IN CNAMEDOC VARCHAR(1000),
  IN CSERIECDOC VARCHAR(100), IN CNUMDOC VARCHAR(255), IN NISSUEORGID BIGINT, IN CISSUEORG VARCHAR(1000), IN DDATEDOC DATE,
  IN DSTARTDOC DATE, IN NPAGE INT, IN CSCANNERLINK VARCHAR(1000), IN NTYPEDOC BIGINT, IN CSCALE VARCHAR(1000),
  IN DDATECREATE DATE, IN DDATEUPDATE DATE, IN NINCLUDE INT, IN NINMPLAN INT, IN NINTEMP1 INT, IN NINTEMP2 INT,
  IN NECP INT, IN NORDER DECIMAL(18,4), IN NZUDDOCID BIGINT)
BEGIN
  INSERT INTO zudDocument (nZudDocId, nZudFileId, nDocId, cNameDoc, cSeriecDoc, cNumDoc, nIssueOrgId, cIssueOrg, dDateDoc,
    dStartDoc, nPage, cScannerLink, nTypeDoc, cScale, dDateCreate, dDateUpdate, nInclude, nInMPlan, nInTemp1, nInTemp2, nECP, nOrder)
  VALUES (NZUDDOCID, NZUDFILEID, NDOCID, CNAMEDOC, CSERIECDOC, CNUMDOC, NISSUEORGID, CISSUEORG, DDATEDOC, DSTARTDOC, NPAGE,
    CSCANNERLINK, NTYPEDOC, CSCALE, DDATECREATE, DDATEUPDATE, NINCLUDE, NINMPLAN, NINTEMP1, NINTEMP2, NECP, NORDER);
END$$
CREATE OR REPLACE PROCEDURE _import_zudFileAdd(IN CNUMZUD VARCHAR(100), IN nTypeZUD INT, IN NDOVZUDID BIGINT,
  IN CNAMEZUD VARCHAR(1000), IN NCUSTOMERID BIGINT, IN NAGENTCUSTOMERID BIGINT, IN CDIR VARCHAR(1000), IN NSTATUS INT,
  IN NCHECKUSERID BIGINT, IN NCONTRACTORID BIGINT, IN NTARGETCODE VARCHAR(50), IN NENDDATE DATE, IN CZAK TEXT,
  IN CKN VARCHAR(100), IN CVID VARCHAR(255), IN NZUDID BIGINT)
BEGIN
  INSERT INTO zudFile (nZudId, cNumZud, nTypeZud, nDovzudId, cNameZud, NCUSTOMERID, NAGENTCUSTOMERID, cDir, nStatus,
    NCHECKUSERID, NCONTRACTORID, nTargetCode, NENDDATE, cZak, cKN, cVid)
  VALUES (NZUDID, CNUMZUD, nTypeZUD, NDOVZUDID, CNAMEZUD, NCUSTOMERID, NAGENTCUSTOMERID, CDIR, NSTATUS, NCHECKUSERID,
    NCONTRACTORID, NTARGETCODE, NENDDATE, CZAK, CKN, CVID);
END$$

DELIMITER ;

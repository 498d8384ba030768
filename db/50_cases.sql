-- ПК КИ (velriTo, kiCommonType ALL* classes): a case's links, documents, projects and objects.
SET NAMES utf8mb4;

CREATE TABLE IF NOT EXISTS lnkFileSubject (
  nLinkID BIGINT AUTO_INCREMENT PRIMARY KEY, nFileID BIGINT NOT NULL, nSubjectID BIGINT, KEY (nFileID)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS lnkKartaSubject (
  nLinkID BIGINT AUTO_INCREMENT PRIMARY KEY, nFileID BIGINT NOT NULL, nSubjectID BIGINT, DATE_COORD DATE, KEY (nFileID)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS lnkKartaIsp (
  nLinkID BIGINT AUTO_INCREMENT PRIMARY KEY, nFileID BIGINT NOT NULL, nSubjectID BIGINT, nAgentID BIGINT, nDovID BIGINT,
  KEY (nFileID)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS lnkFileTarget (
  nLinkID BIGINT AUTO_INCREMENT PRIMARY KEY, nFileID BIGINT NOT NULL, TargetText TEXT, KEY (nFileID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS zudDocument (
  nZudDocId BIGINT AUTO_INCREMENT PRIMARY KEY, nZudFileId BIGINT NOT NULL, nDocId BIGINT, cNameDoc VARCHAR(1000),
  cSeriecDoc VARCHAR(100), cNumDoc VARCHAR(255), nIssueOrgId BIGINT, cIssueOrg VARCHAR(1000), dDateDoc DATE,
  dStartDoc DATE, nPage INT, cScannerLink VARCHAR(1000), nTypeDoc BIGINT, cScale VARCHAR(1000), dDateCreate DATE,
  dDateUpdate DATE, nInclude INT, nInMPlan INT, nInTemp1 INT, nInTemp2 INT, nECP INT, nOrder DECIMAL(18,4),
  KEY (nZudFileId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS zudProject (
  nProjectId BIGINT AUTO_INCREMENT PRIMARY KEY, nZudId BIGINT NOT NULL, cNameProject VARCHAR(1000), nProjectType INT,
  nNumProject VARCHAR(1000), nStatus INT, cNote TEXT, cEnd TEXT, cChange TEXT, KEY (nZudId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS zuObject (
  nId BIGINT AUTO_INCREMENT PRIMARY KEY, nFileId BIGINT, nProjectId BIGINT, poOperation INT,
  poVellenixlNumber VARCHAR(100), poVellenixlBlock VARCHAR(100), poNameCode VARCHAR(255),
  poAdjustSquare DECIMAL(20,4), poSquare DECIMAL(20,4), poError DECIMAL(20,4), poInBounds INT,
  poPlacedDKK VARCHAR(1000), poFormula VARCHAR(1000), poSystemCoord VARCHAR(500), poDopName VARCHAR(1000),
  poAddress TEXT, poAddressDocId BIGINT, poCategoryCode VARCHAR(100), poCategoryDocId BIGINT,
  poUtilizationCode VARCHAR(100), poUtilizationByDoc TEXT, poUtilizationDocId BIGINT,
  poMinSize DECIMAL(20,4), poMaxSize DECIMAL(20,4), poNote TEXT, poForest_Kind VARCHAR(255),
  poForest_Protective VARCHAR(255), poForest_Use VARCHAR(255), poParentZUId BIGINT, poVellenixlCost DECIMAL(20,4),
  KEY (nFileId), KEY (nProjectId)
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- The subjects linked to a case (ALLLinkFileSubject), the agreeing subjects of a map-plan
-- (ALLLinkKartaSubject) and its performers (ALLLinkKartaIsp).
CREATE OR REPLACE PROCEDURE lnkFileSubjectSelect(IN nFileID BIGINT)
BEGIN
  SELECT l.nLinkID AS NLINKID, l.nSubjectID AS NSUBJECTID FROM lnkFileSubject l WHERE l.nFileID = nFileID ORDER BY l.nLinkID;
END$$
CREATE OR REPLACE PROCEDURE lnkFileSubjectAdd(IN NFILEID BIGINT, IN NSUBJECTID BIGINT, OUT NLINKID BIGINT)
BEGIN
  INSERT INTO lnkFileSubject (nFileID, nSubjectID) VALUES (NFILEID, NSUBJECTID);
  SET NLINKID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkFileSubjectUpdate(IN NLINKID BIGINT, IN NSUBJECTID BIGINT)
BEGIN
  UPDATE lnkFileSubject l SET l.nSubjectID = NSUBJECTID WHERE l.nLinkID = NLINKID;
END$$
CREATE OR REPLACE PROCEDURE lnkFileSubjectDelete(IN NLINKID BIGINT)
BEGIN
  DELETE FROM lnkFileSubject WHERE lnkFileSubject.nLinkID = NLINKID;
END$$

CREATE OR REPLACE PROCEDURE lnkKartaSubjectSelect(IN nFileID BIGINT)
BEGIN
  SELECT l.nLinkID AS NLINKID, l.nSubjectID AS NSUBJECTID, l.DATE_COORD FROM lnkKartaSubject l
  WHERE l.nFileID = nFileID ORDER BY l.nLinkID;
END$$
CREATE OR REPLACE PROCEDURE lnkKartaSubjectAdd(IN NFILEID BIGINT, IN NSUBJECTID BIGINT, IN DATE_COORD DATE, OUT NLINKID BIGINT)
BEGIN
  INSERT INTO lnkKartaSubject (nFileID, nSubjectID, DATE_COORD) VALUES (NFILEID, NSUBJECTID, DATE_COORD);
  SET NLINKID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkKartaSubjectUpdate(IN NLINKID BIGINT, IN NSUBJECTID BIGINT, IN DATE_COORD DATE)
BEGIN
  UPDATE lnkKartaSubject l SET l.nSubjectID = NSUBJECTID, l.DATE_COORD = DATE_COORD WHERE l.nLinkID = NLINKID;
END$$
CREATE OR REPLACE PROCEDURE lnkKartaSubjectDelete(IN NLINKID BIGINT)
BEGIN
  DELETE FROM lnkKartaSubject WHERE lnkKartaSubject.nLinkID = NLINKID;
END$$

CREATE OR REPLACE PROCEDURE lnkKartaIspSelect(IN nFileID BIGINT)
BEGIN
  SELECT l.nLinkID AS NLINKID, l.nSubjectID AS NSUBJECTID, l.nAgentID AS NAGENTID, l.nDovID AS NDOVID
  FROM lnkKartaIsp l WHERE l.nFileID = nFileID ORDER BY l.nLinkID;
END$$
CREATE OR REPLACE PROCEDURE lnkKartaIspAdd(IN NFILEID BIGINT, IN NSUBJECTID BIGINT, IN NAGENTID BIGINT, IN NDOVID BIGINT, OUT NLINKID BIGINT)
BEGIN
  INSERT INTO lnkKartaIsp (nFileID, nSubjectID, nAgentID, nDovID) VALUES (NFILEID, NSUBJECTID, NAGENTID, NDOVID);
  SET NLINKID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkKartaIspUpdate(IN NLINKID BIGINT, IN NSUBJECTID BIGINT, IN NAGENTID BIGINT, IN NDOVID BIGINT)
BEGIN
  UPDATE lnkKartaIsp l SET l.nSubjectID = NSUBJECTID, l.nAgentID = NAGENTID, l.nDovID = NDOVID WHERE l.nLinkID = NLINKID;
END$$
CREATE OR REPLACE PROCEDURE lnkKartaIspDelete(IN NLINKID BIGINT)
BEGIN
  DELETE FROM lnkKartaIsp WHERE lnkKartaIsp.nLinkID = NLINKID;
END$$

-- The purpose text of a case (AllFileTarget).
CREATE OR REPLACE PROCEDURE lnkFileTargetSelect(IN NFILEID BIGINT)
BEGIN
  SELECT l.nLinkID AS NLINKID, l.nFileID AS NFILEID, l.TargetText AS TARGETTEXT FROM lnkFileTarget l
  WHERE l.nFileID = NFILEID ORDER BY l.nLinkID;
END$$
CREATE OR REPLACE PROCEDURE lnkFileTargetAdd(IN NFILEID BIGINT, IN TARGETTEXT TEXT, OUT NLINKID BIGINT)
BEGIN
  INSERT INTO lnkFileTarget (nFileID, TargetText) VALUES (NFILEID, TARGETTEXT);
  SET NLINKID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkFileTargetUpdate(IN NLINKID BIGINT, IN TARGETTEXT TEXT)
BEGIN
  UPDATE lnkFileTarget l SET l.TargetText = TARGETTEXT WHERE l.nLinkID = NLINKID;
END$$

-- A case's documents (ALLDocInfoItem), in their order.
CREATE OR REPLACE PROCEDURE zudDocumentSelectByFile(IN NZUDFILEID BIGINT)
BEGIN
  SELECT d.* FROM zudDocument d WHERE d.nZudFileId = NZUDFILEID ORDER BY d.nOrder, d.nZudDocId;
END$$
CREATE OR REPLACE PROCEDURE zudDocumentSelectByID(IN NZUDDOCID BIGINT)
BEGIN
  SELECT d.* FROM zudDocument d WHERE d.nZudDocId = NZUDDOCID;
END$$
CREATE OR REPLACE PROCEDURE zudDocumentAdd(IN NZUDFILEID BIGINT, IN NDOCID BIGINT, IN CNAMEDOC VARCHAR(1000),
  IN CSERIECDOC VARCHAR(100), IN CNUMDOC VARCHAR(255), IN NISSUEORGID BIGINT, IN CISSUEORG VARCHAR(1000), IN DDATEDOC DATE,
  IN DSTARTDOC DATE, IN NPAGE INT, IN CSCANNERLINK VARCHAR(1000), IN NTYPEDOC BIGINT, IN CSCALE VARCHAR(1000),
  IN DDATECREATE DATE, IN DDATEUPDATE DATE, IN NINCLUDE INT, IN NINMPLAN INT, IN NINTEMP1 INT, IN NINTEMP2 INT,
  IN NECP INT, IN NORDER DECIMAL(18,4), OUT NZUDDOCID BIGINT)
BEGIN
  INSERT INTO zudDocument (nZudFileId, nDocId, cNameDoc, cSeriecDoc, cNumDoc, nIssueOrgId, cIssueOrg, dDateDoc, dStartDoc,
    nPage, cScannerLink, nTypeDoc, cScale, dDateCreate, dDateUpdate, nInclude, nInMPlan, nInTemp1, nInTemp2, nECP, nOrder)
  VALUES (NZUDFILEID, NDOCID, CNAMEDOC, CSERIECDOC, CNUMDOC, NISSUEORGID, CISSUEORG, DDATEDOC, DSTARTDOC,
    NPAGE, CSCANNERLINK, NTYPEDOC, CSCALE, DDATECREATE, DDATEUPDATE, NINCLUDE, NINMPLAN, NINTEMP1, NINTEMP2, NECP, NORDER);
  SET NZUDDOCID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zudDocumentUpdate(IN NDOCID BIGINT, IN CNAMEDOC VARCHAR(1000),
  IN CSERIECDOC VARCHAR(100), IN CNUMDOC VARCHAR(255), IN NISSUEORGID BIGINT, IN CISSUEORG VARCHAR(1000), IN DDATEDOC DATE,
  IN DSTARTDOC DATE, IN NPAGE INT, IN CSCANNERLINK VARCHAR(1000), IN NTYPEDOC BIGINT, IN CSCALE VARCHAR(1000),
  IN DDATECREATE DATE, IN DDATEUPDATE DATE, IN NINCLUDE INT, IN NINMPLAN INT, IN NINTEMP1 INT, IN NINTEMP2 INT,
  IN NECP INT, IN NORDER DECIMAL(18,4), IN NZUDDOCID BIGINT)
BEGIN
  UPDATE zudDocument d SET d.nDocId = NDOCID, d.cNameDoc = CNAMEDOC, d.cSeriecDoc = CSERIECDOC, d.cNumDoc = CNUMDOC,
    d.nIssueOrgId = NISSUEORGID, d.cIssueOrg = CISSUEORG, d.dDateDoc = DDATEDOC, d.dStartDoc = DSTARTDOC, d.nPage = NPAGE,
    d.cScannerLink = CSCANNERLINK, d.nTypeDoc = NTYPEDOC, d.cScale = CSCALE, d.dDateCreate = DDATECREATE,
    d.dDateUpdate = DDATEUPDATE, d.nInclude = NINCLUDE, d.nInMPlan = NINMPLAN, d.nInTemp1 = NINTEMP1,
    d.nInTemp2 = NINTEMP2, d.nECP = NECP, d.nOrder = NORDER
  WHERE d.nZudDocId = NZUDDOCID;
END$$
CREATE OR REPLACE PROCEDURE zudDocumentUpdatePath(IN NZUDDOCID BIGINT, IN CSCANNERLINK VARCHAR(1000))
BEGIN
  UPDATE zudDocument d SET d.cScannerLink = CSCANNERLINK WHERE d.nZudDocId = NZUDDOCID;
END$$
CREATE OR REPLACE PROCEDURE zudDocumentUpdateOrder(IN NZUDDOCID BIGINT, IN NORDER DECIMAL(18,4))
BEGIN
  UPDATE zudDocument d SET d.nOrder = NORDER WHERE d.nZudDocId = NZUDDOCID;
END$$
-- A document copied into another case with its own scan path.
CREATE OR REPLACE PROCEDURE zudDocumentCopy(IN NZUDFILEID BIGINT, IN NZUDDOCID BIGINT, IN CSCANNERLINK VARCHAR(1000), OUT NZUDDOCNEWID BIGINT)
BEGIN
  INSERT INTO zudDocument (nZudFileId, nDocId, cNameDoc, cSeriecDoc, cNumDoc, nIssueOrgId, cIssueOrg, dDateDoc, dStartDoc,
    nPage, cScannerLink, nTypeDoc, cScale, dDateCreate, dDateUpdate, nInclude, nInMPlan, nInTemp1, nInTemp2, nECP, nOrder)
  SELECT NZUDFILEID, nDocId, cNameDoc, cSeriecDoc, cNumDoc, nIssueOrgId, cIssueOrg, dDateDoc, dStartDoc,
    nPage, CSCANNERLINK, nTypeDoc, cScale, dDateCreate, dDateUpdate, nInclude, nInMPlan, nInTemp1, nInTemp2, nECP, nOrder
  FROM zudDocument d WHERE d.nZudDocId = NZUDDOCID;
  SET NZUDDOCNEWID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zudDocumentDelete(IN NZUDDOCID BIGINT)
BEGIN
  DELETE FROM zudDocument WHERE zudDocument.nZudDocId = NZUDDOCID;
END$$

-- A case's projects and variants (ALLProjectInfoItem).
CREATE OR REPLACE PROCEDURE zudProjectSelectByFile(IN NZUDID BIGINT)
BEGIN
  SELECT p.nProjectId, p.cNameProject, p.nProjectType, p.nNumProject, p.nStatus, p.cNote, p.cEnd, p.cChange
  FROM zudProject p WHERE p.nZudId = NZUDID ORDER BY p.nProjectId;
END$$
CREATE OR REPLACE PROCEDURE zudProjectAdd(IN NZUDID BIGINT, IN CNAMEPROJECT VARCHAR(1000), IN NPROJECTTYPE INT,
  IN NNUMPROJECT VARCHAR(1000), IN NSTATUS INT, IN CNOTE TEXT, IN CEND TEXT, IN CCHANGE TEXT, OUT NPROJECTID BIGINT)
BEGIN
  INSERT INTO zudProject (nZudId, cNameProject, nProjectType, nNumProject, nStatus, cNote, cEnd, cChange)
  VALUES (NZUDID, CNAMEPROJECT, NPROJECTTYPE, NNUMPROJECT, NSTATUS, CNOTE, CEND, CCHANGE);
  SET NPROJECTID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zudProjectUpdate(IN NZUDID BIGINT, IN CNAMEPROJECT VARCHAR(1000), IN NPROJECTTYPE INT,
  IN NNUMPROJECT VARCHAR(1000), IN NSTATUS INT, IN CNOTE TEXT, IN CEND TEXT, IN CCHANGE TEXT, IN NPROJECTID BIGINT)
BEGIN
  UPDATE zudProject p SET p.nZudId = NZUDID, p.cNameProject = CNAMEPROJECT, p.nProjectType = NPROJECTTYPE,
    p.nNumProject = NNUMPROJECT, p.nStatus = NSTATUS, p.cNote = CNOTE, p.cEnd = CEND, p.cChange = CCHANGE
  WHERE p.nProjectId = NPROJECTID;
END$$
CREATE OR REPLACE PROCEDURE zudProjectDelete(IN NPROJECTID BIGINT)
BEGIN
  DELETE FROM zuObject WHERE zuObject.nProjectId = NPROJECTID;
  DELETE FROM zudProject WHERE zudProject.nProjectId = NPROJECTID;
END$$

-- A case's objects (ALLObjectInfoItem): those of the case itself, of a project, or one by id.
CREATE OR REPLACE PROCEDURE zuObjectSelectByFile(IN nFileID BIGINT)
BEGIN
  SELECT o.* FROM zuObject o WHERE o.nFileId = nFileID AND o.nProjectId IS NULL ORDER BY o.nId;
END$$
CREATE OR REPLACE PROCEDURE zuObjectSelectByProject(IN nProjectID BIGINT)
BEGIN
  SELECT o.* FROM zuObject o WHERE o.nProjectId = nProjectID ORDER BY o.nId;
END$$
CREATE OR REPLACE PROCEDURE zuObjectSelectById(IN NID BIGINT)
BEGIN
  SELECT o.* FROM zuObject o WHERE o.nId = NID;
END$$
CREATE OR REPLACE PROCEDURE zuObjectAdd(IN NFILEID BIGINT, IN NPROJECTID BIGINT, IN poOperation INT,
  IN poVellenixlNumber VARCHAR(100), IN poVellenixlBlock VARCHAR(100), IN poNameCode VARCHAR(255),
  IN poAdjustSquare DECIMAL(20,4), IN poSquare DECIMAL(20,4), IN poError DECIMAL(20,4), IN poInBounds INT,
  IN poPlacedDKK VARCHAR(1000), IN poFormula VARCHAR(1000), IN poSystemCoord VARCHAR(500), IN poDopName VARCHAR(1000),
  IN poAddress TEXT, IN poAddressDocId BIGINT, IN poCategoryCode VARCHAR(100), IN poCategoryDocId BIGINT,
  IN poUtilizationCode VARCHAR(100), IN poUtilizationByDoc TEXT, IN poUtilizationDocId BIGINT,
  IN poMinSize DECIMAL(20,4), IN poMaxSize DECIMAL(20,4), IN poNote TEXT, IN poForest_Kind VARCHAR(255),
  IN poForest_Protective VARCHAR(255), IN poForest_Use VARCHAR(255), IN poParentZUId BIGINT, IN poVellenixlCost DECIMAL(20,4),
  OUT NID BIGINT)
BEGIN
  INSERT INTO zuObject (nFileId, nProjectId, poOperation, poVellenixlNumber, poVellenixlBlock, poNameCode, poAdjustSquare,
    poSquare, poError, poInBounds, poPlacedDKK, poFormula, poSystemCoord, poDopName, poAddress, poAddressDocId,
    poCategoryCode, poCategoryDocId, poUtilizationCode, poUtilizationByDoc, poUtilizationDocId, poMinSize, poMaxSize,
    poNote, poForest_Kind, poForest_Protective, poForest_Use, poParentZUId, poVellenixlCost)
  VALUES (NFILEID, IF(NPROJECTID > 0, NPROJECTID, NULL), poOperation, poVellenixlNumber, poVellenixlBlock, poNameCode,
    poAdjustSquare, poSquare, poError, poInBounds, poPlacedDKK, poFormula, poSystemCoord, poDopName, poAddress,
    poAddressDocId, poCategoryCode, poCategoryDocId, poUtilizationCode, poUtilizationByDoc, poUtilizationDocId,
    poMinSize, poMaxSize, poNote, poForest_Kind, poForest_Protective, poForest_Use, poParentZUId, poVellenixlCost);
  SET NID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zuObjectUpdate(IN poOperation INT,
  IN poVellenixlNumber VARCHAR(100), IN poVellenixlBlock VARCHAR(100), IN poNameCode VARCHAR(255),
  IN poAdjustSquare DECIMAL(20,4), IN poSquare DECIMAL(20,4), IN poError DECIMAL(20,4), IN poInBounds INT,
  IN poPlacedDKK VARCHAR(1000), IN poFormula VARCHAR(1000), IN poSystemCoord VARCHAR(500), IN poDopName VARCHAR(1000),
  IN poAddress TEXT, IN poAddressDocId BIGINT, IN poCategoryCode VARCHAR(100), IN poCategoryDocId BIGINT,
  IN poUtilizationCode VARCHAR(100), IN poUtilizationByDoc TEXT, IN poUtilizationDocId BIGINT,
  IN poMinSize DECIMAL(20,4), IN poMaxSize DECIMAL(20,4), IN poNote TEXT, IN poForest_Kind VARCHAR(255),
  IN poForest_Protective VARCHAR(255), IN poForest_Use VARCHAR(255), IN poParentZUId BIGINT, IN poVellenixlCost DECIMAL(20,4),
  IN NID BIGINT)
BEGIN
  UPDATE zuObject o SET o.poOperation = poOperation, o.poVellenixlNumber = poVellenixlNumber,
    o.poVellenixlBlock = poVellenixlBlock, o.poNameCode = poNameCode, o.poAdjustSquare = poAdjustSquare,
    o.poSquare = poSquare, o.poError = poError, o.poInBounds = poInBounds, o.poPlacedDKK = poPlacedDKK,
    o.poFormula = poFormula, o.poSystemCoord = poSystemCoord, o.poDopName = poDopName, o.poAddress = poAddress,
    o.poAddressDocId = poAddressDocId, o.poCategoryCode = poCategoryCode, o.poCategoryDocId = poCategoryDocId,
    o.poUtilizationCode = poUtilizationCode, o.poUtilizationByDoc = poUtilizationByDoc,
    o.poUtilizationDocId = poUtilizationDocId, o.poMinSize = poMinSize, o.poMaxSize = poMaxSize, o.poNote = poNote,
    o.poForest_Kind = poForest_Kind, o.poForest_Protective = poForest_Protective, o.poForest_Use = poForest_Use,
    o.poParentZUId = poParentZUId, o.poVellenixlCost = poVellenixlCost
  WHERE o.nId = NID;
END$$
CREATE OR REPLACE PROCEDURE zuObjectDelete(IN NID BIGINT)
BEGIN
  DELETE FROM zudObjectAdress WHERE zudObjectAdress.nObjectId = NID;
  DELETE FROM lnkObjectSubject WHERE lnkObjectSubject.nObjectId = NID;
  DELETE FROM zuObject WHERE zuObject.nId = NID;
END$$

DELIMITER ;

-- Boundary geometry: contours of an object (poTypeObject 1) or of a part (2), their points in
-- order, and the segments between points (zudContour, geomPointItem, geomSegmentItem).
CREATE TABLE IF NOT EXISTS zudContour (
  nId BIGINT AUTO_INCREMENT PRIMARY KEY, nObjectId BIGINT, poTypeObject INT, poNew INT, poNumberRecord VARCHAR(255),
  poArea DECIMAL(20,4), poInaccuracy DECIMAL(20,4), poTypeContour INT, poVidContour INT, poNumZone VARCHAR(1000),
  KEY (nObjectId)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS geomPoint (
  nPointId BIGINT AUTO_INCREMENT PRIMARY KEY, nContourId BIGINT, cNumPoint VARCHAR(100), nOrder DECIMAL(20,6),
  nCorX DECIMAL(20,4), nCorY DECIMAL(20,4), nCorH1 DECIMAL(20,4), nCorH2 DECIMAL(20,4), nInaccuracy DECIMAL(20,4),
  nStatus INT, cMethod VARCHAR(1000), cWay VARCHAR(1000), cKind VARCHAR(1000), cDescr VARCHAR(1000), nIsDel INT,
  cFormula VARCHAR(1000), cUtPointNum VARCHAR(10), nUtPointId BIGINT, KEY (nContourId)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS geomSegment (
  nId BIGINT AUTO_INCREMENT PRIMARY KEY, nBegPointId BIGINT, nEndPointId BIGINT, dAngle DECIMAL(20,8),
  dHzProlozh DECIMAL(20,4), cDescr VARCHAR(1000), nAgree INT, nStatus INT, cNear VARCHAR(1000), cNote TEXT,
  dError DECIMAL(20,4), bIsDel INT, KEY (nBegPointId), KEY (nEndPointId)
) DEFAULT CHARSET=utf8mb4;
CREATE TABLE IF NOT EXISTS zuObjectPart (
  nId BIGINT AUTO_INCREMENT PRIMARY KEY, nObjectId BIGINT, prObjectId BIGINT, prNumberRecord VARCHAR(255), prArea DECIMAL(20,4),
  prEncName TEXT, prInaccuracy DECIMAL(20,4), prFormula VARCHAR(1000), prObjectRealtyName VARCHAR(1000),
  prObjectRealtyNumber VARCHAR(255), prObjectRealty INT, prDocId BIGINT, prEncType VARCHAR(100),
  prEncAccountNumber VARCHAR(255), prEncVellenixlNumberRestriction VARCHAR(255), prNew INT, prFull INT, KEY (nObjectId)
) DEFAULT CHARSET=utf8mb4;

DELIMITER $$

CREATE OR REPLACE PROCEDURE zuObjectSelectByParentID(IN nID BIGINT)
BEGIN
  SELECT o.* FROM zuObject o WHERE o.poParentZUId = nID ORDER BY o.nId;
END$$
CREATE OR REPLACE PROCEDURE zuObjectPartSelectByObject(IN nObjectID BIGINT)
BEGIN
  SELECT p.* FROM zuObjectPart p WHERE p.nObjectId = nObjectID ORDER BY p.nId;
END$$

CREATE OR REPLACE PROCEDURE zudContourAdd(IN NOBJECTID BIGINT, IN poNew INT, IN poNumberRecord VARCHAR(255),
  IN poArea DECIMAL(20,4), IN poInaccuracy DECIMAL(20,4), IN poTypeObject INT, IN poTypeContour INT, IN poVidContour INT,
  IN poNumZone VARCHAR(1000), OUT NID BIGINT)
BEGIN
  INSERT INTO zudContour (nObjectId, poNew, poNumberRecord, poArea, poInaccuracy, poTypeObject, poTypeContour, poVidContour, poNumZone)
  VALUES (NOBJECTID, poNew, poNumberRecord, poArea, poInaccuracy, poTypeObject, poTypeContour, poVidContour, poNumZone);
  SET NID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zudContourUpdate(IN NOBJECTID BIGINT, IN poNew INT, IN poNumberRecord VARCHAR(255),
  IN poArea DECIMAL(20,4), IN poInaccuracy DECIMAL(20,4), IN poTypeObject INT, IN poTypeContour INT, IN poVidContour INT,
  IN poNumZone VARCHAR(1000), IN NID BIGINT)
BEGIN
  UPDATE zudContour c SET c.nObjectId = NOBJECTID, c.poNew = poNew, c.poNumberRecord = poNumberRecord, c.poArea = poArea,
    c.poInaccuracy = poInaccuracy, c.poTypeObject = poTypeObject, c.poTypeContour = poTypeContour,
    c.poVidContour = poVidContour, c.poNumZone = poNumZone
  WHERE c.nId = NID;
END$$
CREATE OR REPLACE PROCEDURE zudContourSelectByObject(IN nObjectID BIGINT, IN poTypeObject INT)
BEGIN
  SELECT c.* FROM zudContour c WHERE c.nObjectId = nObjectID AND c.poTypeObject = poTypeObject ORDER BY c.nId;
END$$
CREATE OR REPLACE PROCEDURE zudContourSelectById(IN nID BIGINT)
BEGIN
  SELECT c.* FROM zudContour c WHERE c.nId = nID;
END$$
CREATE OR REPLACE PROCEDURE zudContourSelectByPoint(IN nPointId BIGINT)
BEGIN
  SELECT c.* FROM zudContour c JOIN geomPoint p ON p.nContourId = c.nId WHERE p.nPointId = nPointId;
END$$
CREATE OR REPLACE PROCEDURE geomPointDeleteFromContour(IN nContourId BIGINT)
BEGIN
  DELETE s FROM geomSegment s JOIN geomPoint p ON p.nPointId IN (s.nBegPointId, s.nEndPointId) WHERE p.nContourId = nContourId;
  DELETE FROM geomPoint WHERE geomPoint.nContourId = nContourId;
END$$
CREATE OR REPLACE PROCEDURE zudContourDelete(IN NID BIGINT)
BEGIN
  CALL geomPointDeleteFromContour(NID);
  DELETE FROM zudContour WHERE zudContour.nId = NID;
END$$

-- A new point of a contour; with a neighbour before (Beg) and/or after (End) it the segments to
-- them are made and the neighbours take their new statuses; p_cPDel = 'Y' drops the segment that
-- joined the two neighbours directly.
CREATE OR REPLACE PROCEDURE geomPointAdd(IN p_cPDel VARCHAR(10), IN p_cNumPointIn VARCHAR(100), IN p_nOrderIn DECIMAL(20,6),
  IN p_nCorXIn DECIMAL(20,4), IN p_nCorYIn DECIMAL(20,4), IN p_nCorH1In DECIMAL(20,4), IN p_nCorH2In DECIMAL(20,4),
  IN p_cMethodIn VARCHAR(1000), IN p_cWayIn VARCHAR(1000), IN p_cKindIn VARCHAR(1000), IN p_cDescrIn VARCHAR(1000),
  IN p_cInaccuracyIn DECIMAL(20,4), IN p_nStatusIn INT, IN p_nIsDelIn INT, IN p_cFormula VARCHAR(1000),
  IN p_nUtPointId BIGINT, IN p_cUtPointNum VARCHAR(10), IN p_nContourIdIn BIGINT,
  IN p_nBegPointIdIn BIGINT, IN p_nBegStatusIn INT, IN p_nBegAngleIn DECIMAL(20,8), IN p_nBegHzProlozhIn DECIMAL(20,4),
  IN p_nBegInaccuracyIn DECIMAL(20,4), IN p_nEndPointIdIn BIGINT, IN p_nEndStatusIn INT, IN p_nEndAngleIn DECIMAL(20,8),
  IN p_nEndHzProlozhIn DECIMAL(20,4), IN p_nEndInaccuracyIn DECIMAL(20,4), IN p_nSegmentStatusIn INT, OUT p_nPointIdOut BIGINT)
BEGIN
  INSERT INTO geomPoint (nContourId, cNumPoint, nOrder, nCorX, nCorY, nCorH1, nCorH2, nInaccuracy, nStatus, cMethod, cWay,
    cKind, cDescr, nIsDel, cFormula, cUtPointNum, nUtPointId)
  VALUES (p_nContourIdIn, p_cNumPointIn, p_nOrderIn, p_nCorXIn, p_nCorYIn, p_nCorH1In, p_nCorH2In, p_cInaccuracyIn,
    p_nStatusIn, p_cMethodIn, p_cWayIn, p_cKindIn, p_cDescrIn, p_nIsDelIn, p_cFormula, p_cUtPointNum, p_nUtPointId);
  SET p_nPointIdOut = LAST_INSERT_ID();
  IF p_cPDel = 'Y' AND p_nBegPointIdIn IS NOT NULL AND p_nEndPointIdIn IS NOT NULL THEN
    DELETE FROM geomSegment WHERE nBegPointId = p_nBegPointIdIn AND nEndPointId = p_nEndPointIdIn;
  END IF;
  IF p_nBegPointIdIn IS NOT NULL THEN
    UPDATE geomPoint SET nStatus = p_nBegStatusIn WHERE nPointId = p_nBegPointIdIn;
    INSERT INTO geomSegment (nBegPointId, nEndPointId, dAngle, dHzProlozh, dError, nStatus, nAgree, bIsDel)
    VALUES (p_nBegPointIdIn, p_nPointIdOut, p_nBegAngleIn, p_nBegHzProlozhIn, p_nBegInaccuracyIn, p_nSegmentStatusIn, 0, 0);
  END IF;
  IF p_nEndPointIdIn IS NOT NULL THEN
    UPDATE geomPoint SET nStatus = p_nEndStatusIn WHERE nPointId = p_nEndPointIdIn;
    INSERT INTO geomSegment (nBegPointId, nEndPointId, dAngle, dHzProlozh, dError, nStatus, nAgree, bIsDel)
    VALUES (p_nPointIdOut, p_nEndPointIdIn, p_nEndAngleIn, p_nEndHzProlozhIn, p_nEndInaccuracyIn, p_nSegmentStatusIn, 0, 0);
  END IF;
END$$
CREATE OR REPLACE PROCEDURE geomPointSelectByContour(IN nContourId BIGINT)
BEGIN
  SELECT p.* FROM geomPoint p WHERE p.nContourId = nContourId ORDER BY p.nOrder, p.nPointId;
END$$
CREATE OR REPLACE PROCEDURE geomPointSelectByObject(IN nObjectID BIGINT, IN poTypeObject INT)
BEGIN
  SELECT p.* FROM geomPoint p JOIN zudContour c ON c.nId = p.nContourId
  WHERE c.nObjectId = nObjectID AND c.poTypeObject = poTypeObject ORDER BY c.nId, p.nOrder, p.nPointId;
END$$
CREATE OR REPLACE PROCEDURE geomPointDelete(IN p_nPointIdIn BIGINT)
BEGIN
  DELETE FROM geomSegment WHERE p_nPointIdIn IN (nBegPointId, nEndPointId);
  DELETE FROM geomPoint WHERE nPointId = p_nPointIdIn;
END$$

CREATE OR REPLACE PROCEDURE geomSegmentAdd(IN nBeginPointId BIGINT, IN nEndPointId BIGINT, IN dAngle DECIMAL(20,8),
  IN dHzProlozh DECIMAL(20,4), IN cDescr VARCHAR(1000), IN nAgree INT, IN nStatus INT, IN cNear VARCHAR(1000),
  IN cNote TEXT, IN dError DECIMAL(20,4), IN bIsDel INT, OUT NID BIGINT)
BEGIN
  INSERT INTO geomSegment (nBegPointId, nEndPointId, dAngle, dHzProlozh, cDescr, nAgree, nStatus, cNear, cNote, dError, bIsDel)
  VALUES (nBeginPointId, nEndPointId, dAngle, dHzProlozh, cDescr, nAgree, nStatus, cNear, cNote, dError, bIsDel);
  SET NID = LAST_INSERT_ID();
END$$
-- Segments with their end points, of the contours of an object (1) or part (2).
CREATE OR REPLACE PROCEDURE geomSegmentSelectByObject(IN nObjectID BIGINT, IN poTypeObject INT)
BEGIN
  SELECT s.nId, s.nBegPointId, s.nEndPointId, b.cNumPoint AS cBegNumPoint, b.nCorX AS nBegCorX, b.nCorY AS nBegCorY,
         b.nInaccuracy AS nBegInaccuracy, b.nStatus AS nBegStatus, b.nIsDel AS nBegIsDel,
         e.cNumPoint AS cEndNumPoint, e.nCorX AS nEndCorX, e.nCorY AS nEndCorY, e.nInaccuracy AS nEndInaccuracy,
         e.nStatus AS nEndStatus, e.nIsDel AS nEndIsDel, s.dAngle, s.dHzProlozh, s.dError, s.nAgree, s.nStatus,
         s.cDescr, s.cNear, s.cNote, s.bIsDel
  FROM geomSegment s JOIN geomPoint b ON b.nPointId = s.nBegPointId JOIN geomPoint e ON e.nPointId = s.nEndPointId
       JOIN zudContour c ON c.nId = b.nContourId
  WHERE c.nObjectId = nObjectID AND c.poTypeObject = poTypeObject ORDER BY s.nId;
END$$

-- Parts of an object and their encumbrances (ALLObjPartInfoItem); prObjectId is the realty object
-- that a part is under, the part's owner object is NOBJECTID.
CREATE OR REPLACE PROCEDURE zuObjectPartAdd(IN NOBJECTID BIGINT, IN prNumberRecord VARCHAR(255), IN prArea DECIMAL(20,4),
  IN prEncName TEXT, IN prObjectId BIGINT, IN prInaccuracy DECIMAL(20,4), IN prFormula VARCHAR(1000),
  IN prObjectRealtyName VARCHAR(1000), IN prObjectRealtyNumber VARCHAR(255), IN prObjectRealty INT, IN prDocId BIGINT,
  IN prEncType VARCHAR(100), IN prEncAccountNumber VARCHAR(255), IN prEncVellenixlNumberRestriction VARCHAR(255),
  IN prNew INT, IN prFull INT, OUT NID BIGINT)
BEGIN
  INSERT INTO zuObjectPart (nObjectId, prNumberRecord, prArea, prEncName, prObjectId, prInaccuracy, prFormula,
    prObjectRealtyName, prObjectRealtyNumber, prObjectRealty, prDocId, prEncType, prEncAccountNumber,
    prEncVellenixlNumberRestriction, prNew, prFull)
  VALUES (NOBJECTID, prNumberRecord, prArea, prEncName, prObjectId, prInaccuracy, prFormula, prObjectRealtyName,
    prObjectRealtyNumber, prObjectRealty, prDocId, prEncType, prEncAccountNumber, prEncVellenixlNumberRestriction, prNew, prFull);
  SET NID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zuObjectPartUpdate(IN prNumberRecord VARCHAR(255), IN prArea DECIMAL(20,4),
  IN prEncName TEXT, IN prObjectId BIGINT, IN prInaccuracy DECIMAL(20,4), IN prFormula VARCHAR(1000),
  IN prObjectRealtyName VARCHAR(1000), IN prObjectRealtyNumber VARCHAR(255), IN prObjectRealty INT, IN prDocId BIGINT,
  IN prEncType VARCHAR(100), IN prEncAccountNumber VARCHAR(255), IN prEncVellenixlNumberRestriction VARCHAR(255),
  IN prNew INT, IN prFull INT, IN NID BIGINT)
BEGIN
  UPDATE zuObjectPart p SET p.prNumberRecord = prNumberRecord, p.prArea = prArea, p.prEncName = prEncName,
    p.prObjectId = prObjectId, p.prInaccuracy = prInaccuracy, p.prFormula = prFormula,
    p.prObjectRealtyName = prObjectRealtyName, p.prObjectRealtyNumber = prObjectRealtyNumber,
    p.prObjectRealty = prObjectRealty, p.prDocId = prDocId, p.prEncType = prEncType,
    p.prEncAccountNumber = prEncAccountNumber, p.prEncVellenixlNumberRestriction = prEncVellenixlNumberRestriction,
    p.prNew = prNew, p.prFull = prFull
  WHERE p.nId = NID;
END$$
CREATE OR REPLACE PROCEDURE zuObjectPartUpdateObjectId(IN prObjectId BIGINT, IN NID BIGINT)
BEGIN
  UPDATE zuObjectPart p SET p.prObjectId = prObjectId WHERE p.nId = NID;
END$$
CREATE OR REPLACE PROCEDURE zuObjectPartUpdateInaccuracy(IN prInaccuracy DECIMAL(20,4), IN NID BIGINT)
BEGIN
  UPDATE zuObjectPart p SET p.prInaccuracy = prInaccuracy WHERE p.nId = NID;
END$$
CREATE OR REPLACE PROCEDURE zuObjectPartUpdateArea(IN prArea DECIMAL(20,4), IN NID BIGINT)
BEGIN
  UPDATE zuObjectPart p SET p.prArea = prArea WHERE p.nId = NID;
END$$
CREATE OR REPLACE PROCEDURE zuObjectPartDelete(IN NID BIGINT)
BEGIN
  DELETE FROM zuObjectPart WHERE zuObjectPart.nId = NID;
END$$

-- Right holders of an object (ALLObjectSubject): the subject, its representative and power of
-- attorney, the kind of right and the share.
CREATE TABLE IF NOT EXISTS lnkObjectSubject (
  nID BIGINT AUTO_INCREMENT PRIMARY KEY, nObjectId BIGINT, nSubjectId BIGINT, PredID BIGINT, DovID BIGINT,
  rightTypeId BIGINT, rightDolChisl BIGINT, rightDolZnam BIGINT, KEY (nObjectId)
) DEFAULT CHARSET=utf8mb4$$
CREATE OR REPLACE PROCEDURE lnkObjectSubjectSelect(IN NOBJECTID BIGINT)
BEGIN
  SELECT l.nID, l.nSubjectId AS nSUBJECTID, l.PredID, l.DovID, l.rightTypeId, l.rightDolChisl, l.rightDolZnam
  FROM lnkObjectSubject l WHERE l.nObjectId = NOBJECTID ORDER BY l.nID;
END$$
CREATE OR REPLACE PROCEDURE lnkObjectSubjectAdd(IN NOBJECTID BIGINT, IN NSUBJECTID BIGINT, IN PREDID BIGINT, IN DOVID BIGINT,
  IN rightTypeId BIGINT, IN rightDolChisl BIGINT, IN rightDolZnam BIGINT, OUT nID BIGINT)
BEGIN
  INSERT INTO lnkObjectSubject (nObjectId, nSubjectId, PredID, DovID, rightTypeId, rightDolChisl, rightDolZnam)
  VALUES (NOBJECTID, NSUBJECTID, PREDID, DOVID, rightTypeId, rightDolChisl, rightDolZnam);
  SET nID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkObjectSubjectUpdate(IN NOBJECTID BIGINT, IN NSUBJECTID BIGINT, IN PREDID BIGINT, IN DOVID BIGINT,
  IN rightTypeId BIGINT, IN rightDolChisl BIGINT, IN rightDolZnam BIGINT, IN nID BIGINT)
BEGIN
  UPDATE lnkObjectSubject l SET l.nObjectId = NOBJECTID, l.nSubjectId = NSUBJECTID, l.PredID = PREDID, l.DovID = DOVID,
    l.rightTypeId = rightTypeId, l.rightDolChisl = rightDolChisl, l.rightDolZnam = rightDolZnam
  WHERE l.nID = nID;
END$$
CREATE OR REPLACE PROCEDURE lnkObjectSubjectDelete(IN nID BIGINT)
BEGIN
  DELETE FROM lnkObjectSubject WHERE lnkObjectSubject.nID = nID;
END$$

-- Further addresses of an object (ALLObjectAdressDop, _ctrlObjectAdress): pAdress 1 an address,
-- 0 a location description.
CREATE TABLE IF NOT EXISTS zudObjectAdress (
  nID BIGINT AUTO_INCREMENT PRIMARY KEY, nObjectId BIGINT, cAdress TEXT, pAdress INT, KEY (nObjectId)
) DEFAULT CHARSET=utf8mb4$$
CREATE OR REPLACE PROCEDURE zudObjectAdressSelect(IN nObjectId BIGINT)
BEGIN
  SELECT a.nID, a.nObjectId, a.cAdress, a.pAdress FROM zudObjectAdress a WHERE a.nObjectId = nObjectId ORDER BY a.nID;
END$$
CREATE OR REPLACE PROCEDURE zudObjectAdressAdd(IN cAdress TEXT, IN pAdress INT, IN nObjectId BIGINT, OUT nID BIGINT)
BEGIN
  INSERT INTO zudObjectAdress (nObjectId, cAdress, pAdress) VALUES (nObjectId, cAdress, pAdress);
  SET nID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE zudObjectAdressUpdate(IN cAdress TEXT, IN pAdress INT, IN nObjectId BIGINT, IN nID BIGINT)
BEGIN
  UPDATE zudObjectAdress a SET a.cAdress = cAdress, a.pAdress = pAdress, a.nObjectId = nObjectId WHERE a.nID = nID;
END$$
CREATE OR REPLACE PROCEDURE zudObjectAdressDelete(IN nID BIGINT)
BEGIN
  DELETE FROM zudObjectAdress WHERE zudObjectAdress.nID = nID;
END$$

DELIMITER ;

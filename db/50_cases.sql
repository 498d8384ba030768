-- ПК КИ (010_velriTo, kiCommonType ALL* classes): a case's links, documents, projects and objects.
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
  DELETE FROM zuObject WHERE zuObject.nId = NID;
END$$

DELIMITER ;

-- Statements to the registry (XMLRequest, xmlType): the rest of the req* procedures,
-- written from their callers in xmlType. Load after 30_statements.sql.

-- The statement of a request (reqStatementItem with its reqDeliveryItem); made with the title.
CREATE TABLE IF NOT EXISTS reqStatement (
  Id_Request BIGINT PRIMARY KEY, StatementType INT NOT NULL DEFAULT 1, StatementGKUType INT NOT NULL DEFAULT 1,
  NumberRegFolder TEXT, DeliveryIn INT NOT NULL DEFAULT 1, LinkEmail TEXT, WebService INT NOT NULL DEFAULT 0,
  NameOKU TEXT, NameMFC TEXT, AddressMFC TEXT, Address TEXT, AdditionalCopy INT NOT NULL DEFAULT 0,
  DeliveryOut INT NOT NULL DEFAULT 1, RefusalNameOKU TEXT, RefusalNameMFC TEXT, RefusalAddressMFC TEXT,
  RefusalPostAddress TEXT, ReceiptPostAddress TEXT);

-- Objects of a request (reqObjectItem).
CREATE TABLE IF NOT EXISTS reqObject (
  Id_Object BIGINT AUTO_INCREMENT PRIMARY KEY, Id_Request BIGINT NOT NULL, ObjectType INT, Obj_Kind VARCHAR(50),
  location TEXT, KN VARCHAR(100), ChArea INT, ChCategories INT, ChPermittedUse INT, ChPermittedUseText TEXT,
  ChAddress INT, ChLocation INT, ChHiredHouse INT, ChDecHiredHouse INT, ChParts TEXT, ChOther TEXT,
  ChAssignation INT, ChLevel INT, ChWall INT, ChName INT, ParcelVellenixlNumber TEXT, ChCharacteristic INT,
  ChReadiness INT, ChParentVellenixlNumber INT, ChTypeAccommodations INT, ChAddressOwner INT, ChEmailAddressOwner INT);

-- Documents (reqDocumentItem); Id_Request 0 for a person's own document.
CREATE TABLE IF NOT EXISTS reqDocument (
  Id_Document BIGINT AUTO_INCREMENT PRIMARY KEY, Id_User BIGINT, Id_Request BIGINT, code_Document VARCHAR(50),
  Name TEXT, Series VARCHAR(50), Number VARCHAR(100), date_doc DATE, IssueOrgan TEXT, Desc_doc TEXT);

-- Persons of a user (reqPersonItem, with the identity document in the same row).
CREATE TABLE IF NOT EXISTS reqPerson (
  Id_Person BIGINT AUTO_INCREMENT PRIMARY KEY, Id_User BIGINT, F_person TEXT, I_person TEXT, O_person TEXT,
  SNILS VARCHAR(50), E_mail TEXT, Phone TEXT, Location TEXT, code_Document VARCHAR(50), Name TEXT,
  Series VARCHAR(50), Number VARCHAR(100), date_doc DATE, IssueOrgan TEXT, Desc_doc TEXT);

CREATE TABLE IF NOT EXISTS reqOrganization (
  Id_Organization BIGINT AUTO_INCREMENT PRIMARY KEY, Id_User BIGINT, Org_Name TEXT, Org_INN VARCHAR(20),
  Org_CodeOGRN VARCHAR(20), Org_Location TEXT, Org_RegDate DATE, Org_Email TEXT, Org_Telephone TEXT);

CREATE TABLE IF NOT EXISTS reqForeignOrganization (
  Id_ForeignOrganization BIGINT AUTO_INCREMENT PRIMARY KEY, Id_User BIGINT, For_Name TEXT, For_Country TEXT,
  For_RegNumber TEXT, For_RegDate DATE, For_Location TEXT, For_Email TEXT, For_Telephone TEXT);

CREATE TABLE IF NOT EXISTS reqGovernance (
  Id_Governance BIGINT AUTO_INCREMENT PRIMARY KEY, Id_User BIGINT, Gov_Name TEXT, Gov_GovernanceCode VARCHAR(50),
  Gov_Location TEXT, Gov_Email TEXT, Gov_Telephone TEXT);

-- Declarants of a request: one of person/organization/governance/foreign organization, maybe an agent.
CREATE TABLE IF NOT EXISTS reqDeclarant (
  Id_Declarant BIGINT AUTO_INCREMENT PRIMARY KEY, Id_Request BIGINT NOT NULL, Declarant_Kind VARCHAR(50),
  Id_Person BIGINT, Id_Organization BIGINT, Id_Governance BIGINT, Id_ForeignOrganization BIGINT, Id_Agent BIGINT,
  Agent_Kind VARCHAR(50), Agent_Appointment TEXT, Id_Document BIGINT NOT NULL DEFAULT 0);

-- Applied documents of a request; Quantity_Electron holds the reqAppliedDocumentType.
CREATE TABLE IF NOT EXISTS reqAppliedDocument (
  Id_AppliedDocument BIGINT AUTO_INCREMENT PRIMARY KEY, Id_Request BIGINT NOT NULL, Id_Document BIGINT NOT NULL,
  Quantity_Original INT NOT NULL DEFAULT 0, Quantity_Original_Sheet INT NOT NULL DEFAULT 0, Quantity_Copy INT NOT NULL DEFAULT 0,
  Quantity_Copy_Sheet INT NOT NULL DEFAULT 0, Quantity_Electron INT NOT NULL DEFAULT 0, AppliedFileKind TEXT, AppliedFileName TEXT);

-- Portal messages of a request (reqPortalRequest).
CREATE TABLE IF NOT EXISTS reqPortalRequest (
  Id_Portal BIGINT AUTO_INCREMENT PRIMARY KEY, Id_Request BIGINT NOT NULL, Req_EventId VARCHAR(100),
  Req_Num_Request VARCHAR(100), Req_Message_Txt TEXT, Req_Num_Sert TEXT, Req_Date DATETIME);

DELIMITER $$

-- Title ------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE reqTitleAdd(OUT id_request BIGINT, IN guid VARCHAR(50), IN RecipientName TEXT, IN id_user BIGINT)
BEGIN
  INSERT INTO reqTitle (Id_User, GUID, RecipientName) VALUES (id_user, guid, RecipientName);
  SET id_request = LAST_INSERT_ID();
  INSERT INTO reqStatement (Id_Request) VALUES (id_request);
END$$

CREATE OR REPLACE PROCEDURE reqTitleGet(IN id_request BIGINT)
BEGIN
  SELECT t.Id_Request, t.Id_User, t.GUID, t.RecipientName, t.Date, t.StatusReq FROM reqTitle t WHERE t.Id_Request = id_request;
END$$

CREATE OR REPLACE PROCEDURE reqTitleUpdate(IN Id_Request BIGINT, IN RecipientName TEXT)
BEGIN
  UPDATE reqTitle t SET t.RecipientName = RecipientName WHERE t.Id_Request = Id_Request;
END$$

CREATE OR REPLACE PROCEDURE reqTitleStatusUpdate(IN Id_Request BIGINT, IN StatusReq INT)
BEGIN
  UPDATE reqTitle t SET t.StatusReq = StatusReq WHERE t.Id_Request = Id_Request;
END$$

-- Deletes the request with everything that belongs to it.
CREATE OR REPLACE PROCEDURE reqTitleDelete(IN Id_Request BIGINT)
BEGIN
  DELETE FROM reqDocument WHERE reqDocument.Id_Request = Id_Request AND Id_Request > 0;
  DELETE FROM reqAppliedDocument WHERE reqAppliedDocument.Id_Request = Id_Request;
  DELETE FROM reqDeclarant WHERE reqDeclarant.Id_Request = Id_Request;
  DELETE FROM reqObject WHERE reqObject.Id_Request = Id_Request;
  DELETE FROM reqPortalRequest WHERE reqPortalRequest.Id_Request = Id_Request;
  DELETE FROM reqStatement WHERE reqStatement.Id_Request = Id_Request;
  DELETE FROM reqTitle WHERE reqTitle.Id_Request = Id_Request;
END$$

-- Statement --------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE reqStatementGet(IN id_request BIGINT)
BEGIN
  SELECT s.* FROM reqStatement s WHERE s.Id_Request = id_request;
END$$

CREATE OR REPLACE PROCEDURE reqStatementUpdate(IN Id_Request BIGINT, IN StatementGKUType BIGINT, IN StatementType INT,
  IN numberRegFolder TEXT, IN DeliveryIn INT, IN LinkEmail TEXT, IN WebService INT, IN NameOKU TEXT, IN NameMFC TEXT,
  IN AddressMFC TEXT, IN Address TEXT, IN AdditionalCopy INT, IN DeliveryOut INT, IN RefusalNameOKU TEXT,
  IN RefusalNameMFC TEXT, IN RefusalAddressMFC TEXT, IN RefusalPostAddress TEXT, IN ReceiptPostAddress TEXT)
BEGIN
  UPDATE reqStatement s SET s.StatementGKUType = StatementGKUType, s.StatementType = StatementType,
    s.NumberRegFolder = numberRegFolder, s.DeliveryIn = DeliveryIn, s.LinkEmail = LinkEmail, s.WebService = WebService,
    s.NameOKU = NameOKU, s.NameMFC = NameMFC, s.AddressMFC = AddressMFC, s.Address = Address,
    s.AdditionalCopy = AdditionalCopy, s.DeliveryOut = DeliveryOut, s.RefusalNameOKU = RefusalNameOKU,
    s.RefusalNameMFC = RefusalNameMFC, s.RefusalAddressMFC = RefusalAddressMFC,
    s.RefusalPostAddress = RefusalPostAddress, s.ReceiptPostAddress = ReceiptPostAddress
  WHERE s.Id_Request = Id_Request;
END$$

-- Objects ----------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE reqObjectGet(IN id_Object BIGINT)
BEGIN
  SELECT o.* FROM reqObject o WHERE o.Id_Object = id_Object;
END$$

CREATE OR REPLACE PROCEDURE reqObjectGets(IN id_Request BIGINT)
BEGIN
  SELECT o.* FROM reqObject o WHERE o.Id_Request = id_Request ORDER BY o.Id_Object;
END$$

CREATE OR REPLACE PROCEDURE reqObjectAdd(IN id_Request BIGINT, IN objectType BIGINT, IN location TEXT, IN obj_Kind VARCHAR(50),
  IN KN VARCHAR(100), IN ChArea INT, IN ChCategories INT, IN ChPermittedUse INT, IN ChPermittedUseText TEXT,
  IN ChAddress INT, IN ChLocation INT, IN ChHiredHouse INT, IN ChDecHiredHouse INT, IN ChParts TEXT, IN ChOther TEXT,
  IN ChAssignation INT, IN ChLevel INT, IN ChWall INT, IN ChName INT, IN ParcelVellenixlNumber TEXT,
  IN ChCharacteristic INT, IN ChReadiness INT, IN ChParentVellenixlNumber INT, IN ChTypeAccommodations INT,
  IN ChAddressOwner INT, IN ChEmailAddressOwner INT, OUT Id_Object BIGINT)
BEGIN
  INSERT INTO reqObject (Id_Request, ObjectType, location, Obj_Kind, KN, ChArea, ChCategories, ChPermittedUse,
    ChPermittedUseText, ChAddress, ChLocation, ChHiredHouse, ChDecHiredHouse, ChParts, ChOther, ChAssignation,
    ChLevel, ChWall, ChName, ParcelVellenixlNumber, ChCharacteristic, ChReadiness, ChParentVellenixlNumber,
    ChTypeAccommodations, ChAddressOwner, ChEmailAddressOwner)
  VALUES (id_Request, objectType, location, obj_Kind, KN, ChArea, ChCategories, ChPermittedUse,
    ChPermittedUseText, ChAddress, ChLocation, ChHiredHouse, ChDecHiredHouse, ChParts, ChOther, ChAssignation,
    ChLevel, ChWall, ChName, ParcelVellenixlNumber, ChCharacteristic, ChReadiness, ChParentVellenixlNumber,
    ChTypeAccommodations, ChAddressOwner, ChEmailAddressOwner);
  SET Id_Object = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE reqObjectUpdate(IN id_Object BIGINT, IN objectType INT, IN location TEXT, IN obj_Kind VARCHAR(50),
  IN KN VARCHAR(100), IN ChArea INT, IN ChCategories INT, IN ChPermittedUse INT, IN ChPermittedUseText TEXT,
  IN ChAddress INT, IN ChLocation INT, IN ChHiredHouse INT, IN ChDecHiredHouse INT, IN ChParts TEXT, IN ChOther TEXT,
  IN ChAssignation INT, IN ChLevel INT, IN ChWall INT, IN ChName INT, IN ParcelVellenixlNumber TEXT,
  IN ChCharacteristic INT, IN ChReadiness INT, IN ChParentVellenixlNumber INT, IN ChTypeAccommodations INT,
  IN ChAddressOwner INT, IN ChEmailAddressOwner INT)
BEGIN
  UPDATE reqObject o SET o.ObjectType = objectType, o.location = location, o.Obj_Kind = obj_Kind, o.KN = KN,
    o.ChArea = ChArea, o.ChCategories = ChCategories, o.ChPermittedUse = ChPermittedUse,
    o.ChPermittedUseText = ChPermittedUseText, o.ChAddress = ChAddress, o.ChLocation = ChLocation,
    o.ChHiredHouse = ChHiredHouse, o.ChDecHiredHouse = ChDecHiredHouse, o.ChParts = ChParts, o.ChOther = ChOther,
    o.ChAssignation = ChAssignation, o.ChLevel = ChLevel, o.ChWall = ChWall, o.ChName = ChName,
    o.ParcelVellenixlNumber = ParcelVellenixlNumber, o.ChCharacteristic = ChCharacteristic,
    o.ChReadiness = ChReadiness, o.ChParentVellenixlNumber = ChParentVellenixlNumber,
    o.ChTypeAccommodations = ChTypeAccommodations, o.ChAddressOwner = ChAddressOwner,
    o.ChEmailAddressOwner = ChEmailAddressOwner
  WHERE o.Id_Object = id_Object;
END$$

CREATE OR REPLACE PROCEDURE reqObjectUpdateSmall(IN id_Object BIGINT, IN objectType INT, IN location TEXT, IN obj_Kind VARCHAR(50), IN KN VARCHAR(100))
BEGIN
  UPDATE reqObject o SET o.ObjectType = objectType, o.location = location, o.Obj_Kind = obj_Kind, o.KN = KN
  WHERE o.Id_Object = id_Object;
END$$

CREATE OR REPLACE PROCEDURE reqObjectDelete(IN Id_Object BIGINT)
BEGIN
  DELETE FROM reqObject WHERE reqObject.Id_Object = Id_Object;
END$$

-- Documents --------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE reqDocumentGetItem(IN id_document BIGINT)
BEGIN
  SELECT d.* FROM reqDocument d WHERE d.Id_Document = id_document;
END$$

CREATE OR REPLACE PROCEDURE reqDocumentGetItems(IN id_user BIGINT, IN id_request BIGINT)
BEGIN
  SELECT d.* FROM reqDocument d WHERE d.Id_User = id_user AND d.Id_Request = id_request ORDER BY d.Id_Document;
END$$

CREATE OR REPLACE PROCEDURE reqDocumentAdd(IN id_User BIGINT, IN id_Request BIGINT, IN code_Document VARCHAR(50), IN name TEXT,
  IN series VARCHAR(50), IN number VARCHAR(100), IN issueOrgan TEXT, IN desc_doc TEXT, IN date_doc DATE, OUT Id_Document BIGINT)
BEGIN
  INSERT INTO reqDocument (Id_User, Id_Request, code_Document, Name, Series, Number, date_doc, IssueOrgan, Desc_doc)
  VALUES (id_User, id_Request, code_Document, name, series, number, date_doc, issueOrgan, desc_doc);
  SET Id_Document = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE reqDocumentUpdate(IN code_Document VARCHAR(50), IN name TEXT, IN series VARCHAR(50), IN number VARCHAR(100),
  IN issueOrgan TEXT, IN desc_doc TEXT, IN date_doc DATE, IN Id_Document BIGINT)
BEGIN
  UPDATE reqDocument d SET d.code_Document = code_Document, d.Name = name, d.Series = series, d.Number = number,
    d.IssueOrgan = issueOrgan, d.Desc_doc = desc_doc, d.date_doc = date_doc
  WHERE d.Id_Document = Id_Document;
END$$

-- Persons ----------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE reqPersonGetItem(IN id_person BIGINT)
BEGIN
  SELECT p.* FROM reqPerson p WHERE p.Id_Person = id_person;
END$$

CREATE OR REPLACE PROCEDURE reqPersonGetItems(IN id_user BIGINT)
BEGIN
  SELECT p.* FROM reqPerson p WHERE p.Id_User = id_user ORDER BY p.F_person, p.I_person, p.Id_Person;
END$$

CREATE OR REPLACE PROCEDURE reqPersonAdd(IN id_User BIGINT, IN f_person TEXT, IN i_person TEXT, IN o_person TEXT, IN sNILS VARCHAR(50),
  IN e_mail TEXT, IN phone TEXT, IN Location TEXT, IN code_Document VARCHAR(50), IN name TEXT, IN series VARCHAR(50),
  IN number VARCHAR(100), IN issueOrgan TEXT, IN desc_doc TEXT, IN date_doc DATE, OUT Id_Person BIGINT)
BEGIN
  INSERT INTO reqPerson (Id_User, F_person, I_person, O_person, SNILS, E_mail, Phone, Location, code_Document, Name,
    Series, Number, date_doc, IssueOrgan, Desc_doc)
  VALUES (id_User, f_person, i_person, o_person, sNILS, e_mail, phone, Location, code_Document, name,
    series, number, date_doc, issueOrgan, desc_doc);
  SET Id_Person = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE reqPersonUpdate(IN Id_Person BIGINT, IN f_person TEXT, IN i_person TEXT, IN o_person TEXT, IN sNILS VARCHAR(50),
  IN e_mail TEXT, IN phone TEXT, IN Location TEXT, IN code_Document VARCHAR(50), IN name TEXT, IN series VARCHAR(50),
  IN number VARCHAR(100), IN issueOrgan TEXT, IN desc_doc TEXT, IN date_doc DATE)
BEGIN
  UPDATE reqPerson p SET p.F_person = f_person, p.I_person = i_person, p.O_person = o_person, p.SNILS = sNILS,
    p.E_mail = e_mail, p.Phone = phone, p.Location = Location, p.code_Document = code_Document, p.Name = name,
    p.Series = series, p.Number = number, p.date_doc = date_doc, p.IssueOrgan = issueOrgan, p.Desc_doc = desc_doc
  WHERE p.Id_Person = Id_Person;
END$$

CREATE OR REPLACE PROCEDURE reqPersonDelete(IN Id_Person BIGINT)
BEGIN
  DELETE FROM reqPerson WHERE reqPerson.Id_Person = Id_Person;
END$$

-- Organizations ----------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE reqOrganizationGetItem(IN id_Organization BIGINT)
BEGIN
  SELECT o.* FROM reqOrganization o WHERE o.Id_Organization = id_Organization;
END$$

CREATE OR REPLACE PROCEDURE reqOrganizationGetItems(IN id_user BIGINT)
BEGIN
  SELECT o.* FROM reqOrganization o WHERE o.Id_User = id_user ORDER BY o.Id_Organization;
END$$

CREATE OR REPLACE PROCEDURE reqOrganizationAdd(IN Id_User BIGINT, IN org_Name TEXT, IN org_INN VARCHAR(20), IN org_CodeOGRN VARCHAR(20),
  IN org_location TEXT, IN org_Email TEXT, IN org_Telephone TEXT, IN org_RegDate DATE, OUT Id_Organization BIGINT)
BEGIN
  INSERT INTO reqOrganization (Id_User, Org_Name, Org_INN, Org_CodeOGRN, Org_Location, Org_RegDate, Org_Email, Org_Telephone)
  VALUES (Id_User, org_Name, org_INN, org_CodeOGRN, org_location, org_RegDate, org_Email, org_Telephone);
  SET Id_Organization = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE reqOrganizationUpdate(IN Id_Organization BIGINT, IN Id_User BIGINT, IN org_Name TEXT, IN org_INN VARCHAR(20),
  IN org_CodeOGRN VARCHAR(20), IN org_location TEXT, IN org_Email TEXT, IN org_Telephone TEXT, IN org_RegDate DATE)
BEGIN
  UPDATE reqOrganization o SET o.Id_User = Id_User, o.Org_Name = org_Name, o.Org_INN = org_INN, o.Org_CodeOGRN = org_CodeOGRN,
    o.Org_Location = org_location, o.Org_RegDate = org_RegDate, o.Org_Email = org_Email, o.Org_Telephone = org_Telephone
  WHERE o.Id_Organization = Id_Organization;
END$$

CREATE OR REPLACE PROCEDURE reqOrganizationDelete(IN Id_Organization BIGINT)
BEGIN
  DELETE FROM reqOrganization WHERE reqOrganization.Id_Organization = Id_Organization;
END$$

-- Foreign organizations --------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE reqForeignOrganizationGetItem(IN id_ForeignOrganization BIGINT)
BEGIN
  SELECT f.* FROM reqForeignOrganization f WHERE f.Id_ForeignOrganization = id_ForeignOrganization;
END$$

CREATE OR REPLACE PROCEDURE reqForeignOrganizationGetItems(IN id_user BIGINT)
BEGIN
  SELECT f.* FROM reqForeignOrganization f WHERE f.Id_User = id_user ORDER BY f.Id_ForeignOrganization;
END$$

CREATE OR REPLACE PROCEDURE reqForeignOrganizationAdd(IN Id_User BIGINT, IN for_Name TEXT, IN for_Country TEXT, IN for_RegNumber TEXT,
  IN for_location TEXT, IN for_Email TEXT, IN for_Telephone TEXT, IN for_RegDate DATE, OUT Id_ForeignOrganization BIGINT)
BEGIN
  INSERT INTO reqForeignOrganization (Id_User, For_Name, For_Country, For_RegNumber, For_RegDate, For_Location, For_Email, For_Telephone)
  VALUES (Id_User, for_Name, for_Country, for_RegNumber, for_RegDate, for_location, for_Email, for_Telephone);
  SET Id_ForeignOrganization = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE reqForeignOrganizationUpdate(IN Id_ForeignOrganization BIGINT, IN Id_User BIGINT, IN for_Name TEXT,
  IN for_Country TEXT, IN for_RegNumber TEXT, IN for_location TEXT, IN for_Email TEXT, IN for_Telephone TEXT, IN for_RegDate DATE)
BEGIN
  UPDATE reqForeignOrganization f SET f.Id_User = Id_User, f.For_Name = for_Name, f.For_Country = for_Country,
    f.For_RegNumber = for_RegNumber, f.For_RegDate = for_RegDate, f.For_Location = for_location,
    f.For_Email = for_Email, f.For_Telephone = for_Telephone
  WHERE f.Id_ForeignOrganization = Id_ForeignOrganization;
END$$

CREATE OR REPLACE PROCEDURE reqForeignOrganizationDelete(IN Id_ForeignOrganization BIGINT)
BEGIN
  DELETE FROM reqForeignOrganization WHERE reqForeignOrganization.Id_ForeignOrganization = Id_ForeignOrganization;
END$$

-- Governance bodies ------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE reqGovernanceGetItem(IN id_Governance BIGINT)
BEGIN
  SELECT g.* FROM reqGovernance g WHERE g.Id_Governance = id_Governance;
END$$

CREATE OR REPLACE PROCEDURE reqGovernanceGetItems(IN id_user BIGINT)
BEGIN
  SELECT g.* FROM reqGovernance g WHERE g.Id_User = id_user ORDER BY g.Id_Governance;
END$$

CREATE OR REPLACE PROCEDURE reqGovernanceAdd(IN Id_User BIGINT, IN gov_Name TEXT, IN gov_GovernanceCode VARCHAR(50),
  IN gov_location TEXT, IN gov_Email TEXT, IN gov_Telephone TEXT, OUT Id_Governance BIGINT)
BEGIN
  INSERT INTO reqGovernance (Id_User, Gov_Name, Gov_GovernanceCode, Gov_Location, Gov_Email, Gov_Telephone)
  VALUES (Id_User, gov_Name, gov_GovernanceCode, gov_location, gov_Email, gov_Telephone);
  SET Id_Governance = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE reqGovernanceUpdate(IN Id_Governance BIGINT, IN Id_User BIGINT, IN gov_Name TEXT,
  IN gov_GovernanceCode VARCHAR(50), IN gov_location TEXT, IN gov_Email TEXT, IN gov_Telephone TEXT)
BEGIN
  UPDATE reqGovernance g SET g.Id_User = Id_User, g.Gov_Name = gov_Name, g.Gov_GovernanceCode = gov_GovernanceCode,
    g.Gov_Location = gov_location, g.Gov_Email = gov_Email, g.Gov_Telephone = gov_Telephone
  WHERE g.Id_Governance = Id_Governance;
END$$

CREATE OR REPLACE PROCEDURE reqGovernanceDelete(IN Id_Governance BIGINT)
BEGIN
  DELETE FROM reqGovernance WHERE reqGovernance.Id_Governance = Id_Governance;
END$$

-- Declarants -------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE reqDeclarantGetItem(IN id_Declarant BIGINT)
BEGIN
  SELECT d.* FROM reqDeclarant d WHERE d.Id_Declarant = id_Declarant;
END$$

CREATE OR REPLACE PROCEDURE reqDeclarantGetItems(IN id_request BIGINT)
BEGIN
  SELECT d.* FROM reqDeclarant d WHERE d.Id_Request = id_request ORDER BY d.Id_Declarant;
END$$

CREATE OR REPLACE PROCEDURE reqDeclarantAdd(IN id_Request BIGINT, IN declarant_Kind VARCHAR(50), IN id_Person BIGINT,
  IN id_Organization BIGINT, IN id_Governance BIGINT, IN id_ForeignOrganization BIGINT, IN id_Agent BIGINT,
  IN agent_Kind VARCHAR(50), IN agent_Appointment TEXT, IN id_Document BIGINT, OUT Id_Declarant BIGINT)
BEGIN
  INSERT INTO reqDeclarant (Id_Request, Declarant_Kind, Id_Person, Id_Organization, Id_Governance, Id_ForeignOrganization,
    Id_Agent, Agent_Kind, Agent_Appointment, Id_Document)
  VALUES (id_Request, declarant_Kind, id_Person, id_Organization, id_Governance, id_ForeignOrganization,
    id_Agent, agent_Kind, agent_Appointment, id_Document);
  SET Id_Declarant = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE reqDeclarantUpdate(IN declarant_Kind VARCHAR(50), IN id_Person BIGINT, IN id_Organization BIGINT,
  IN id_Governance BIGINT, IN id_ForeignOrganization BIGINT, IN id_Agent BIGINT, IN agent_Kind VARCHAR(50),
  IN agent_Appointment TEXT, IN id_Document BIGINT, IN Id_Declarant BIGINT)
BEGIN
  UPDATE reqDeclarant d SET d.Declarant_Kind = declarant_Kind, d.Id_Person = id_Person, d.Id_Organization = id_Organization,
    d.Id_Governance = id_Governance, d.Id_ForeignOrganization = id_ForeignOrganization, d.Id_Agent = id_Agent,
    d.Agent_Kind = agent_Kind, d.Agent_Appointment = agent_Appointment, d.Id_Document = id_Document
  WHERE d.Id_Declarant = Id_Declarant;
END$$

CREATE OR REPLACE PROCEDURE reqDeclarantDelete(IN Id_Declarant BIGINT)
BEGIN
  DELETE FROM reqDeclarant WHERE reqDeclarant.Id_Declarant = Id_Declarant;
END$$

-- Applied documents ------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE reqAppliedDocumentGetItem(IN id_AppliedDocument BIGINT)
BEGIN
  SELECT a.* FROM reqAppliedDocument a WHERE a.Id_AppliedDocument = id_AppliedDocument;
END$$

CREATE OR REPLACE PROCEDURE reqAppliedDocumentGetItems(IN id_request BIGINT)
BEGIN
  SELECT a.* FROM reqAppliedDocument a WHERE a.Id_Request = id_request ORDER BY a.Id_AppliedDocument;
END$$

CREATE OR REPLACE PROCEDURE reqAppliedDocumentAdd(IN id_Request BIGINT, IN id_Document BIGINT, IN quantity_Original INT,
  IN quantity_Original_Sheet INT, IN quantity_Copy INT, IN quantity_Copy_Sheet INT, IN quantity_electron INT,
  IN appliedFileKind TEXT, IN appliedFileName TEXT, OUT Id_AppliedDocument BIGINT)
BEGIN
  INSERT INTO reqAppliedDocument (Id_Request, Id_Document, Quantity_Original, Quantity_Original_Sheet, Quantity_Copy,
    Quantity_Copy_Sheet, Quantity_Electron, AppliedFileKind, AppliedFileName)
  VALUES (id_Request, id_Document, quantity_Original, quantity_Original_Sheet, quantity_Copy,
    quantity_Copy_Sheet, quantity_electron, appliedFileKind, appliedFileName);
  SET Id_AppliedDocument = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE reqAppliedDocumentUpdate(IN id_AppliedDocument BIGINT, IN id_Document BIGINT, IN quantity_Original INT,
  IN quantity_Original_Sheet INT, IN quantity_Copy INT, IN quantity_Copy_Sheet INT, IN quantity_electron INT,
  IN appliedFileKind TEXT, IN appliedFileName TEXT)
BEGIN
  UPDATE reqAppliedDocument a SET a.Id_Document = id_Document, a.Quantity_Original = quantity_Original,
    a.Quantity_Original_Sheet = quantity_Original_Sheet, a.Quantity_Copy = quantity_Copy,
    a.Quantity_Copy_Sheet = quantity_Copy_Sheet, a.Quantity_Electron = quantity_electron,
    a.AppliedFileKind = appliedFileKind, a.AppliedFileName = appliedFileName
  WHERE a.Id_AppliedDocument = id_AppliedDocument;
END$$

-- Deletes the applied document with the document row it was made for.
CREATE OR REPLACE PROCEDURE reqAppliedDocumentDelete(IN Id_AppliedDocument BIGINT)
BEGIN
  DELETE d FROM reqDocument d JOIN reqAppliedDocument a ON a.Id_Document = d.Id_Document
  WHERE a.Id_AppliedDocument = Id_AppliedDocument;
  DELETE FROM reqAppliedDocument WHERE reqAppliedDocument.Id_AppliedDocument = Id_AppliedDocument;
END$$

-- Portal messages --------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE reqPortalRequestAdd(IN Id_Request BIGINT, IN Req_EventId VARCHAR(100), IN Req_Num_Request VARCHAR(100),
  IN Req_Message_Txt TEXT, IN Req_Num_Sert TEXT, IN Req_Date DATETIME, OUT Id_Portal BIGINT)
BEGIN
  INSERT INTO reqPortalRequest (Id_Request, Req_EventId, Req_Num_Request, Req_Message_Txt, Req_Num_Sert, Req_Date)
  VALUES (Id_Request, Req_EventId, Req_Num_Request, Req_Message_Txt, Req_Num_Sert, Req_Date);
  SET Id_Portal = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE reqPortalRequestUpdate(IN Id_Portal BIGINT, IN Id_Request BIGINT, IN Req_EventId VARCHAR(100),
  IN Req_Num_Request VARCHAR(100), IN Req_Message_Txt TEXT, IN Req_Num_Sert TEXT, IN Req_Date DATETIME)
BEGIN
  UPDATE reqPortalRequest p SET p.Id_Request = Id_Request, p.Req_EventId = Req_EventId, p.Req_Num_Request = Req_Num_Request,
    p.Req_Message_Txt = Req_Message_Txt, p.Req_Num_Sert = Req_Num_Sert, p.Req_Date = Req_Date
  WHERE p.Id_Portal = Id_Portal;
END$$

CREATE OR REPLACE PROCEDURE reqPortalRequestGetItems(IN Id_Request BIGINT)
BEGIN
  SELECT p.* FROM reqPortalRequest p WHERE p.Id_Request = Id_Request ORDER BY p.Req_Date, p.Id_Portal;
END$$

CREATE OR REPLACE PROCEDURE reqPortalRequestGetItem(IN Id_Request BIGINT, IN Req_EventId VARCHAR(100))
BEGIN
  SELECT p.* FROM reqPortalRequest p WHERE p.Id_Request = Id_Request AND p.Req_EventId = Req_EventId;
END$$

-- The latest message of the user's requests.
CREATE OR REPLACE PROCEDURE reqPortalRequestGetLastItem(IN Id_User BIGINT)
BEGIN
  SELECT p.* FROM reqPortalRequest p JOIN reqTitle t ON t.Id_Request = p.Id_Request
  WHERE t.Id_User = Id_User ORDER BY p.Req_Date DESC, p.Id_Portal DESC LIMIT 1;
END$$

CREATE OR REPLACE PROCEDURE reqPortalRequestGetLastItemRequest(IN Id_User BIGINT, IN Id_Request BIGINT)
BEGIN
  SELECT p.* FROM reqPortalRequest p JOIN reqTitle t ON t.Id_Request = p.Id_Request
  WHERE t.Id_User = Id_User AND p.Id_Request = Id_Request ORDER BY p.Req_Date DESC, p.Id_Portal DESC LIMIT 1;
END$$

CREATE OR REPLACE PROCEDURE reqPortalRequestGetItemByNum(IN Id_User BIGINT, IN num VARCHAR(100))
BEGIN
  SELECT p.* FROM reqPortalRequest p JOIN reqTitle t ON t.Id_Request = p.Id_Request
  WHERE t.Id_User = Id_User AND p.Req_Num_Request = num ORDER BY p.Id_Portal DESC LIMIT 1;
END$$

DELIMITER ;

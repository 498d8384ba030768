-- Subjects of right (itSubjectItem): refSubjects and refMainOrganization (type 8) in the
-- Administrator. Columns and parameters are the names itSubjectItem reads and passes.
SET NAMES utf8mb4;
DELIMITER $$

CREATE OR REPLACE PROCEDURE sprSubjectSelect()
BEGIN
  SELECT s.nSubjectID, s.nTypeSubject, s.fizLastName, s.fizFirstName, s.fizPatronymic,
         s.fizDocType, s.fizDocSeries, s.fizDocNum, s.fizDocDate, s.fizDocIssueID,
         s.fizDocIssueName, s.fizSNILS, s.fizINN, s.fizEmail, s.fizTelefon, s.fizDolgnost,
         s.urFullName, s.urShortName, s.urINN, s.urOKOGU, s.urOKPO, s.urOGRN, s.urOGRNDate,
         s.urEGRUL, s.urEGRULDate, s.urEmail, s.urTelefon, s.urContact, s.urFIO, s.urDolgnost,
         s.urCountry, s.urTypeOrg, s.Adres
  FROM sprSubject s
  ORDER BY s.nTypeSubject, s.fizLastName, s.fizFirstName, s.urFullName;
END$$

CREATE OR REPLACE PROCEDURE sprSubjectSelectByID(IN nSubjectID BIGINT)
BEGIN
  SELECT s.nSubjectID, s.nTypeSubject, s.fizLastName, s.fizFirstName, s.fizPatronymic,
         s.fizDocType, s.fizDocSeries, s.fizDocNum, s.fizDocDate, s.fizDocIssueID,
         s.fizDocIssueName, s.fizSNILS, s.fizINN, s.fizEmail, s.fizTelefon, s.fizDolgnost,
         s.urFullName, s.urShortName, s.urINN, s.urOKOGU, s.urOKPO, s.urOGRN, s.urOGRNDate,
         s.urEGRUL, s.urEGRULDate, s.urEmail, s.urTelefon, s.urContact, s.urFIO, s.urDolgnost,
         s.urCountry, s.urTypeOrg, s.Adres
  FROM sprSubject s
  WHERE s.nSubjectID = nSubjectID;
END$$

CREATE OR REPLACE PROCEDURE sprSubjectSelectByType(IN nTypeSubject INT)
BEGIN
  SELECT s.nSubjectID, s.nTypeSubject, s.fizLastName, s.fizFirstName, s.fizPatronymic,
         s.fizDocType, s.fizDocSeries, s.fizDocNum, s.fizDocDate, s.fizDocIssueID,
         s.fizDocIssueName, s.fizSNILS, s.fizINN, s.fizEmail, s.fizTelefon, s.fizDolgnost,
         s.urFullName, s.urShortName, s.urINN, s.urOKOGU, s.urOKPO, s.urOGRN, s.urOGRNDate,
         s.urEGRUL, s.urEGRULDate, s.urEmail, s.urTelefon, s.urContact, s.urFIO, s.urDolgnost,
         s.urCountry, s.urTypeOrg, s.Adres
  FROM sprSubject s
  WHERE s.nTypeSubject = nTypeSubject
  ORDER BY s.fizLastName, s.fizFirstName, s.urFullName;
END$$

CREATE OR REPLACE PROCEDURE sprSubjectAdd(
  IN nTypeSubject INT, IN fizLastName VARCHAR(100), IN fizFirstName VARCHAR(100),
  IN fizPatronymic VARCHAR(100), IN fizDocType VARCHAR(20), IN fizDocSeries VARCHAR(50),
  IN fizDocNum VARCHAR(50), IN fizDocDate DATE, IN fizDocIssueID BIGINT,
  IN fizDocIssueName VARCHAR(1000), IN fizSNILS VARCHAR(20), IN fizINN VARCHAR(12),
  IN fizEmail VARCHAR(100), IN fizTelefon VARCHAR(100), IN fizDolgnost VARCHAR(255),
  IN urFullName VARCHAR(1000), IN urShortName VARCHAR(500), IN urINN VARCHAR(12),
  IN urOKOGU VARCHAR(20), IN urOKPO VARCHAR(20), IN urOGRN VARCHAR(15), IN urOGRNDate DATE,
  IN urEGRUL VARCHAR(100), IN urEGRULDate DATE, IN urEmail VARCHAR(100),
  IN urTelefon VARCHAR(100), IN urContact VARCHAR(500), IN urFIO VARCHAR(255),
  IN urDolgnost VARCHAR(255), IN urCountry VARCHAR(100), IN urTypeOrg VARCHAR(20),
  IN Adres TEXT,
  OUT nSubjectID BIGINT)
BEGIN
  INSERT INTO sprSubject (
    nTypeSubject, fizLastName, fizFirstName, fizPatronymic, fizDocType, fizDocSeries,
    fizDocNum, fizDocDate, fizDocIssueID, fizDocIssueName, fizSNILS, fizINN, fizEmail,
    fizTelefon, fizDolgnost, urFullName, urShortName, urINN, urOKOGU, urOKPO, urOGRN,
    urOGRNDate, urEGRUL, urEGRULDate, urEmail, urTelefon, urContact, urFIO, urDolgnost,
    urCountry, urTypeOrg, Adres)
  VALUES (
    nTypeSubject, fizLastName, fizFirstName, fizPatronymic, fizDocType, fizDocSeries,
    fizDocNum, fizDocDate, fizDocIssueID, fizDocIssueName, fizSNILS, fizINN, fizEmail,
    fizTelefon, fizDolgnost, urFullName, urShortName, urINN, urOKOGU, urOKPO, urOGRN,
    urOGRNDate, urEGRUL, urEGRULDate, urEmail, urTelefon, urContact, urFIO, urDolgnost,
    urCountry, urTypeOrg, Adres);
  SET nSubjectID = LAST_INSERT_ID();
END$$

-- The subject of the same type with the same name, SNILS and INN, added when there is none;
-- POUT is 1 when it was added, 0 when it was found.
CREATE OR REPLACE PROCEDURE sprSubjectAddOrSelect(
  IN nTypeSubject INT, IN fizLastName VARCHAR(100), IN fizFirstName VARCHAR(100),
  IN fizPatronymic VARCHAR(100), IN fizDocType VARCHAR(20), IN fizDocSeries VARCHAR(50),
  IN fizDocNum VARCHAR(50), IN fizDocDate DATE, IN fizDocIssueID BIGINT,
  IN fizDocIssueName VARCHAR(1000), IN fizSNILS VARCHAR(20), IN fizINN VARCHAR(12),
  IN fizEmail VARCHAR(100), IN fizTelefon VARCHAR(100), IN fizDolgnost VARCHAR(255),
  IN urFullName VARCHAR(1000), IN urShortName VARCHAR(500), IN urINN VARCHAR(12),
  IN urOKOGU VARCHAR(20), IN urOKPO VARCHAR(20), IN urOGRN VARCHAR(15), IN urOGRNDate DATE,
  IN urEGRUL VARCHAR(100), IN urEGRULDate DATE, IN urEmail VARCHAR(100),
  IN urTelefon VARCHAR(100), IN urContact VARCHAR(500), IN urFIO VARCHAR(255),
  IN urDolgnost VARCHAR(255), IN urCountry VARCHAR(100), IN urTypeOrg VARCHAR(20),
  IN Adres TEXT,
  OUT nSubjectID BIGINT, OUT POUT BIGINT)
BEGIN
  SET nSubjectID = (SELECT MIN(s.nSubjectID) FROM sprSubject s
    WHERE s.nTypeSubject = nTypeSubject AND s.fizLastName <=> fizLastName AND s.fizFirstName <=> fizFirstName
      AND s.fizPatronymic <=> fizPatronymic AND s.fizSNILS <=> fizSNILS
      AND s.urFullName <=> urFullName AND s.urINN <=> urINN);
  IF nSubjectID IS NULL THEN
    CALL sprSubjectAdd(
      nTypeSubject, fizLastName, fizFirstName, fizPatronymic, fizDocType, fizDocSeries,
      fizDocNum, fizDocDate, fizDocIssueID, fizDocIssueName, fizSNILS, fizINN, fizEmail,
      fizTelefon, fizDolgnost, urFullName, urShortName, urINN, urOKOGU, urOKPO, urOGRN,
      urOGRNDate, urEGRUL, urEGRULDate, urEmail, urTelefon, urContact, urFIO, urDolgnost,
      urCountry, urTypeOrg, Adres, nSubjectID);
    SET POUT = 1;
  ELSE
    SET POUT = 0;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE sprSubjectUpdate(
  IN nTypeSubject INT, IN fizLastName VARCHAR(100), IN fizFirstName VARCHAR(100),
  IN fizPatronymic VARCHAR(100), IN fizDocType VARCHAR(20), IN fizDocSeries VARCHAR(50),
  IN fizDocNum VARCHAR(50), IN fizDocDate DATE, IN fizDocIssueID BIGINT,
  IN fizDocIssueName VARCHAR(1000), IN fizSNILS VARCHAR(20), IN fizINN VARCHAR(12),
  IN fizEmail VARCHAR(100), IN fizTelefon VARCHAR(100), IN fizDolgnost VARCHAR(255),
  IN urFullName VARCHAR(1000), IN urShortName VARCHAR(500), IN urINN VARCHAR(12),
  IN urOKOGU VARCHAR(20), IN urOKPO VARCHAR(20), IN urOGRN VARCHAR(15), IN urOGRNDate DATE,
  IN urEGRUL VARCHAR(100), IN urEGRULDate DATE, IN urEmail VARCHAR(100),
  IN urTelefon VARCHAR(100), IN urContact VARCHAR(500), IN urFIO VARCHAR(255),
  IN urDolgnost VARCHAR(255), IN urCountry VARCHAR(100), IN urTypeOrg VARCHAR(20),
  IN Adres TEXT,
  IN nSubjectID BIGINT)
BEGIN
  UPDATE sprSubject s SET
    s.nTypeSubject = nTypeSubject, s.fizLastName = fizLastName, s.fizFirstName = fizFirstName,
    s.fizPatronymic = fizPatronymic, s.fizDocType = fizDocType, s.fizDocSeries = fizDocSeries,
    s.fizDocNum = fizDocNum, s.fizDocDate = fizDocDate, s.fizDocIssueID = fizDocIssueID,
    s.fizDocIssueName = fizDocIssueName, s.fizSNILS = fizSNILS, s.fizINN = fizINN,
    s.fizEmail = fizEmail, s.fizTelefon = fizTelefon, s.fizDolgnost = fizDolgnost,
    s.urFullName = urFullName, s.urShortName = urShortName, s.urINN = urINN,
    s.urOKOGU = urOKOGU, s.urOKPO = urOKPO, s.urOGRN = urOGRN, s.urOGRNDate = urOGRNDate,
    s.urEGRUL = urEGRUL, s.urEGRULDate = urEGRULDate, s.urEmail = urEmail,
    s.urTelefon = urTelefon, s.urContact = urContact, s.urFIO = urFIO,
    s.urDolgnost = urDolgnost, s.urCountry = urCountry, s.urTypeOrg = urTypeOrg,
    s.Adres = Adres
  WHERE s.nSubjectID = nSubjectID;
END$$

CREATE OR REPLACE PROCEDURE sprSubjectDelete(IN nSubjectID BIGINT)
BEGIN
  DELETE FROM sprSubject WHERE sprSubject.nSubjectID = nSubjectID;
END$$

DELIMITER ;

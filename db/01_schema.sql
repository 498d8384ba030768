-- Tables of the data database, for MariaDB. Load the files of db/ in name order into an
-- empty database: mariadb enterprise < db/01_schema.sql, then 02_..., 03_..., ...
--
-- Types, as the code reads them through the SQL Server stand-in:
--   keys that the code passes as SqlDbType.BigInt      BIGINT
--   codes read by an (int) unboxing cast, types, status INT
--   nvarchar                                            VARCHAR / TEXT (utf8mb4)
--   SqlDbType.Date                                      DATE
--   dates with a time                                   DATETIME
--   bit (flags)                                         TINYINT(1)
--   float / decimal coordinates                         DOUBLE
-- Parameters keep the names the code gives them, without '@'; output parameters are OUT.
-- A procedure whose caller reads its return status (ParameterDirection.ReturnValue) has a last
-- OUT parameter RETURN_VALUE INT, which the stand-in hands back as the return status.
-- Inside procedures columns are always written with their table alias, because a bare name
-- that equals a parameter name means the parameter.

ALTER DATABASE CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
SET NAMES utf8mb4;

-- Users of the programs (kiCommonType.itUserItem); columns named as its constructor's arguments.
-- Passwords are kept as typed: no code of the project hashes them.
CREATE TABLE sysUser (
  id             INT AUTO_INCREMENT PRIMARY KEY,
  login          VARCHAR(50)  NOT NULL UNIQUE,
  password       VARCHAR(100) COLLATE utf8mb4_bin NOT NULL,
  name           VARCHAR(100),
  lastname       VARCHAR(100),
  patname        VARCHAR(100),
  profession     VARCHAR(255),
  admin          TINYINT(1) NOT NULL DEFAULT 0,
  engineer       TINYINT(1) NOT NULL DEFAULT 0,
  changestatus   TINYINT(1) NOT NULL DEFAULT 0,
  delfile        TINYINT(1) NOT NULL DEFAULT 0,
  attestat       VARCHAR(100),
  telefon        VARCHAR(100),
  adres          TEXT,
  email          VARCHAR(100),
  inn            VARCHAR(12),
  numpass        VARCHAR(50),
  issueorgan     VARCHAR(500),
  snils          VARCHAR(14),
  datepass       DATE,
  ser_Name       VARCHAR(255),
  ser_Num        VARCHAR(100),
  sro_Name       VARCHAR(500),
  sro_Num        VARCHAR(100),
  sro_Date       DATE,
  sro_Web        VARCHAR(255),
  sro_Reestr     VARCHAR(100),
  sro_ReestrDate DATE,
  ros_Num        VARCHAR(100),
  sro_OGRN       VARCHAR(15)
) DEFAULT CHARSET=utf8mb4;

-- The first user of a fresh database.
INSERT INTO sysUser (login, password, name, lastname, patname, admin, engineer, changestatus, delfile)
VALUES ('admin', 'admin', 'Администратор', '', '', 1, 1, 1, 1);

-- Settings of the system (SetupParams) and of the tools (tlsParams).
CREATE TABLE SetupParam (
  nID    BIGINT AUTO_INCREMENT PRIMARY KEY,
  cName  VARCHAR(100) NOT NULL UNIQUE,
  cValue TEXT
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tlsParam (
  nName  VARCHAR(100) NOT NULL PRIMARY KEY,
  nValue TEXT
) DEFAULT CHARSET=utf8mb4;

-- Id-name references edited in the Administrator.
CREATE TABLE sprNameDoc      (nId BIGINT AUTO_INCREMENT PRIMARY KEY, nName VARCHAR(1000) NOT NULL) DEFAULT CHARSET=utf8mb4;
CREATE TABLE sprIssueOrg     (nId BIGINT AUTO_INCREMENT PRIMARY KEY, nName VARCHAR(1000) NOT NULL) DEFAULT CHARSET=utf8mb4;
CREATE TABLE sprVellenixlEnd (nId BIGINT AUTO_INCREMENT PRIMARY KEY, nName TEXT NOT NULL) DEFAULT CHARSET=utf8mb4;
CREATE TABLE sprSystemCoord  (nId BIGINT AUTO_INCREMENT PRIMARY KEY, nName VARCHAR(500) NOT NULL) DEFAULT CHARSET=utf8mb4;
-- Assignations up to 100051 are the system's own and refAssignation renames only those above,
-- so the user's own start at 100052.
CREATE TABLE sprAssignation  (nId BIGINT AUTO_INCREMENT PRIMARY KEY, nName VARCHAR(1000) NOT NULL) AUTO_INCREMENT=100052 DEFAULT CHARSET=utf8mb4;
CREATE TABLE sprLandUse      (nId BIGINT AUTO_INCREMENT PRIMARY KEY, nName VARCHAR(1000) NOT NULL) DEFAULT CHARSET=utf8mb4;

-- Lists by kind (ALLReference): End_01, End_02, ...
CREATE TABLE sprReference (
  nID   BIGINT AUTO_INCREMENT PRIMARY KEY,
  nVid  VARCHAR(50) NOT NULL,
  nName TEXT,
  KEY (nVid)
) DEFAULT CHARSET=utf8mb4;

-- Measuring instruments (itSredIzmItem); prNotUse is 'Y' for an archived one.
CREATE TABLE sprSredIzm (
  nID           BIGINT AUTO_INCREMENT PRIMARY KEY,
  cName         VARCHAR(500) NOT NULL,
  cSertificate  VARCHAR(255),
  cSvidetelstvo VARCHAR(500),
  cNumber       VARCHAR(255),
  cDuration     VARCHAR(255),
  prNotUse      VARCHAR(1) NOT NULL DEFAULT ''
) DEFAULT CHARSET=utf8mb4;

-- Formulas (refFormula).
CREATE TABLE sprFormula (
  nID      BIGINT AUTO_INCREMENT PRIMARY KEY,
  cName    VARCHAR(500) NOT NULL,
  cFormula TEXT
) DEFAULT CHARSET=utf8mb4;

-- Points of the survey network (itOMSItem); cDescr holds "description|kind|coordinate system".
CREATE TABLE sprOMC (
  nId      BIGINT AUTO_INCREMENT PRIMARY KEY,
  cNumber  VARCHAR(100),
  cDescr   TEXT,
  dX       DOUBLE NOT NULL,
  dY       DOUBLE NOT NULL,
  cClass   VARCHAR(100),
  cTypeOMC VARCHAR(100),
  nTypeOMC INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

-- Subjects of right: persons (type 1) and organisations (itSubjectItem).
CREATE TABLE sprSubject (
  nSubjectID      BIGINT AUTO_INCREMENT PRIMARY KEY,
  nTypeSubject    INT NOT NULL,
  fizLastName     VARCHAR(100),
  fizFirstName    VARCHAR(100),
  fizPatronymic   VARCHAR(100),
  fizDocType      VARCHAR(20),
  fizDocSeries    VARCHAR(50),
  fizDocNum       VARCHAR(50),
  fizDocDate      DATE,
  fizDocIssueID   BIGINT,
  fizDocIssueName VARCHAR(1000),
  fizSNILS        VARCHAR(20),
  fizINN          VARCHAR(12),
  fizEmail        VARCHAR(100),
  fizTelefon      VARCHAR(100),
  fizDolgnost     VARCHAR(255),
  urFullName      VARCHAR(1000),
  urShortName     VARCHAR(500),
  urINN           VARCHAR(12),
  urOKOGU         VARCHAR(20),
  urOKPO          VARCHAR(20),
  urOGRN          VARCHAR(15),
  urOGRNDate      DATE,
  urEGRUL         VARCHAR(100),
  urEGRULDate     DATE,
  urEmail         VARCHAR(100),
  urTelefon       VARCHAR(100),
  urContact       VARCHAR(500),
  urFIO           VARCHAR(255),
  urDolgnost      VARCHAR(255),
  urCountry       VARCHAR(100),
  urTypeOrg       VARCHAR(20),
  Adres           TEXT,
  KEY (nTypeSubject)
) DEFAULT CHARSET=utf8mb4;

-- Cases (ALLFileInfoItem).
CREATE TABLE zudFile (
  nZudId           BIGINT AUTO_INCREMENT PRIMARY KEY,
  cNumZud          VARCHAR(100),
  nTypeZud         INT NOT NULL,
  nDovzudId        BIGINT,
  cNameZud         VARCHAR(1000),
  nStatus          INT NOT NULL DEFAULT 0,
  NCUSTOMERID      BIGINT,
  NAGENTCUSTOMERID BIGINT,
  DDATECREATE      DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cDir             VARCHAR(1000),
  DCHECKDATE       DATETIME,
  NCHECKUSERID     BIGINT,
  NCONTRACTORID    BIGINT,
  NENDDATE         DATE,
  nTargetCode      VARCHAR(50),
  cZak             TEXT,
  cKN              VARCHAR(100),
  cVid             VARCHAR(255),
  date_dog         DATE,
  num_dog          VARCHAR(100),
  KEY (nTypeZud)
) DEFAULT CHARSET=utf8mb4;

-- Measuring instruments used in a case (ALLSredIzmInfoItem).
CREATE TABLE lnkFileSredIzm (
  nLinkID    BIGINT AUTO_INCREMENT PRIMARY KEY,
  nFileID    BIGINT NOT NULL,
  nSredIzmID BIGINT NOT NULL,
  KEY (nFileID),
  KEY (nSredIzmID)
) DEFAULT CHARSET=utf8mb4;

-- Address classifier, filled by the Administrator's import from KLADR.dbf and STREET.dbf.
-- CODE: region 2, district 3, city 3, locality 3 (+ street 4 in klrSTREET) digits, then 00.
CREATE TABLE klrKLADR (
  NAME    VARCHAR(120),
  SOCR    VARCHAR(20),
  CODE    VARCHAR(13) NOT NULL,
  `INDEX` VARCHAR(6),
  GNINMB  VARCHAR(4),
  UNO     VARCHAR(4),
  OCATD   VARCHAR(11),
  STATUS  VARCHAR(1),
  KEY (CODE)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE klrSTREET (
  NAME    VARCHAR(120),
  SOCR    VARCHAR(20),
  CODE    VARCHAR(17) NOT NULL,
  `INDEX` VARCHAR(6),
  GNINMB  VARCHAR(4),
  UNO     VARCHAR(4),
  OCATD   VARCHAR(11),
  KEY (CODE)
) DEFAULT CHARSET=utf8mb4;

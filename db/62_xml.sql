-- Registry XML import (velriTo.XMLImport) and the XML package writers: the lookups only they call.
SET NAMES utf8mb4;
DELIMITER $$
-- ALLFileInfoItem.GetObjectByCadNum: the case's own object (not a project's) with that cadastral number.
CREATE OR REPLACE PROCEDURE zuObjectSelectByFileByNum(IN nFileID BIGINT, IN poVellenixlNumber VARCHAR(100))
BEGIN
  SELECT o.* FROM zuObject o WHERE o.nFileId = nFileID AND o.nProjectId IS NULL AND o.poVellenixlNumber = poVellenixlNumber ORDER BY o.nId;
END$$
-- ALLSmegZUInfoItem: the neighbouring parcels (and their holders) whose boundaries a parcel's boundary plan agrees,
-- kept per parent (TYPE_PARENT: which kind of object ID_PARENT is). The boundary plan writer lists them.
CREATE TABLE IF NOT EXISTS lnkSmegZU (
  nLinkId BIGINT AUTO_INCREMENT PRIMARY KEY, id_parent BIGINT, type_parent INT, kn_obj VARCHAR(100),
  id_owner BIGINT, id_agent BIGINT, id_dov BIGINT, id_doc BIGINT, right_obj TEXT, izv_type VARCHAR(255), izv_date DATE,
  vozr_text TEXT, vozr_sposob VARCHAR(255), vozr_date_end DATE, KEY (id_parent, type_parent)
)$$
CREATE OR REPLACE PROCEDURE lnkSmegZUSelectByParent(IN ID_PARENT BIGINT, IN TYPE_PARENT INT)
BEGIN
  SELECT l.* FROM lnkSmegZU l WHERE l.id_parent = ID_PARENT AND l.type_parent = TYPE_PARENT ORDER BY l.nLinkId;
END$$
CREATE OR REPLACE PROCEDURE lnkSmegZUAdd(IN ID_PARENT BIGINT, IN TYPE_PARENT INT, IN KN_OBJ VARCHAR(100), IN ID_OWNER BIGINT, IN ID_AGENT BIGINT,
  IN ID_DOV BIGINT, IN ID_DOC BIGINT, IN RIGHT_OBJ TEXT, IN IZV_TYPE VARCHAR(255), IN IZV_DATE DATE, IN VOZR_TEXT TEXT, IN VOZR_SPOSOB VARCHAR(255),
  IN VOZR_DATE_END DATE, OUT NLINKID BIGINT)
BEGIN
  INSERT INTO lnkSmegZU (id_parent, type_parent, kn_obj, id_owner, id_agent, id_dov, id_doc, right_obj, izv_type, izv_date, vozr_text, vozr_sposob, vozr_date_end)
  VALUES (ID_PARENT, TYPE_PARENT, KN_OBJ, ID_OWNER, ID_AGENT, ID_DOV, ID_DOC, RIGHT_OBJ, IZV_TYPE, IZV_DATE, VOZR_TEXT, VOZR_SPOSOB, VOZR_DATE_END);
  SET NLINKID = LAST_INSERT_ID();
END$$
CREATE OR REPLACE PROCEDURE lnkSmegZUUpdate(IN ID_PARENT BIGINT, IN TYPE_PARENT INT, IN KN_OBJ VARCHAR(100), IN ID_OWNER BIGINT, IN ID_AGENT BIGINT,
  IN ID_DOV BIGINT, IN ID_DOC BIGINT, IN RIGHT_OBJ TEXT, IN IZV_TYPE VARCHAR(255), IN IZV_DATE DATE, IN VOZR_TEXT TEXT, IN VOZR_SPOSOB VARCHAR(255),
  IN VOZR_DATE_END DATE, IN NLINKID BIGINT)
BEGIN
  UPDATE lnkSmegZU l SET l.id_parent = ID_PARENT, l.type_parent = TYPE_PARENT, l.kn_obj = KN_OBJ, l.id_owner = ID_OWNER, l.id_agent = ID_AGENT, l.id_dov = ID_DOV,
    l.id_doc = ID_DOC, l.right_obj = RIGHT_OBJ, l.izv_type = IZV_TYPE, l.izv_date = IZV_DATE, l.vozr_text = VOZR_TEXT, l.vozr_sposob = VOZR_SPOSOB,
    l.vozr_date_end = VOZR_DATE_END WHERE l.nLinkId = NLINKID;
END$$
CREATE OR REPLACE PROCEDURE lnkSmegZUDelete(IN NLINKID BIGINT)
BEGIN
  DELETE l FROM lnkSmegZU l WHERE l.nLinkId = NLINKID;
END$$
CREATE OR REPLACE PROCEDURE lnkSmegZUDeleteAll(IN ID_PARENT BIGINT, IN TYPE_PARENT INT)
BEGIN
  DELETE l FROM lnkSmegZU l WHERE l.id_parent = ID_PARENT AND l.type_parent = TYPE_PARENT;
END$$
DELIMITER ;

-- SRO register (soltaRix): Справочники, Отчеты and Операции of ucMain, written from their callers.
SET NAMES utf8mb4;

-- Texts of the notices (objParam: 1 admission, 2 payment, 3 debt).
CREATE TABLE IF NOT EXISTS tbPARAM (
  ID_PARAM  BIGINT PRIMARY KEY,
  TXT_PARAM TEXT
) DEFAULT CHARSET=utf8mb4;

-- Fee bases (ucOsnovanie): the invoice prefix, the sum and the discount.
ALTER TABLE tbOSNOVANIE ADD COLUMN IF NOT EXISTS PREF_SCHET VARCHAR(50),
  ADD COLUMN IF NOT EXISTS SUM_OSNOVANIE DECIMAL(18,2) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS USE_DISCOUNT INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS SUM_SKIDKA DECIMAL(18,2) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS ADD_TEXT VARCHAR(2000);

DELIMITER $$

CREATE OR REPLACE PROCEDURE objParamSelect(IN id_param BIGINT)
BEGIN
  SELECT p.ID_PARAM AS id_param, p.TXT_PARAM AS txt_param FROM tbPARAM p WHERE p.ID_PARAM = id_param;
END$$

CREATE OR REPLACE PROCEDURE objParamUpdate(IN id_param BIGINT, IN txt_param TEXT)
BEGIN
  INSERT INTO tbPARAM (ID_PARAM, TXT_PARAM) VALUES (id_param, txt_param)
  ON DUPLICATE KEY UPDATE TXT_PARAM = txt_param;
END$$

-- Branches (ucFilial)
CREATE OR REPLACE PROCEDURE objFilialSelect()
BEGIN
  SELECT f.ID_FILIAL AS id_filial, f.NAME_FILIAL AS name_filial, f.OWNER_FILIAL AS owner_filial, f.CONTACT_FILIAL AS contact_filial,
    f.ADRES_FILIAL AS adres_filial, f.TEL_FILIAL AS tel_filial, f.MAIL_FILIAL AS mail_filial
  FROM tbFILIAL f ORDER BY f.NAME_FILIAL;
END$$

CREATE OR REPLACE PROCEDURE objFilialAdd(IN name_filial VARCHAR(500), IN owner_filial VARCHAR(500), IN contact_filial VARCHAR(500),
  IN adres_filial VARCHAR(1000), IN tel_filial VARCHAR(100), IN mail_filial VARCHAR(100), OUT id_filial BIGINT)
BEGIN
  INSERT INTO tbFILIAL (NAME_FILIAL, OWNER_FILIAL, CONTACT_FILIAL, ADRES_FILIAL, TEL_FILIAL, MAIL_FILIAL)
  VALUES (name_filial, owner_filial, contact_filial, adres_filial, tel_filial, mail_filial);
  SET id_filial = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objFilialUpdate(IN id_filial BIGINT, IN name_filial VARCHAR(500), IN owner_filial VARCHAR(500),
  IN contact_filial VARCHAR(500), IN adres_filial VARCHAR(1000), IN tel_filial VARCHAR(100), IN mail_filial VARCHAR(100))
BEGIN
  UPDATE tbFILIAL f SET f.NAME_FILIAL = name_filial, f.OWNER_FILIAL = owner_filial, f.CONTACT_FILIAL = contact_filial,
    f.ADRES_FILIAL = adres_filial, f.TEL_FILIAL = tel_filial, f.MAIL_FILIAL = mail_filial
  WHERE f.ID_FILIAL = id_filial;
END$$

CREATE OR REPLACE PROCEDURE objFilialDelete(IN ID_filial BIGINT)
BEGIN
  DELETE FROM tbFILIAL WHERE tbFILIAL.ID_FILIAL = ID_filial;
END$$

-- Fee bases (ucOsnovanie)
CREATE OR REPLACE PROCEDURE objOsnovanieSelect()
BEGIN
  SELECT o.ID_OSNOVANIE AS id_osnovanie, o.NAME_OSNOVANIE AS name_osnovanie, o.PREF_SCHET AS pref_schet,
    o.SUM_OSNOVANIE AS sum_osnovanie, o.USE_DISCOUNT AS use_discount, o.SUM_SKIDKA AS sum_skidka, o.ADD_TEXT AS add_text
  FROM tbOSNOVANIE o ORDER BY o.NAME_OSNOVANIE;
END$$

CREATE OR REPLACE PROCEDURE objOsnovanieAdd(IN ADD_TEXT VARCHAR(2000), IN NAME_OSNOVANIE VARCHAR(1000), IN SUM_OSNOVANIE DECIMAL(18,2),
  IN SUM_SKIDKA DECIMAL(18,2), IN PREF_SCHET VARCHAR(50), IN USE_DISCOUNT INT, OUT ID_OSNOVANIE BIGINT)
BEGIN
  INSERT INTO tbOSNOVANIE (NAME_OSNOVANIE, PREF_SCHET, SUM_OSNOVANIE, USE_DISCOUNT, SUM_SKIDKA, ADD_TEXT)
  VALUES (NAME_OSNOVANIE, PREF_SCHET, SUM_OSNOVANIE, USE_DISCOUNT, SUM_SKIDKA, ADD_TEXT);
  SET ID_OSNOVANIE = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objOsnovanieUpdate(IN ID_OSNOVANIE BIGINT, IN ADD_TEXT VARCHAR(2000), IN NAME_OSNOVANIE VARCHAR(1000),
  IN SUM_OSNOVANIE DECIMAL(18,2), IN SUM_SKIDKA DECIMAL(18,2), IN PREF_SCHET VARCHAR(50), IN USE_DISCOUNT INT)
BEGIN
  UPDATE tbOSNOVANIE o SET o.NAME_OSNOVANIE = NAME_OSNOVANIE, o.PREF_SCHET = PREF_SCHET, o.SUM_OSNOVANIE = SUM_OSNOVANIE,
    o.USE_DISCOUNT = USE_DISCOUNT, o.SUM_SKIDKA = SUM_SKIDKA, o.ADD_TEXT = ADD_TEXT
  WHERE o.ID_OSNOVANIE = ID_OSNOVANIE;
END$$

CREATE OR REPLACE PROCEDURE objOsnovanieDelete(IN ID_OSNOVANIE BIGINT)
BEGIN
  DELETE FROM tbOSNOVANIE WHERE tbOSNOVANIE.ID_OSNOVANIE = ID_OSNOVANIE;
END$$

-- Personal cabinets' release notes (ucVersion) and news (ucNews)
CREATE OR REPLACE PROCEDURE tbVersionSelectId(IN id_version BIGINT)
BEGIN
  SELECT v.ID_VERSION AS id_version, v.NUM_VERSION AS num_version, v.TEXT_VERSION AS text_version FROM tbVersion v WHERE v.ID_VERSION = id_version;
END$$

CREATE OR REPLACE PROCEDURE objVersionAdd(IN num_version VARCHAR(50), IN text_version TEXT, OUT id_version BIGINT)
BEGIN
  INSERT INTO tbVersion (NUM_VERSION, TEXT_VERSION) VALUES (num_version, text_version);
  SET id_version = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objVersionUpdate(IN id_version BIGINT, IN num_version VARCHAR(50), IN text_version TEXT)
BEGIN
  UPDATE tbVersion v SET v.NUM_VERSION = num_version, v.TEXT_VERSION = text_version WHERE v.ID_VERSION = id_version;
END$$

CREATE OR REPLACE PROCEDURE objVersionDelete(IN id_version BIGINT)
BEGIN
  DELETE FROM tbVersion WHERE tbVersion.ID_VERSION = id_version;
END$$

CREATE OR REPLACE PROCEDURE tbNewsSelectId(IN id_news BIGINT)
BEGIN
  SELECT n.ID_NEWS AS id_news, n.START_NEWS AS start_news, n.STOP_NEWS AS stop_news, n.TEXT_NEWS AS text_news FROM tbNews n WHERE n.ID_NEWS = id_news;
END$$

CREATE OR REPLACE PROCEDURE objNewsAdd(IN start_news DATE, IN stop_news DATE, IN text_news TEXT, OUT id_news BIGINT)
BEGIN
  INSERT INTO tbNews (START_NEWS, STOP_NEWS, TEXT_NEWS) VALUES (start_news, stop_news, text_news);
  SET id_news = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objNewsUpdate(IN id_news BIGINT, IN start_news DATE, IN stop_news DATE, IN text_news TEXT)
BEGIN
  UPDATE tbNews n SET n.START_NEWS = start_news, n.STOP_NEWS = stop_news, n.TEXT_NEWS = text_news WHERE n.ID_NEWS = id_news;
END$$

CREATE OR REPLACE PROCEDURE objNewsDelete(IN id_news BIGINT)
BEGIN
  DELETE FROM tbNews WHERE tbNews.ID_NEWS = id_news;
END$$

-- Online votes (ucGolosOnline) and their questions (ucQuest)
CREATE OR REPLACE PROCEDURE dgVoteSelectId(IN id_vote BIGINT)
BEGIN
  SELECT v.* FROM tbVote v WHERE v.id_vote = id_vote;
END$$

CREATE OR REPLACE PROCEDURE dgVoteAdd(IN wait_text VARCHAR(2000), IN reg_text VARCHAR(2000), IN num_vote VARCHAR(50), IN name_vote VARCHAR(1000),
  IN video_vote VARCHAR(1000), IN video_wait VARCHAR(1000), IN date_vote DATETIME, IN status_vote INT, OUT id_vote BIGINT)
BEGIN
  INSERT INTO tbVote (name_vote, num_vote, date_vote, status_vote, video_vote, wait_text, reg_text, video_wait)
  VALUES (name_vote, num_vote, date_vote, status_vote, video_vote, wait_text, reg_text, video_wait);
  SET id_vote = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE dgVoteUpdate(IN id_vote BIGINT, IN num_vote VARCHAR(50), IN video_wait VARCHAR(1000), IN video_vote VARCHAR(1000),
  IN name_vote VARCHAR(1000), IN date_vote DATETIME, IN status_vote INT, IN wait_text VARCHAR(2000), IN reg_text VARCHAR(2000))
BEGIN
  UPDATE tbVote v SET v.num_vote = num_vote, v.video_wait = video_wait, v.video_vote = video_vote, v.name_vote = name_vote,
    v.date_vote = date_vote, v.status_vote = status_vote, v.wait_text = wait_text, v.reg_text = reg_text
  WHERE v.id_vote = id_vote;
END$$

CREATE OR REPLACE PROCEDURE dgVoteUpdateStatus(IN id_vote BIGINT, IN status_vote INT)
BEGIN
  UPDATE tbVote v SET v.status_vote = status_vote WHERE v.id_vote = id_vote;
END$$

-- A vote goes with its questions and the members' answers.
CREATE OR REPLACE PROCEDURE dgVoteDelete(IN id_vote BIGINT)
BEGIN
  DELETE FROM tbClientVote WHERE tbClientVote.id_vote = id_vote;
  DELETE FROM tbQuest WHERE tbQuest.id_vote = id_vote;
  DELETE FROM tbVote WHERE tbVote.id_vote = id_vote;
END$$

CREATE OR REPLACE PROCEDURE dgQuestSelectId(IN id_quest BIGINT)
BEGIN
  SELECT q.* FROM tbQuest q WHERE q.id_quest = id_quest;
END$$

CREATE OR REPLACE PROCEDURE dgQuestAdd(IN id_vote BIGINT, IN num_quest INT, IN name_quest VARCHAR(2000), IN yes_full VARCHAR(500),
  IN no_full VARCHAR(500), IN v_full VARCHAR(500), IN yes_short VARCHAR(100), IN no_short VARCHAR(100), IN v_short VARCHAR(100),
  IN res_quest INT, IN status_quest INT, OUT id_quest BIGINT)
BEGIN
  INSERT INTO tbQuest (id_vote, num_quest, name_quest, status_quest, res_quest, yes_full, no_full, v_full, yes_short, no_short, v_short)
  VALUES (id_vote, num_quest, name_quest, status_quest, res_quest, yes_full, no_full, v_full, yes_short, no_short, v_short);
  SET id_quest = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE dgQuestUpdate(IN id_quest BIGINT, IN id_vote BIGINT, IN num_quest INT, IN name_quest VARCHAR(2000),
  IN yes_full VARCHAR(500), IN no_full VARCHAR(500), IN v_full VARCHAR(500), IN yes_short VARCHAR(100), IN no_short VARCHAR(100),
  IN v_short VARCHAR(100), IN res_quest INT, IN status_quest INT)
BEGIN
  UPDATE tbQuest q SET q.id_vote = id_vote, q.num_quest = num_quest, q.name_quest = name_quest, q.yes_full = yes_full, q.no_full = no_full,
    q.v_full = v_full, q.yes_short = yes_short, q.no_short = no_short, q.v_short = v_short, q.res_quest = res_quest, q.status_quest = status_quest
  WHERE q.id_quest = id_quest;
END$$

CREATE OR REPLACE PROCEDURE dgQuestUpdateStatus(IN id_quest BIGINT, IN status_quest INT)
BEGIN
  UPDATE tbQuest q SET q.status_quest = status_quest WHERE q.id_quest = id_quest;
END$$

CREATE OR REPLACE PROCEDURE dgQuestDelete(IN id_quest BIGINT)
BEGIN
  DELETE FROM tbClientVote WHERE tbClientVote.id_quest = id_quest;
  DELETE FROM tbQuest WHERE tbQuest.id_quest = id_quest;
END$$

-- Tags (ucTagList): tag_count is how many members marked the tag active in their cabinets.
CREATE OR REPLACE PROCEDURE objWorkKISelect()
BEGIN
  SELECT w.ID_WORKKI AS id_workki, w.TAG_NAME AS tag_name, w.TAG_DESC AS tag_desc,
    (SELECT COUNT(*) FROM tbWORKKI_SUBJECT s WHERE s.ID_WORKKI = w.ID_WORKKI AND s.STATUS_WORKKI = 1) AS tag_count
  FROM tbWORKKI w ORDER BY w.TAG_NAME, w.ID_WORKKI;
END$$

CREATE OR REPLACE PROCEDURE objWorkKIAdd(IN tag_name VARCHAR(200), IN tag_desc VARCHAR(1000), OUT id_workki BIGINT)
BEGIN
  INSERT INTO tbWORKKI (TAG_NAME, TAG_DESC) VALUES (tag_name, tag_desc);
  SET id_workki = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE objWorkKIUpdate(IN id_workki BIGINT, IN tag_name VARCHAR(200), IN tag_desc VARCHAR(1000))
BEGIN
  UPDATE tbWORKKI w SET w.TAG_NAME = tag_name, w.TAG_DESC = tag_desc WHERE w.ID_WORKKI = id_workki;
END$$

DELIMITER ;

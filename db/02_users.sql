-- Login: the user check behind kiCommonType.frmLogin (MSSQLConnections.LoggedUser, itUserItem).
SET NAMES utf8mb4;
DELIMITER $$

-- The user whose login and password match, or no row. Columns in the order of the itUserItem
-- constructor's arguments. The login ignores case, the password does not.
CREATE OR REPLACE PROCEDURE sysUserCheck(IN login VARCHAR(50), IN password VARCHAR(100))
BEGIN
  SELECT u.id, u.login, u.password, u.name, u.lastname, u.patname, u.profession,
         u.admin, u.engineer, u.changestatus, u.delfile,
         u.attestat, u.telefon, u.adres, u.email, u.inn, u.numpass, u.issueorgan, u.snils,
         u.datepass, u.ser_Name, u.ser_Num, u.sro_Name, u.sro_Num, u.sro_Date,
         u.sro_Web, u.sro_Reestr, u.sro_ReestrDate, u.ros_Num, u.sro_OGRN
  FROM sysUser u
  WHERE u.login = login AND u.password = BINARY password;
END$$

DELIMITER ;

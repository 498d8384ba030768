-- ПК КИ: map, backup, updates, help.
-- The update server (ucMain.UpdateSearch reads the setting ucHTTP): the stand-in stubs/Update on 127.0.0.1.
INSERT IGNORE INTO SetupParam (cName, cValue) VALUES ('ucHTTP', 'http://127.0.0.1:8090/upd');

-- The manage area's tables; start.sh makes EvreTix.db from this file when it is missing.
CREATE TABLE ZL_Manager (AdminID INTEGER PRIMARY KEY AUTOINCREMENT, AdminName TEXT NOT NULL DEFAULT '', AdminPassword TEXT NOT NULL DEFAULT '');
-- The seeded admin: admin / admin888 (the README names it).
INSERT INTO ZL_Manager (AdminName, AdminPassword) VALUES ('admin', '7fef6171469e80d32c0559f88b377245');
CREATE TABLE ZL_Daffiche (Dafficheid INTEGER PRIMARY KEY AUTOINCREMENT, DafficheTitle TEXT NOT NULL DEFAULT '', DafficheContent TEXT NOT NULL DEFAULT '', Dsendto INTEGER NOT NULL DEFAULT 0, Duserstate INTEGER NOT NULL DEFAULT 0, DendTime DATETIME, Daddtime DATETIME);
CREATE TABLE ZL_DChat (Chatid INTEGER PRIMARY KEY AUTOINCREMENT, Ctitle TEXT NOT NULL DEFAULT '', Ccontent TEXT NOT NULL DEFAULT '', ChatType INTEGER NOT NULL DEFAULT 0, Ctouid INTEGER NOT NULL DEFAULT 0, Caddtime DATETIME);

-- The manage area's tables; start.sh makes EvreTix.db from this file when it is missing.
CREATE TABLE ZL_Manager (AdminID INTEGER PRIMARY KEY AUTOINCREMENT, AdminName TEXT NOT NULL DEFAULT '', AdminPassword TEXT NOT NULL DEFAULT '');
-- The seeded admin: admin / admin888 (the README names it).
INSERT INTO ZL_Manager (AdminName, AdminPassword) VALUES ('admin', '7fef6171469e80d32c0559f88b377245');

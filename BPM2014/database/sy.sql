-- sy.sql: the system database template (database\sy.sdf), copied beside each save as sy_<save>.sdf.
-- lancer_match_reseau counts the rows of Infos_scenarios for each system marked as a scenario;
-- a system with no row here loses its scenario mark. Empty in a new game.
-- Written in SQL Server Compact 4.0's SQL; the build runs it through sqlite3 (SqlCeDatabases.targets).

CREATE TABLE Infos_scenarios (
    id_systeme INT NOT NULL PRIMARY KEY
);

-- Databáze Průzkumníku (T-SQL): tabulky a výchozí data
-- Přihlášení: Tester / tester

CREATE TABLE Role (
    idRole int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    name nvarchar(50) NOT NULL,
    notes nvarchar(255) NULL
);

CREATE TABLE [User] (
    idUser int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    nameLogin nvarchar(50) NOT NULL,
    password nvarchar(50) NOT NULL,
    idRole int NULL,
    name nvarchar(50) NULL,
    surname nvarchar(50) NULL
);

CREATE TABLE Modul (
    idModul int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    idParent int NOT NULL DEFAULT 0,
    nameModul nvarchar(100) NOT NULL,
    orderModul int NULL,
    sqlQuery nvarchar(max) NULL,
    nameApplication nvarchar(255) NULL,
    parametersApp nvarchar(255) NULL,
    userAdd int NULL,
    userMod int NULL,
    dateAdd datetime NULL,
    dateMod datetime NULL
);

CREATE TABLE Rights (
    idRights int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    idRole int NOT NULL,
    idModul int NOT NULL,
    visible bit NULL,
    adding bit NULL,
    edit bit NULL,
    remove bit NULL,
    printing bit NULL,
    specialFiltration bit NULL
);

CREATE TABLE Login (
    idLogin int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    idUser int NOT NULL,
    login datetime NOT NULL,
    logout datetime NULL,
    idApplication int NOT NULL
);

-- Ukázkové tabulky modulů: Zbozi se sloupcem lock (editovatelná), Mesto bez něj (jen pro čtení)
CREATE TABLE Zbozi (
    idZbozi int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    nazev nvarchar(100) NULL,
    cena float NULL,
    [lock] bit NULL DEFAULT 0
);

CREATE TABLE Mesto (
    idMesto int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    nazev nvarchar(100) NULL,
    obyvatel int NULL
);

INSERT INTO Role (name, notes) VALUES (N'Administrátor', N'Všechna práva');
INSERT INTO Role (name, notes) VALUES (N'Uživatel', N'Běžný uživatel');

INSERT INTO [User] (nameLogin, password, idRole, name, surname) VALUES (N'Tester', N'tester', 1, N'Jan', N'Novák');

INSERT INTO Modul (idParent, nameModul, orderModul, sqlQuery, nameApplication, parametersApp, userAdd, dateAdd)
    VALUES (0, N'Evidence', 1, NULL, NULL, NULL, 1, '2026-01-05 08:00:00');
INSERT INTO Modul (idParent, nameModul, orderModul, sqlQuery, nameApplication, parametersApp, userAdd, dateAdd)
    VALUES (1, N'Zboží', 1, N'select idZbozi, nazev, cena, [lock] from Zbozi', NULL, NULL, 1, '2026-01-05 08:00:00');
INSERT INTO Modul (idParent, nameModul, orderModul, sqlQuery, nameApplication, parametersApp, userAdd, dateAdd)
    VALUES (1, N'Města', 2, N'select idMesto, nazev, obyvatel from Mesto', NULL, NULL, 1, '2026-01-05 08:00:00');
INSERT INTO Modul (idParent, nameModul, orderModul, sqlQuery, nameApplication, parametersApp, userAdd, dateAdd)
    VALUES (0, N'Správa', 2, NULL, N'ManagerPruzkumnik.exe', NULL, 1, '2026-01-05 08:00:00');

INSERT INTO Zbozi (nazev, cena, [lock]) VALUES (N'Šroub M6', 2.5, 0);
INSERT INTO Zbozi (nazev, cena, [lock]) VALUES (N'Matice M6', 1.2, 0);
INSERT INTO Zbozi (nazev, cena, [lock]) VALUES (N'Podložka', 0.8, 0);

INSERT INTO Mesto (nazev, obyvatel) VALUES (N'Praha', 1357000);
INSERT INTO Mesto (nazev, obyvatel) VALUES (N'Brno', 396000);
INSERT INTO Mesto (nazev, obyvatel) VALUES (N'Ostrava', 284000);

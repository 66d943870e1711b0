-- MariaDB database MyDB: the MySQL database of app 002 and, through the SQL Server stand-in of
-- stubs/, the SQL Server database of apps 002 (session cache), 003 and 005.
-- Load it with: mariadb < database/MyDB.sql
DROP DATABASE IF EXISTS MyDB;
CREATE DATABASE MyDB CHARACTER SET utf8mb4;
USE MyDB;

CREATE TABLE Country (
    Code CHAR(3) PRIMARY KEY,
    Name VARCHAR(60) NOT NULL,
    GovernmentForm VARCHAR(60)
);

CREATE TABLE State (
    ID INT PRIMARY KEY,
    Country CHAR(3) NOT NULL REFERENCES Country (Code),
    Name VARCHAR(60) NOT NULL,
    LocalName VARCHAR(60)
);

CREATE TABLE City (
    State INT NOT NULL REFERENCES State (ID),
    Name VARCHAR(60) NOT NULL
);

CREATE TABLE Member (
    Name VARCHAR(60) NOT NULL,
    Password VARCHAR(60) NOT NULL,
    EMail VARCHAR(100) NOT NULL
);

-- Session cache of app 002 (dbo.MySessionCache, times in UTC).
CREATE TABLE MySessionCache (
    Id VARCHAR(449) PRIMARY KEY,
    Value LONGBLOB NOT NULL,
    ExpiresAtTime DATETIME(6) NOT NULL,
    SlidingExpirationInSeconds BIGINT,
    AbsoluteExpiration DATETIME(6)
);

CREATE PROCEDURE AllStates()
    SELECT * FROM State;

CREATE PROCEDURE CountryByStateNumbers(IN MinNumberOfStates INT)
    SELECT C.Name, COUNT(*) NumberOfStates
    FROM Country C JOIN State S ON S.Country = C.Code
    GROUP BY C.Code, C.Name
    HAVING COUNT(*) >= MinNumberOfStates
    ORDER BY NumberOfStates DESC, C.Name;

CREATE PROCEDURE TotalNumberOfStates(OUT TotalNoOfStates INT)
    SELECT COUNT(*) INTO TotalNoOfStates FROM State;

INSERT INTO Country VALUES
    ('ISR', 'Israel', 'Parliamentary Republic'),
    ('CAN', 'Canada', 'Federal Constitutional Monarchy'),
    ('AUS', 'Australia', 'Federal Constitutional Monarchy'),
    ('AUT', 'Austria', 'Federal Republic'),
    ('BOL', 'Bolivia', 'Republic'),
    ('BRN', 'Brunei', 'Absolute Monarchy'),
    ('DEU', 'Germany', 'Federal Republic'),
    ('GRC', 'Greece', 'Parliamentary Republic'),
    ('ITA', 'Italy', 'Parliamentary Republic'),
    ('MYS', 'Malaysia', 'Federal Constitutional Monarchy'),
    ('NOR', 'Norway', 'Constitutional Monarchy'),
    ('SVK', 'Slovakia', 'Parliamentary Republic');

INSERT INTO State VALUES
    (101, 'CAN', 'Alberta', 'Alberta'),
    (102, 'CAN', 'British Columbia', 'Colombie-Britannique'),
    (103, 'CAN', 'Manitoba', 'Manitoba'),
    (104, 'CAN', 'New Brunswick', 'Nouveau-Brunswick'),
    (105, 'CAN', 'Newfoundland and Labrador', 'Terre-Neuve-et-Labrador'),
    (106, 'CAN', 'Nova Scotia', 'Nouvelle-Écosse'),
    (107, 'CAN', 'Ontario', 'Ontario'),
    (108, 'CAN', 'Prince Edward Island', 'Île-du-Prince-Édouard'),
    (109, 'CAN', 'Quebec', 'Québec'),
    (110, 'CAN', 'Saskatchewan', 'Saskatchewan'),
    (111, 'CAN', 'Northwest Territories', 'Territoires du Nord-Ouest'),
    (112, 'CAN', 'Nunavut', 'Nunavut'),
    (113, 'CAN', 'Yukon', 'Yukon'),
    (120, 'ISR', 'Jerusalem District', 'מחוז ירושלים'),
    (121, 'ISR', 'Northern District', 'מחוז הצפון'),
    (122, 'ISR', 'Haifa District', 'מחוז חיפה'),
    (123, 'ISR', 'Central District', 'מחוז המרכז'),
    (124, 'ISR', 'Tel Aviv District', 'מחוז תל אביב'),
    (125, 'ISR', 'Southern District', 'מחוז הדרום'),
    (201, 'AUS', 'New South Wales', 'New South Wales'),
    (202, 'AUS', 'Victoria', 'Victoria'),
    (203, 'AUS', 'Queensland', 'Queensland'),
    (204, 'AUS', 'Western Australia', 'Western Australia'),
    (205, 'AUS', 'South Australia', 'South Australia'),
    (206, 'AUS', 'Tasmania', 'Tasmania'),
    (207, 'AUS', 'Australian Capital Territory', 'Australian Capital Territory'),
    (208, 'AUS', 'Northern Territory', 'Northern Territory'),
    (301, 'AUT', 'Burgenland', 'Burgenland'),
    (302, 'AUT', 'Carinthia', 'Kärnten'),
    (303, 'AUT', 'Lower Austria', 'Niederösterreich'),
    (304, 'AUT', 'Upper Austria', 'Oberösterreich'),
    (305, 'AUT', 'Salzburg', 'Salzburg'),
    (306, 'AUT', 'Styria', 'Steiermark'),
    (307, 'AUT', 'Tyrol', 'Tirol'),
    (308, 'AUT', 'Vorarlberg', 'Vorarlberg'),
    (309, 'AUT', 'Vienna', 'Wien'),
    (401, 'BOL', 'Beni', 'Beni'),
    (402, 'BOL', 'Chuquisaca', 'Chuquisaca'),
    (403, 'BOL', 'Cochabamba', 'Cochabamba'),
    (404, 'BOL', 'La Paz', 'La Paz'),
    (405, 'BOL', 'Oruro', 'Oruro'),
    (406, 'BOL', 'Pando', 'Pando'),
    (407, 'BOL', 'Potosí', 'Potosí'),
    (408, 'BOL', 'Santa Cruz', 'Santa Cruz'),
    (409, 'BOL', 'Tarija', 'Tarija'),
    (501, 'BRN', 'Belait', 'Belait'),
    (502, 'BRN', 'Brunei-Muara', 'Brunei-Muara'),
    (503, 'BRN', 'Temburong', 'Temburong'),
    (504, 'BRN', 'Tutong', 'Tutong'),
    (601, 'DEU', 'Baden-Württemberg', 'Baden-Württemberg'),
    (602, 'DEU', 'Bavaria', 'Bayern'),
    (603, 'DEU', 'Berlin', 'Berlin'),
    (604, 'DEU', 'Brandenburg', 'Brandenburg'),
    (605, 'DEU', 'Bremen', 'Bremen'),
    (606, 'DEU', 'Hamburg', 'Hamburg'),
    (607, 'DEU', 'Hesse', 'Hessen'),
    (608, 'DEU', 'Lower Saxony', 'Niedersachsen'),
    (609, 'DEU', 'Mecklenburg-Western Pomerania', 'Mecklenburg-Vorpommern'),
    (610, 'DEU', 'North Rhine-Westphalia', 'Nordrhein-Westfalen'),
    (611, 'DEU', 'Rhineland-Palatinate', 'Rheinland-Pfalz'),
    (612, 'DEU', 'Saarland', 'Saarland'),
    (613, 'DEU', 'Saxony', 'Sachsen'),
    (614, 'DEU', 'Saxony-Anhalt', 'Sachsen-Anhalt'),
    (615, 'DEU', 'Schleswig-Holstein', 'Schleswig-Holstein'),
    (616, 'DEU', 'Thuringia', 'Thüringen'),
    (701, 'GRC', 'Attica', 'Αττική'),
    (702, 'GRC', 'Central Greece', 'Στερεά Ελλάδα'),
    (703, 'GRC', 'Central Macedonia', 'Κεντρική Μακεδονία'),
    (704, 'GRC', 'Crete', 'Κρήτη'),
    (705, 'GRC', 'Eastern Macedonia and Thrace', 'Ανατολική Μακεδονία και Θράκη'),
    (706, 'GRC', 'Epirus', 'Ήπειρος'),
    (707, 'GRC', 'Ionian Islands', 'Ιόνια Νησιά'),
    (708, 'GRC', 'North Aegean', 'Βόρειο Αιγαίο'),
    (709, 'GRC', 'Peloponnese', 'Πελοπόννησος'),
    (710, 'GRC', 'South Aegean', 'Νότιο Αιγαίο'),
    (711, 'GRC', 'Thessaly', 'Θεσσαλία'),
    (712, 'GRC', 'Western Greece', 'Δυτική Ελλάδα'),
    (713, 'GRC', 'Western Macedonia', 'Δυτική Μακεδονία'),
    (801, 'ITA', 'Abruzzo', 'Abruzzo'),
    (802, 'ITA', 'Aosta Valley', 'Valle d''Aosta'),
    (803, 'ITA', 'Apulia', 'Puglia'),
    (804, 'ITA', 'Basilicata', 'Basilicata'),
    (805, 'ITA', 'Calabria', 'Calabria'),
    (806, 'ITA', 'Campania', 'Campania'),
    (807, 'ITA', 'Emilia-Romagna', 'Emilia-Romagna'),
    (808, 'ITA', 'Friuli-Venezia Giulia', 'Friuli-Venezia Giulia'),
    (809, 'ITA', 'Lazio', 'Lazio'),
    (810, 'ITA', 'Liguria', 'Liguria'),
    (811, 'ITA', 'Lombardy', 'Lombardia'),
    (812, 'ITA', 'Marche', 'Marche'),
    (813, 'ITA', 'Molise', 'Molise'),
    (814, 'ITA', 'Piedmont', 'Piemonte'),
    (815, 'ITA', 'Sardinia', 'Sardegna'),
    (816, 'ITA', 'Sicily', 'Sicilia'),
    (817, 'ITA', 'Trentino-Alto Adige', 'Trentino-Alto Adige'),
    (818, 'ITA', 'Tuscany', 'Toscana'),
    (819, 'ITA', 'Umbria', 'Umbria'),
    (820, 'ITA', 'Veneto', 'Veneto'),
    (901, 'MYS', 'Johor', 'Johor'),
    (902, 'MYS', 'Kedah', 'Kedah'),
    (903, 'MYS', 'Kelantan', 'Kelantan'),
    (904, 'MYS', 'Malacca', 'Melaka'),
    (905, 'MYS', 'Negeri Sembilan', 'Negeri Sembilan'),
    (906, 'MYS', 'Pahang', 'Pahang'),
    (907, 'MYS', 'Penang', 'Pulau Pinang'),
    (908, 'MYS', 'Perak', 'Perak'),
    (909, 'MYS', 'Perlis', 'Perlis'),
    (910, 'MYS', 'Sabah', 'Sabah'),
    (911, 'MYS', 'Sarawak', 'Sarawak'),
    (912, 'MYS', 'Selangor', 'Selangor'),
    (913, 'MYS', 'Terengganu', 'Terengganu'),
    (914, 'MYS', 'Kuala Lumpur', 'Kuala Lumpur'),
    (915, 'MYS', 'Labuan', 'Labuan'),
    (916, 'MYS', 'Putrajaya', 'Putrajaya'),
    (1001, 'NOR', 'Oslo', 'Oslo'),
    (1002, 'NOR', 'Rogaland', 'Rogaland'),
    (1003, 'NOR', 'Møre og Romsdal', 'Møre og Romsdal'),
    (1004, 'NOR', 'Nordland', 'Nordland'),
    (1005, 'NOR', 'Østfold', 'Østfold'),
    (1006, 'NOR', 'Akershus', 'Akershus'),
    (1007, 'NOR', 'Buskerud', 'Buskerud'),
    (1008, 'NOR', 'Innlandet', 'Innlandet'),
    (1009, 'NOR', 'Vestfold', 'Vestfold'),
    (1010, 'NOR', 'Telemark', 'Telemark'),
    (1011, 'NOR', 'Agder', 'Agder'),
    (1012, 'NOR', 'Vestland', 'Vestland'),
    (1013, 'NOR', 'Trøndelag', 'Trøndelag'),
    (1014, 'NOR', 'Troms', 'Troms'),
    (1015, 'NOR', 'Finnmark', 'Finnmark'),
    (1101, 'SVK', 'Bratislava Region', 'Bratislavský kraj'),
    (1102, 'SVK', 'Trnava Region', 'Trnavský kraj'),
    (1103, 'SVK', 'Trenčín Region', 'Trenčiansky kraj'),
    (1104, 'SVK', 'Nitra Region', 'Nitriansky kraj'),
    (1105, 'SVK', 'Žilina Region', 'Žilinský kraj'),
    (1106, 'SVK', 'Banská Bystrica Region', 'Banskobystrický kraj'),
    (1107, 'SVK', 'Prešov Region', 'Prešovský kraj'),
    (1108, 'SVK', 'Košice Region', 'Košický kraj');

INSERT INTO City VALUES
    (120, 'Jerusalem'),
    (120, 'Beit Shemesh'),
    (120, 'Mevaseret Zion'),
    (124, 'Tel Aviv-Yafo'),
    (124, 'Ramat Gan'),
    (124, 'Holon'),
    (122, 'Haifa');

INSERT INTO Member VALUES
    ('alice', 'alice-pw', 'alice@example.com'),
    ('bob', 'bob-pw', 'bob@example.com');

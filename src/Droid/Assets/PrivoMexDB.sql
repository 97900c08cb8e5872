-- Sample rate tables for the calculator: figures made by a formula, not the insurer's tariffs.
-- Remake the asset: rm -f PrivoMexDB.db3 && sqlite3 PrivoMexDB.db3 < PrivoMexDB.sql
-- Each figure grows with the amount and the term and falls with age; Accord has no term.
CREATE TEMP TABLE Rates AS
WITH RECURSIVE
  Ages(Age) AS (SELECT 0 UNION ALL SELECT Age + 1 FROM Ages WHERE Age < 75),
  Periods(Period) AS (SELECT 10 UNION ALL SELECT Period + 1 FROM Periods WHERE Period < 30),
  Programmes(Programme, k) AS (VALUES ('Symphony', 0.9), ('Maestro', 1.0), ('Virtuos', 1.1), ('Bravo', 0.8), ('BravoPlus', 0.7), ('Talant', 1.2), ('Critic', 1.0), ('Accord', 0.5))
SELECT Programme, CAST(Age AS INTEGER) AS Age, CAST(Period AS INTEGER) AS Period,
    CAST(1500 * Period * k * (120 - Age) / 100 AS INTEGER) AS "1500m",
    CAST(1500 * Period * k * (120 - Age) / 95 AS INTEGER) AS "1500f",
    CAST(3000 * Period * k * (120 - Age) / 100 AS INTEGER) AS "3000m",
    CAST(3000 * Period * k * (120 - Age) / 95 AS INTEGER) AS "3000f",
    CAST(5000 * Period * k * (120 - Age) / 100 AS INTEGER) AS "5000m",
    CAST(5000 * Period * k * (120 - Age) / 95 AS INTEGER) AS "5000f",
    CAST(10000 * Period * k * (120 - Age) / 100 AS INTEGER) AS "10000m",
    CAST(10000 * Period * k * (120 - Age) / 95 AS INTEGER) AS "10000f",
    CAST(15000 * Period * k * (120 - Age) / 100 AS INTEGER) AS "15000m",
    CAST(15000 * Period * k * (120 - Age) / 95 AS INTEGER) AS "15000f",
    CAST(20000 * Period * k * (120 - Age) / 100 AS INTEGER) AS "20000m",
    CAST(20000 * Period * k * (120 - Age) / 95 AS INTEGER) AS "20000f"
FROM Programmes, Ages, Periods;
CREATE TABLE Symphony AS SELECT * FROM Rates WHERE Programme = 'Symphony';
ALTER TABLE Symphony DROP COLUMN Programme;
CREATE TABLE Maestro AS SELECT * FROM Rates WHERE Programme = 'Maestro';
ALTER TABLE Maestro DROP COLUMN Programme;
CREATE TABLE Virtuos AS SELECT * FROM Rates WHERE Programme = 'Virtuos';
ALTER TABLE Virtuos DROP COLUMN Programme;
CREATE TABLE Bravo AS SELECT * FROM Rates WHERE Programme = 'Bravo';
ALTER TABLE Bravo DROP COLUMN Programme;
CREATE TABLE BravoPlus AS SELECT * FROM Rates WHERE Programme = 'BravoPlus';
ALTER TABLE BravoPlus DROP COLUMN Programme;
CREATE TABLE Talant AS SELECT * FROM Rates WHERE Programme = 'Talant';
ALTER TABLE Talant DROP COLUMN Programme;
CREATE TABLE Critic AS SELECT * FROM Rates WHERE Programme = 'Critic';
ALTER TABLE Critic DROP COLUMN Programme;
CREATE TABLE Accord AS SELECT * FROM Rates WHERE Programme = 'Accord' AND Period = 10;
ALTER TABLE Accord DROP COLUMN Programme;
ALTER TABLE Accord DROP COLUMN Period;

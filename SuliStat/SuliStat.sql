-- SuliStat's database: tables, and the views that the statistics read (PostgreSQL).
CREATE TABLE IF NOT EXISTS Tanarok (TanarAz serial PRIMARY KEY, TanarNev text);
CREATE TABLE IF NOT EXISTS Osztalyok (OsztAz serial PRIMARY KEY, OSzam text, OBetu text, Tanev text, TanarAz int);
CREATE TABLE IF NOT EXISTS Tanulok (TanuloAz serial PRIMARY KEY, TanuloNev text);
CREATE TABLE IF NOT EXISTS "Tan-Oszt" (TanuloAz int, OsztAz int);
CREATE TABLE IF NOT EXISTS Tantargyak (TantargyAz serial PRIMARY KEY, TantNev text);
-- FJegy is the half-year grade, EJegy the year-end grade: 5 best, 1 a fail.
CREATE TABLE IF NOT EXISTS Jegyek (Azonosito serial PRIMARY KEY, EJegy int, FJegy int, Tanev text, TantargyAz int, TanuloAz int);
-- Hours absent, excused (Igazolt) and unexcused (Igazolatlan).
CREATE TABLE IF NOT EXISTS Hianyzasok (Azonosito serial PRIMARY KEY, TanuloAz int, Tanev text,
    IgazoltFelev int, IgazolatlanFelev int, IgazoltEvvege int, IgazolatlanEvvege int);

-- Each grade with the class that "Tan-Oszt" puts its student in for the grade's school year.
CREATE OR REPLACE VIEW osztaly_jegyek AS
SELECT o.OsztAz, o.OSzam, o.OSzam || '.' || o.OBetu AS ONev, j.Tanev, t.TanuloAz, t.TanuloNev, tt.TantNev, j.FJegy, j.EJegy
FROM Jegyek j
    JOIN Tanulok t ON t.TanuloAz = j.TanuloAz
    JOIN "Tan-Oszt" tao ON tao.TanuloAz = t.TanuloAz
    JOIN Osztalyok o ON o.OsztAz = tao.OsztAz AND o.Tanev = j.Tanev
    JOIN Tantargyak tt ON tt.TantargyAz = j.TantargyAz;

CREATE OR REPLACE VIEW osztaly_atlag AS
SELECT ONev, Tanev, round(avg(FJegy), 2) AS FelevAtlag, round(avg(EJegy), 2) AS EvvegeAtlag
FROM osztaly_jegyek GROUP BY OsztAz, ONev, Tanev;

CREATE OR REPLACE VIEW feleviTantargyAtlag AS
SELECT TantNev, Tanev, round(avg(FJegy), 2) AS Atlag FROM osztaly_jegyek GROUP BY TantNev, Tanev;

CREATE OR REPLACE VIEW evvegiTantargyAtlag AS
SELECT TantNev, Tanev, round(avg(EJegy), 2) AS Atlag FROM osztaly_jegyek GROUP BY TantNev, Tanev;

CREATE OR REPLACE VIEW bukottak_felev AS
SELECT TanuloNev, ONev, Tanev, count(*) AS TantBol
FROM osztaly_jegyek WHERE FJegy = 1 GROUP BY TanuloAz, TanuloNev, ONev, Tanev;

CREATE OR REPLACE VIEW bukottak_evvege AS
SELECT TanuloNev, ONev, Tanev, count(*) AS TantBol
FROM osztaly_jegyek WHERE EJegy = 1 GROUP BY TanuloAz, TanuloNev, ONev, Tanev;

CREATE OR REPLACE VIEW felevi AS
SELECT ONev, Tanev, TantNev, count(*) FILTER (WHERE FJegy = 5) AS Otos, count(*) FILTER (WHERE FJegy = 4) AS Negyes,
    count(*) FILTER (WHERE FJegy = 3) AS Harmas, count(*) FILTER (WHERE FJegy = 2) AS Kettes,
    count(*) FILTER (WHERE FJegy = 1) AS Egyes, round(avg(FJegy), 2) AS Atlag
FROM osztaly_jegyek GROUP BY OsztAz, ONev, Tanev, TantNev;

CREATE OR REPLACE VIEW evvegi AS
SELECT ONev, Tanev, TantNev, count(*) FILTER (WHERE EJegy = 5) AS Otos, count(*) FILTER (WHERE EJegy = 4) AS Negyes,
    count(*) FILTER (WHERE EJegy = 3) AS Harmas, count(*) FILTER (WHERE EJegy = 2) AS Kettes,
    count(*) FILTER (WHERE EJegy = 1) AS Egyes, round(avg(EJegy), 2) AS Atlag
FROM osztaly_jegyek GROUP BY OsztAz, ONev, Tanev, TantNev;

CREATE OR REPLACE VIEW MagSzorgFelev AS
SELECT TanuloNev, ONev, Tanev, max(FJegy) FILTER (WHERE TantNev = 'Magatartás') AS Magatartas,
    max(FJegy) FILTER (WHERE TantNev = 'Szorgalom') AS Szorgalom
FROM osztaly_jegyek GROUP BY TanuloAz, TanuloNev, ONev, Tanev;

-- Whole numbers, so that (IgazoltFelev+IgazolatlanFelev)/TanulokSzama divides as SQL Server does.
CREATE OR REPLACE VIEW hianyzas_osztaly AS
SELECT o.OSzam || '.' || o.OBetu AS ONev, o.Tanev, count(DISTINCT tao.TanuloAz) AS TanulokSzama,
    coalesce(sum(h.IgazoltFelev), 0) AS IgazoltFelev, coalesce(sum(h.IgazolatlanFelev), 0) AS IgazolatlanFelev,
    coalesce(sum(h.IgazoltEvvege), 0) AS IgazoltEvvege, coalesce(sum(h.IgazolatlanEvvege), 0) AS IgazolatlanEvvege
FROM Osztalyok o
    JOIN "Tan-Oszt" tao ON tao.OsztAz = o.OsztAz
    LEFT JOIN Hianyzasok h ON h.TanuloAz = tao.TanuloAz AND h.Tanev = o.Tanev
GROUP BY o.OsztAz, o.OSzam, o.OBetu, o.Tanev;

CREATE OR REPLACE VIEW HianyzasOsszesito AS
SELECT Tanev, sum(TanulokSzama) AS TanulokSzama, sum(IgazoltFelev) AS IgazoltFelev, sum(IgazolatlanFelev) AS IgazolatlanFelev,
    sum(IgazoltEvvege) AS IgazoltEvvege, sum(IgazolatlanEvvege) AS IgazolatlanEvvege
FROM hianyzas_osztaly GROUP BY Tanev;

CREATE OR REPLACE VIEW tantavgposzt AS
SELECT ONev, TantNev, Tanev, round(avg(FJegy), 2) AS FelevAtlag, round(avg(EJegy), 2) AS EvvegeAtlag
FROM osztaly_jegyek GROUP BY OsztAz, ONev, TantNev, Tanev;

CREATE OR REPLACE VIEW dbo."10EvfFelevAtlag" AS
SELECT TanuloNev, ONev, Tanev, round(avg(FJegy), 2) AS Atlag
FROM osztaly_jegyek WHERE OSzam = '10' GROUP BY TanuloAz, TanuloNev, ONev, Tanev;

CREATE OR REPLACE VIEW dbo."10EvfEvvegeAtlag" AS
SELECT TanuloNev, ONev, Tanev, round(avg(EJegy), 2) AS Atlag
FROM osztaly_jegyek WHERE OSzam = '10' GROUP BY TanuloAz, TanuloNev, ONev, Tanev;

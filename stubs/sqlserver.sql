-- Part of the SQL Server stand-in: what PostgreSQL needs to run the program's T-SQL.
-- "+" on two texts joins them, as OSzam + '.' + OBetu does in SQL Server.
CREATE OR REPLACE FUNCTION sqlserver_concat(text, text) RETURNS text
    LANGUAGE sql IMMUTABLE AS 'SELECT $1 || $2';
DROP OPERATOR IF EXISTS + (text, text);
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = sqlserver_concat);
CREATE SCHEMA IF NOT EXISTS dbo;

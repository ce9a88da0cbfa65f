-- Thermal product database at its current version (2): the plainest working schema that the
-- database administration reads, exports from and imports into (Firebird 3). Databases of an
-- older version are brought to it by FbDatabaseConverter with the scripts in Conversion/.
-- A new database: isql-fb -q, then CREATE DATABASE '/path/products.fdb' USER 'SYSDBA'; and
-- INPUT 'GeoTSol.sql'; (embedded, no server needed).

CREATE TABLE DBVERSION (
    VERSION      INTEGER NOT NULL PRIMARY KEY,
    DESCRIPTION  VARCHAR(255),
    INTRODUCEDBY VARCHAR(100)
);

-- One row per product (collector, storage tank, boiler, heat pump, ...); USERDEFINED = 1 marks
-- the products that users entered themselves, the ones export and import carry over.
CREATE TABLE PRODUCTS (
    ID           CHAR(36) NOT NULL PRIMARY KEY,
    PRODUCTTYPE  INTEGER NOT NULL,
    MANUFACTURER VARCHAR(100),
    NAME         VARCHAR(255) NOT NULL,
    USERDEFINED  SMALLINT DEFAULT 0 NOT NULL,
    DATA         BLOB SUB_TYPE TEXT,
    MODIFIED     TIMESTAMP
);

INSERT INTO DBVERSION (VERSION, DESCRIPTION, INTRODUCEDBY) VALUES (1, 'Products', 'Database Administration 1.0');
INSERT INTO DBVERSION (VERSION, DESCRIPTION, INTRODUCEDBY) VALUES (2, 'Products keep the time of their last change', 'Database Administration 2.0');

COMMIT;

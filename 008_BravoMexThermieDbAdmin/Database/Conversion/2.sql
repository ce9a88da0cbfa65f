-- Conversion of the thermal product database to version 2: products keep the time of their
-- last change. FbDatabaseConverter runs it and records the version.
ALTER TABLE PRODUCTS ADD MODIFIED TIMESTAMP;

COMMIT;

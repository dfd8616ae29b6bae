-- Drops the datastore's tables (the migration history stays and records the drop).
DROP TABLE IF EXISTS firmwareproducts;
DROP TABLE IF EXISTS firmwares;
DROP TABLE IF EXISTS productidentifiers;
DROP TABLE IF EXISTS documents;
DROP TABLE IF EXISTS productinfos;
DROP TABLE IF EXISTS localisedtexts;
DROP TABLE IF EXISTS version;

-- Datastore schema 1.0: the tables of the datastore's NHibernate mappings (150 src/Mappings), the
-- version row and the migration history.
CREATE TABLE IF NOT EXISTS versionhistory (
    id TEXT NOT NULL PRIMARY KEY,
    name TEXT,
    author TEXT,
    description TEXT,
    migrationdate DATETIME,
    versionfrom TEXT,
    versionto TEXT,
    backuppath TEXT,
    success TEXT,
    exception TEXT,
    lastupdate DATETIME
);

CREATE TABLE version (
    id TEXT NOT NULL PRIMARY KEY,
    suiteversion TEXT,
    datastoreversion TEXT,
    lastupdate DATETIME
);

CREATE TABLE localisedtexts (
    entity TEXT NOT NULL,
    language TEXT NOT NULL,
    textkey TEXT NOT NULL,
    text TEXT,
    lastupdate DATETIME,
    PRIMARY KEY (entity, language, textkey)
);

CREATE TABLE productinfos (
    id TEXT NOT NULL PRIMARY KEY,
    partnumber TEXT,
    typecode TEXT,
    productgroup TEXT,
    productstate INTEGER,
    language TEXT,
    lastupdate DATETIME
);

CREATE TABLE documents (
    id TEXT NOT NULL PRIMARY KEY,
    typeid TEXT,
    groupid TEXT,
    url TEXT,
    documentlocation INTEGER,
    isdeveloperversion INTEGER,
    tags TEXT,
    sha512 TEXT,
    checksum TEXT,
    filename TEXT,
    version TEXT,
    size INTEGER,
    documentdate DATETIME,
    lastupdate DATETIME,
    document BLOB
);

CREATE TABLE productidentifiers (
    documentid TEXT NOT NULL,
    partnumber TEXT NOT NULL,
    typecode TEXT,
    lastupdate DATETIME,
    PRIMARY KEY (documentid, partnumber)
);

CREATE TABLE firmwares (
    id TEXT NOT NULL PRIMARY KEY,
    firmwarereleasestatus INTEGER,
    sha512 TEXT,
    checksum TEXT,
    filename TEXT,
    version TEXT,
    size INTEGER,
    documentdate DATETIME,
    lastupdate DATETIME,
    document BLOB
);

CREATE TABLE firmwareproducts (
    firmwareid TEXT NOT NULL,
    productid TEXT NOT NULL,
    PRIMARY KEY (firmwareid, productid)
);

-- Datastore schema 2.1: indexes for the lookups of the repositories (texts by entity, documents by
-- part number, type and group, firmware by hash).
CREATE INDEX IF NOT EXISTS ix_localisedtexts_entity ON localisedtexts (entity);
CREATE INDEX IF NOT EXISTS ix_productidentifiers_partnumber ON productidentifiers (partnumber);
CREATE INDEX IF NOT EXISTS ix_documents_typeid ON documents (typeid);
CREATE INDEX IF NOT EXISTS ix_documents_groupid ON documents (groupid);
CREATE INDEX IF NOT EXISTS ix_firmwares_sha512 ON firmwares (sha512);
CREATE INDEX IF NOT EXISTS ix_productinfos_partnumber ON productinfos (partnumber);

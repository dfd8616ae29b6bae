-- Datastore schema 1.2. The 1.0 script already creates every table and column the mappings use,
-- so this step records the version only.
SELECT 1;

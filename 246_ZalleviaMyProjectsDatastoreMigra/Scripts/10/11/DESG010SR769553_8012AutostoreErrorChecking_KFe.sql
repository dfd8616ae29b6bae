-- Datastore schema 1.1. What this step changed is not in the checkout; the 1.0 script already
-- creates every table and column the mappings use, so it records the version only.
SELECT 1;

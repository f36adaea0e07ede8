-- The site's own database EVTAVIA: the account sets (账套) that the login page lists, each with its database and
-- edition; the values are DES-encrypted with the DESKey setting, as LoginController reads them.
CREATE TABLE XN_ZTB (firmId nvarchar(100), dbName nvarchar(50), editionName nvarchar(50));

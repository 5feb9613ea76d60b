-- Employersafe database 5.0 to 5.1 (SQL Server and other non-Access databases).
-- Read line by line by SchemaUpgradeEngine.PerformUpgrade and run in one transaction.
ALTER TABLE [version] ADD [upgradedFrom] VARCHAR(255)
UPDATE [version] SET [upgradedFrom] = [versionNumber], [versionNumber] = '5.1' WHERE [description] = 'Employersafe'

using System;
using System.Collections.Generic;
using System.IO;
using Calrinix.SchemaUpgradeEngine;
using Calrinix.Tests;
using Xunit;

namespace SchemaUpgrade.Tests
{
    /// <summary>
    /// The start-up schema check (010) against a fresh database, each test on a database of its own, with
    /// SchemaUpgradeInfo.dat and the DBUpgrade*.sql steps from the program's folder (bin/).
    /// </summary>
    public class SchemaUpgradeTests
    {
        private static readonly string programFolder = Path.GetDirectoryName(new Uri(typeof(SchemaUpgradeEngine).Assembly.CodeBase).LocalPath);
        private static readonly Version programVersion = typeof(SchemaUpgradeEngine).Assembly.GetName().Version;

        [Fact]
        public void FreshDatabaseNeedsNoUpgrade()
        {
            using (FreshDatabase db = new FreshDatabase())
            {
                SchemaUpgradeEngine engine = new SchemaUpgradeEngine(db.ConnectionString);
                Assert.Equal(UpgradeStatus.NotNeeded, engine.CheckAndPerformUpgrade(programVersion, false, programFolder));
            }
        }

        [Fact]
        public void OlderDatabaseRunsTheListedStep()
        {
            using (FreshDatabase db = new FreshDatabase())
            {
                // the database is at 5.0; a program of 5.1 finds it behind and runs DBUpgrade5_0.sql
                List<string> errors = new List<string>();
                SchemaUpgradeEngine engine = new SchemaUpgradeEngine(db.ConnectionString);
                engine.UpgradeErrorEvent += errors.Add;

                UpgradeStatus status = engine.CheckAndPerformUpgrade(new Version(5, 1), false, programFolder);

                Assert.Empty(errors);
                Assert.Equal(UpgradeStatus.UpgradeCompleted, status);
                Assert.Equal("5.1", db.Scalar("SELECT [versionNumber] FROM [version] WHERE [description] = 'Employersafe'"));
                Assert.Equal("5.0", db.Scalar("SELECT [upgradedFrom] FROM [version] WHERE [description] = 'Employersafe'"));
                Assert.Equal(UpgradeStatus.NotNeeded, new SchemaUpgradeEngine(db.ConnectionString).CheckAndPerformUpgrade(new Version(5, 1), false, programFolder));
            }
        }

        [Fact]
        public void FailingStepIsRolledBack()
        {
            using (FreshDatabase db = new FreshDatabase())
            {
                // the step's column is there already, so its ALTER fails and nothing of the step stays
                db.Execute("ALTER TABLE [version] ADD [upgradedFrom] VARCHAR(255)");
                List<string> errors = new List<string>();
                SchemaUpgradeEngine engine = new SchemaUpgradeEngine(db.ConnectionString);
                engine.UpgradeErrorEvent += errors.Add;

                Assert.Equal(UpgradeStatus.UpgradeRequestedAndFailed, engine.CheckAndPerformUpgrade(new Version(5, 1), false, programFolder));
                Assert.Contains(errors, e => e.Contains("rolled back"));
                Assert.Equal("5.0", db.Scalar("SELECT [versionNumber] FROM [version] WHERE [description] = 'Employersafe'"));
            }
        }

        [Fact]
        public void DatabaseNewerThanProgramIsAnError()
        {
            using (FreshDatabase db = new FreshDatabase())
            {
                SchemaUpgradeEngine engine = new SchemaUpgradeEngine(db.ConnectionString);
                Assert.Equal(UpgradeStatus.Error, engine.CheckAndPerformUpgrade(new Version(4, 9), false, programFolder));
            }
        }
    }
}

using System;
using System.IO;
using Calrinix.Ado;
using Calrinix.Data.Enums;
using Calrinix.DataTransfer;
using Calrinix.DataTransfer.DataTransferService;
using Calrinix.Tests;
using Xunit;

namespace DataTransfer.Tests
{
    /// <summary>
    /// DataTransferManager (006) against the data transfer stand-in (stubs/DataTransferServer) started on the address
    /// of the program's setting, with a fresh database whose stationery folder is a folder of the test's own.
    /// </summary>
    public class DataTransferTests : IDisposable
    {
        private readonly FreshDatabase db = new FreshDatabase();
        private readonly DataTransferServer.DataTransferServer server;
        private readonly string stationeryFolder;
        private readonly AdoConnectionManager ado;

        public DataTransferTests()
        {
            server = new DataTransferServer.DataTransferServer(new Listener().Url, Path.Combine(db.Folder, "server"));
            server.Start();
            stationeryFolder = Path.Combine(db.Folder, "Stationery");
            db.Execute("UPDATE [documentSettings] SET [stationeryLocation] = '" + stationeryFolder + "'");
            ado = new AdoConnectionManager(db.ConnectionString);
        }

        public void Dispose()
        {
            server.Dispose();
            db.Dispose();
        }

        [Fact]
        public void SentDataIsDownloadedBack()
        {
            using (DataTransferManager manager = new DataTransferManager())
            {
                Assert.True(manager.AttemptSend(ado, CalrinixDataTransferType.StationeryPackDownloads, "<letters>offer</letters>", true));
            }
            // the stand-in keeps the client's data under its client id; Dispose logged the end of the transfer
            Assert.Contains("ended", File.ReadAllText(Path.Combine(server.DataFolder, "1001", "transfers.log")));

            Exception exception;
            using (DataTransferManager manager = new DataTransferManager())
            {
                Assert.True(manager.AttemptDownload(ado, null, DataTransferType.Downloads, out exception));
            }
            Assert.Null(exception);
            string[] files = Directory.GetFiles(stationeryFolder);
            Assert.Single(files);
            Assert.Equal("<letters>offer</letters>", File.ReadAllText(files[0]));
        }

        [Fact]
        public void FileOfferedWithTheSameTimeIsNotFetchedAgain()
        {
            using (DataTransferManager manager = new DataTransferManager())
            {
                manager.AttemptSend(ado, CalrinixDataTransferType.StationeryPackDownloads, "<letters>offer</letters>", true);
                manager.AttemptDownload(ado, null, DataTransferType.Downloads);
                string file = Directory.GetFiles(stationeryFolder)[0];
                DateTime offered = File.GetLastWriteTimeUtc(file);
                File.WriteAllText(file, "edited here");
                File.SetLastWriteTimeUtc(file, offered.AddSeconds(30));

                Assert.True(manager.AttemptDownload(ado, null, DataTransferType.Downloads));
                Assert.Equal("edited here", File.ReadAllText(file));
            }
        }

        [Fact]
        public void InvalidClientIdSendsNothing()
        {
            db.Execute("UPDATE [ftpSettings] SET [clientID] = 'abc'");
            Exception exception;
            using (DataTransferManager manager = new DataTransferManager())
            {
                Assert.False(manager.AttemptSend(ado, CalrinixDataTransferType.CalrinixDefault, "<data/>", false, out exception));
            }
            Assert.Contains("Invalid client id", exception.Message);
            Assert.Empty(Directory.GetFileSystemEntries(server.DataFolder));
        }
    }
}

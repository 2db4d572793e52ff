/*
 * Checks three ways of writing a transaction log through TransactionLogService: plain messages
 * sent through the Host, instrument data written to disk, and uploaded job documents. Each test
 * inserts a source system with a fresh user name and password first. It then expects a wrong
 * password to be refused with nothing logged or written, and the right one to produce a log id.
 * Files are written to fresh temporary folders, and where they land is read back by building the
 * path from the returned log id or from the job name. Write failures are expected on the log's
 * ErrorMessage rather than as an exception.
 */
using System;
using System.IO;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BraveNor.LIMS.Tests
{
    /// <summary>Transaction logs: messages are logged, and instrument data and uploaded documents are written where their records say; the forms that take a user name and password log nothing for one that matches no source system.</summary>
    [Collection("db")]
    public class AdminTransactionLogTests
    {
        [Fact]
        public void AMessageIsLoggedFromTheHost()
        {
            // With only the message and format, the call runs without credentials; the asserts
            // expect source system TOCM and division 3 as defaults.
            var (code, output) = SliceServiceTests.Host("TransactionLogService", "ProcessTransaction", "\"<order/>\"", "\"XML\"");
            // Exit code 0 means success, and the Host's printed output is then the new log id.
            Assert.Equal(0, code);
            TransactionLogSO log = new TransactionLogService().GetTransactionLogByTransactionLogID(long.Parse(output.Trim()));
            Assert.Equal(("<order/>", "TOCM", 3), (log.Message, log.SourceSystemName, log.DivisionID));

            // A GUID-based user name keeps this source system from matching rows left in the
            // shared database by earlier runs.
            string user = "tl-" + Guid.NewGuid().ToString("N");
            new SourceSystemService().InsertSourceSystem(new SourceSystemSO { SourceSystemName = "ERP", UserName = user, UserPassward = "pw", Active = true });
            // A wrong password gives exit code 1 for both the long ProcessTransaction form and
            // OMSProcessTransaction.
            Assert.Equal(1, SliceServiceTests.Host("TransactionLogService", "ProcessTransaction", "\"<order/>\"", "\"XML\"", "\"Inbound\"", "\"ERP\"", "4", "2", "\"" + user + "\"", "\"wrong\"").Item1);
            Assert.Equal(1, SliceServiceTests.Host("TransactionLogService", "OMSProcessTransaction", "\"<order/>\"", "\"XML\"", "\"Inbound\"", "\"" + user + "\"", "\"wrong\"").Item1);
            (code, output) = SliceServiceTests.Host("TransactionLogService", "ProcessTransaction", "\"<order/>\"", "\"XML\"", "\"Inbound\"", "\"ERP\"", "4", "2", "\"" + user + "\"", "\"pw\"");
            Assert.Equal(0, code);
            log = new TransactionLogService().GetTransactionLogByTransactionLogID(long.Parse(output.Trim()));
            // With valid credentials, the source system name and division come from the arguments,
            // here ERP and 4.
            Assert.Equal(("<order/>", "ERP", 4), (log.Message, log.SourceSystemName, log.DivisionID));
            (code, output) = SliceServiceTests.Host("TransactionLogService", "OMSProcessTransaction", "\"<order/>\"", "\"XML\"", "\"Inbound\"", "\"" + user + "\"", "\"pw\"");
            Assert.Equal(0, code);
            log = new TransactionLogService().GetTransactionLogByTransactionLogID(long.Parse(output.Trim()));
            // OMSProcessTransaction takes no source system or division arguments, yet the log is
            // expected to carry OMS and division 5.
            Assert.Equal(("<order/>", "OMS", 5), (log.Message, log.SourceSystemName, log.DivisionID));
        }

        [Fact]
        public void InstrumentDataGoesToTheInstrumentsFolderOrItsFailureIsLogged()
        {
            // A unique temporary folder lets Directory.GetFiles check exactly what this test
            // wrote.
            string folder = Path.Combine(Path.GetTempPath(), "lims-instrument-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            InstrumentSO instrument = new InstrumentService().InsertInstrument(new InstrumentSO { InstrumentName = "ICP", FilePath = folder, Active = true });
            var logs = new TransactionLogService();
            string user = "tl-" + Guid.NewGuid().ToString("N");
            new SourceSystemService().InsertSourceSystem(new SourceSystemSO { SourceSystemName = "ICP", UserName = user, UserPassward = "pw", Active = true });

            // Called directly rather than through the Host, a wrong password surfaces as
            // UnauthorizedAccessException, and the next line checks that no file was written.
            Assert.Throws<UnauthorizedAccessException>(() => logs.InstrumentDataProcess("Cu,0", "CSV", "Result", "ICP", 16, 2, 8317, 0, "Instrument", instrument.InstrumentID.ToString(), user, "wrong"));
            Assert.Empty(Directory.GetFiles(folder));
            long id = logs.InstrumentDataProcess("Cu,1.5", "CSV", "Result", "ICP", 17, 2, 8317, 0, "Instrument", instrument.InstrumentID.ToString(), user, "pw");
            // The file is named by the new log id with a .txt extension and placed in the
            // instrument's FilePath.
            Assert.Equal("Cu,1.5", File.ReadAllText(Path.Combine(folder, id + ".txt")));
            TransactionLogSO log = logs.GetTransactionLogByTransactionLogID(id);
            // The external transaction number 17 is stored as the string "17", ProcessedBy is the
            // service name, and a successful write leaves ErrorMessage null.
            Assert.Equal(("17", "TransactionLogService", null), (log.ExternalTransactionID, log.ProcessedBy, log.ErrorMessage));

            string parsed = Directory.CreateDirectory(Path.Combine(folder, "parsed")).FullName;
            // A workflow for this instrument at location 8318 points at a file parser, so data
            // sent for that location goes to the parser's SourcePath instead of the instrument
            // folder.
            int parser = new FileParserService().InsertFileParser(new FileParserSO { SourcePath = parsed, SourceFileType = "*.csv" }).FileParserID;
            new InstrumentWorkflowService().InsertInstrumentWorkflow(new InstrumentWorkflowSO { InstrumentID = instrument.InstrumentID, LocationID = 8318, FileParserID = parser, Active = true });
            long viaParser = logs.InstrumentDataProcess("Fe,2", "CSV", "Result", "ICP", 19, 2, 8318, 0, "Instrument", instrument.InstrumentID.ToString(), user, "pw");
            // Here the file is expected as id plus .csv, which matches the parser's *.csv type,
            // where the plain instrument path used .txt.
            Assert.Equal("Fe,2", File.ReadAllText(Path.Combine(parsed, viaParser + ".csv")));

            // The instrument is pointed at a folder that was never created, so the write fails.
            instrument.FilePath = Path.Combine(folder, "missing");
            new InstrumentService().UpdateInstrument(instrument);
            // The failed write still returns a log id instead of throwing, and the error text is
            // recorded on that log.
            long failed = logs.InstrumentDataProcess("x", "CSV", "Result", "ICP", 18, 2, 8317, 0, "Instrument", instrument.InstrumentID.ToString(), user, "pw");
            Assert.StartsWith("Error while writing file", logs.GetTransactionLogByTransactionLogID(failed).ErrorMessage);
        }

        [Fact]
        public void AnUploadedJobDocumentIsStoredUnderTheJobsFolder()
        {
            // The root folder is not created here; the Job/JobName folder under it is expected to
            // exist only after a successful upload.
            string root = Path.Combine(Path.GetTempPath(), "lims-docs-" + Guid.NewGuid().ToString("N"));
            JobSO job = new JobService().InsertJob(new JobSO { JobName = "DOC" + Guid.NewGuid().ToString("N").Substring(0, 6), LocationID = 77 });
            // The DocumentUploaderDirectory setting for location 77 supplies the root the uploader
            // writes under.
            new CommonService().InsertPrepAdmin(new PrepAdminSO { LocationID = 77, PrepKey = "DocumentUploaderDirectory", PrepValue = root });
            var logs = new TransactionLogService();
            string user = "tl-" + Guid.NewGuid().ToString("N");
            new SourceSystemService().InsertSourceSystem(new SourceSystemSO { SourceSystemName = "Portal", UserName = user, UserPassward = "pw", Active = true });

            // The file name Job_JobName.pdf names the job; with a wrong password the call throws
            // and no job folder appears.
            Assert.Throws<UnauthorizedAccessException>(() => logs.DocumentDataProcess("AQID", "PDF", "Document", "Portal", 4, 2, 77, 0, "Job", "0", user, "wrong", "Job_" + job.JobName + ".pdf"));
            Assert.False(Directory.Exists(Path.Combine(root, "Job", job.JobName)));
            long id = logs.DocumentDataProcess(Convert.ToBase64String(new byte[] { 1, 2, 3 }), "PDF", "Document", "Portal", 5, 2, 77, 0, "Job", "0", user, "pw", "Job_" + job.JobName + ".pdf");
            Assert.Null(logs.GetTransactionLogByTransactionLogID(id).ErrorMessage);
            // The stored file name is only checked for its .pdf ending, and the folder must hold
            // exactly one file with the decoded bytes 1, 2, 3.
            string stored = Assert.Single(Directory.GetFiles(Path.Combine(root, "Job", job.JobName)));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(stored));
            Assert.EndsWith(".pdf", stored);

            // A file name naming no existing job still returns a log id, and the log records "Path
            // is NULL or Empty" instead of throwing.
            long unknown = logs.DocumentDataProcess("AQID", "PDF", "Document", "Portal", 6, 2, 77, 0, "Job", "0", user, "pw", "Job_NOSUCHJOB.pdf");
            Assert.Equal("Path is NULL or Empty", logs.GetTransactionLogByTransactionLogID(unknown).ErrorMessage);
        }
    }
}

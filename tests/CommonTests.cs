/*
 * Calls PELTANIXCommon's static helpers and the destination types directly, without opening a
 * form. It checks e-mail and path validation, the XML round trip of each destination type, and the
 * daily activity log file.
 */
using System;
using System.Configuration;
using System.IO;
using PELTANIX.VUE.Scheduler.Types;
using Xunit;

namespace Scheduler.Tests
{
    /// <summary>
    /// Being in the UI collection keeps xUnit from running these tests alongside the form tests.
    /// This matters because the log test changes the process-wide current directory.
    /// </summary>
    [Collection("UI")]
    public class CommonTests
    {
        [Fact]
        public void EmailAddressesAreCheckedOneAtATime()
        {
            Assert.True(PELTANIXCommon.ValidateEmailAddress("ops.team@example.com"));
            Assert.False(PELTANIXCommon.ValidateEmailAddress("ops@example"));
            // A semicolon-joined list is checked as a single address and fails, so several
            // addresses must be split before they are validated.
            Assert.False(PELTANIXCommon.ValidateEmailAddress("a@example.com;b@example.com"));
        }

        [Fact]
        public void DiskPathMustBeAFullPathWithoutReservedCharacters()
        {
            // An empty result means the path passed. Any other result is the failure message,
            // which is only checked here for being non-empty.
            Assert.Equal(string.Empty, PELTANIXCommon.ValidateFilenameandPath("/var/reports"));
            Assert.NotEqual(string.Empty, PELTANIXCommon.ValidateFilenameandPath("reports"));
            Assert.NotEqual(string.Empty, PELTANIXCommon.ValidateFilenameandPath("/var/re|ports"));
        }

        [Fact]
        public void DestinationsComeBackFromTheirSourceXml()
        {
            // The body contains XML markup characters, so the round trip shows they come back
            // unchanged. The empty BCC also comes back empty rather than null.
            Email email = new Email { EmailTo = "a@example.com", EmailCC = "b@example.com", EmailBCC = "", EmailSubject = "Sales", EmailBody = "Attached <report> & notes" };
            Email read = email.ReadEmailtypeXMl(email.ConvertEmailXml(email));
            Assert.Equal(new[] { "a@example.com", "b@example.com", "", "Sales", "Attached <report> & notes" }, new[] { read.EmailTo, read.EmailCC, read.EmailBCC, read.EmailSubject, read.EmailBody });

            FTP ftp = new FTP { FtpAddress = "ftp.example.com", FtpFolder = "/in", FtpUserName = "u", FtpPassWord = "p" };
            FTP readFtp = ftp.ReadFTPtypeXMl(ftp.ConvertFTPXml(ftp));
            Assert.Equal(new[] { "ftp.example.com", "/in", "u", "p" }, new[] { readFtp.FtpAddress, readFtp.FtpFolder, readFtp.FtpUserName, readFtp.FtpPassWord });
            Assert.Equal("/out", new Disk().ReadDisktypeXMl(new Disk().ConvertDiskXml(new Disk { PathName = "/out" })).PathName);
            Assert.Equal("Office", new Printer().ReadPrintertypeXMl(new Printer().ConvertPrinterXml(new Printer { PrinterName = "Office" })).PrinterName);
            // Null XML gives an Email whose fields stay null, with no exception.
            Assert.Null(new Email().ReadEmailtypeXMl(null).EmailTo);
        }

        [Fact]
        public void ActivityGoesToTheDaysLogFile()
        {
            // The log is opened by a bare file name, so the current directory is set to the test
            // output folder where the file is read back.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string log = "Scheduler" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
            // Deleting the day's file first means the check reads only what this call writes.
            File.Delete(log);
            new PELTANIXCommon().LogActivity("frmTest:Check", new InvalidOperationException("went wrong"));
            Assert.Contains("frmTest:Check System.InvalidOperationException: went wrong", File.ReadAllText(log));
        }
    }
}

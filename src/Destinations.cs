using System.IO;
using System.Xml.Serialization;

namespace PELTANIX.VUE.Scheduler.Types
{
    /// <summary>
    /// Turns a step's destination into the XML kept in JobStepsType.Source and back. An empty
    /// Source reads as an empty destination.
    /// </summary>
    public static class DestinationXml
    {
        /// <summary>
        /// XmlSerializer writes T's public read/write properties under a root element named after
        /// the type. A null string property gets no element at all, so it reads back as null.
        /// </summary>
        public static string Write<T>(T destination)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, destination);
            return writer.ToString();
        }

        public static T Read<T>(string xml) where T : new()
        {
            // Null is treated like empty. A step with no Source yet gives a new T whose string
            // fields are all null.
            if (string.IsNullOrEmpty(xml))
                return new T();
            // Malformed text, or text whose root element is not T's, makes Deserialize throw
            // InvalidOperationException.
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }
    }

    /// <summary>
    /// The stored Source text uses the class name as its root element. Renaming this class or a
    /// property makes existing Source text unreadable.
    /// </summary>
    public class Email
    {
        public string EmailTo { get; set; }
        public string EmailCC { get; set; }
        public string EmailBCC { get; set; }
        public string EmailSubject { get; set; }
        public string EmailBody { get; set; }

        /// <summary>
        /// Serializes the argument, not this instance. The same holds for the other Convert and
        /// Read helpers below.
        /// </summary>
        public string ConvertEmailXml(Email email) { return DestinationXml.Write(email); }
        public Email ReadEmailtypeXMl(string xml) { return DestinationXml.Read<Email>(xml); }
    }

    public class FTP
    {
        public string FtpAddress { get; set; }
        public string FtpFolder { get; set; }
        public string FtpUserName { get; set; }
        public string FtpPassWord { get; set; }

        public string ConvertFTPXml(FTP ftp) { return DestinationXml.Write(ftp); }
        public FTP ReadFTPtypeXMl(string xml) { return DestinationXml.Read<FTP>(xml); }
    }

    public class Disk
    {
        public string PathName { get; set; }

        public string ConvertDiskXml(Disk disk) { return DestinationXml.Write(disk); }
        public Disk ReadDisktypeXMl(string xml) { return DestinationXml.Read<Disk>(xml); }
    }

    public class Printer
    {
        public string PrinterName { get; set; }

        public string ConvertPrinterXml(Printer printer) { return DestinationXml.Write(printer); }
        public Printer ReadPrintertypeXMl(string xml) { return DestinationXml.Read<Printer>(xml); }
    }
}

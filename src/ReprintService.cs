/*
 * Sends raw data to a named Windows printer through the print spooler API, and defines
 * XML-serializable classes that describe a sample label job. SendStringToPrinter turns a string
 * into an unmanaged ANSI buffer and passes it to SendBytesToPrinter. That method opens the
 * printer, starts a document and a page, and writes the buffer. It then ends each step in reverse
 * order and reports the Win32 error code as text. The label classes carry only data: job settings
 * plus a list of samples, each holding key and value pairs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    internal class RawPrinterHelper
    {
        /// <summary>
        /// Sequential layout with ANSI string pointers lets the marshaller pass this class as the
        /// document info structure that StartDocPrinter expects. pOutputFile is never assigned
        /// here, so it stays null.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        public class DOCINFOA
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
            public string pDocName;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
            public string pOutputFile;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]
            public string pDataType;
        }

        #region EXTERN FUNCTION
        /// <summary>
        /// The A entry points with CharSet.Ansi take narrow strings, matching the LPStr fields
        /// above. SetLastError lets Marshal.GetLastWin32Error read each call's failure code.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern bool OpenPrinter([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [System.Runtime.InteropServices.DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        [System.Runtime.InteropServices.DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStruct)] DOCINFOA di);

        [System.Runtime.InteropServices.DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [System.Runtime.InteropServices.DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        [System.Runtime.InteropServices.DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        [System.Runtime.InteropServices.DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);

        #endregion

        // SendBytesToPrinter()
        // When the function is given a printer name and an unmanaged array
        // of bytes, the function sends those bytes to the print queue.
        // Returns the last Win32 error code as a string ("0" on success).
        public static string SendBytesToPrinter(string szPrinterName, IntPtr pBytes, Int32 dwCount, string dataType)
        {
            // dwError stays 0 unless a step fails. bSuccess is set only by WritePrinter, so it is
            // true only when the write call itself returned true.
            Int32 dwError = 0, dwWritten = 0;
            IntPtr hPrinter = new IntPtr(0);
            bool bSuccess = false;
            // A null name returns a message instead of a numeric code, so the result is not always
            // a number.
            if (szPrinterName == null)
            {
                return "Printer name should be passed";
            }
            DOCINFOA di = new DOCINFOA();
            di.pDocName = "OblavanLIMS Document - WCF";
            di.pDataType = dataType;
            // Normalize applies Unicode form C before the name is marshalled as ANSI. Each End or
            // Close call below runs only when its matching Start or Open succeeded, so the page,
            // document and handle are released in reverse order.
            if (OpenPrinter(szPrinterName.Normalize(), out hPrinter, IntPtr.Zero))
            {
                // Level 1 tells the spooler that di is the document info structure carrying the
                // name, output file and data type.
                if (StartDocPrinter(hPrinter, 1, di))
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        bSuccess = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
                        // The error is read at once, before the End and Close calls replace it.
                        if (!bSuccess)
                        {
                            dwError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
                        }
                        EndPagePrinter(hPrinter);
                    }
                    else
                    {
                        // When StartPagePrinter fails, its own error code is recorded here, so the
                        // check after ClosePrinter does not read the error again.
                        dwError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
                    }
                    EndDocPrinter(hPrinter);
                }
                else
                {
                    dwError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
                }
                ClosePrinter(hPrinter);
            }
            if (!bSuccess && dwError == 0)
            {
               // Only OpenPrinter's failure is left to read here; no spooler call follows it.
               dwError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
            }
            return dwError.ToString(); // getlastwin32error value description take from here "https://docs.microsoft.com/en-us/windows/win32/debug/system-error-codes"
        }
        // When the function is given a string and a printer name,
        // the function sends the string to the printer as raw bytes.
        public static string SendStringToPrinter(string szPrinterName, string szString, string dataType)
        {
            // Example: for "ABC" the count is 3, so the terminating null that
            // StringToCoTaskMemAnsi appends is not sent. A null string throws at Length before any
            // memory is allocated.
            IntPtr pBytes;
            Int32 dwCount;
            // How many characters are in the string?
            dwCount = szString.Length;
            // Assume that the printer is expecting ANSI text, and then convert
            // the string to ANSI text.
            pBytes = System.Runtime.InteropServices.Marshal.StringToCoTaskMemAnsi(szString);
            // Send the converted ANSI string to the printer.
            string bRet = SendBytesToPrinter(szPrinterName, pBytes, dwCount, dataType);
            // The buffer is freed only after SendBytesToPrinter has returned, because WritePrinter
            // reads directly from this unmanaged memory.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pBytes);
            return bRet;
        }
    }
    // XML SERIALIZABLE CLASS
    #region XML CLASS

    [XmlRoot("JobSampleLabel")]
    public class JobSampleLabel
    {
        /// <summary>
        /// JobSampleLabel holds LabelSetting and a SAMPLES wrapper. Each SAMPLE holds an id and a
        /// SAMPLEDATA_LIST wrapper of SAMPLEDATA key and value pairs.
        /// </summary>
        [XmlElement("LabelSetting")]
        public LabelSettingXML LabelSetting { get; set; }
        /// <summary>
        /// XmlArray names the wrapper element and XmlArrayItem names each entry, so the list
        /// appears as a SAMPLES element containing SAMPLE elements.
        /// </summary>
        [XmlArray("SAMPLES")]
        [XmlArrayItem("SAMPLE")]
        public List<SAMPLE> SAMPLELIST { get; set; }
    }

    /// <summary>
    /// When these classes are nested, the member's XmlElement or XmlArrayItem name decides the
    /// element name. This XmlRoot applies only when the class is serialized on its own.
    /// </summary>
    [XmlRoot("LabelSetting")]
    public class LabelSettingXML
    {
        [XmlElement("LIMS_JOB_NUMBER")]
        public string LIMS_JOB_NUMBER { get; set; }

        [XmlElement("PRINTER_NAME")]
        public string PRINTER_NAME { get; set; }

        [XmlElement("PRINTING_MODE")]
        public string PRINTING_MODE { get; set; }

        [XmlElement("TARGET_PRINTER_TEMPLATE")]
        public string TARGET_PRINTER_TEMPLATE { get; set; }
    }
    [XmlRoot("SAMPLE")]
    public class SAMPLE
    {
        [XmlElement("LIMS_SAMPLE_ID")]
        public string LIMS_SAMPLE_ID { get; set; }

        [XmlArray("SAMPLEDATA_LIST")]
        [XmlArrayItem("SAMPLEDATA")]
        public List<SAMPLEDATA> SAMPLEDATA_LIST { get; set; }
    }
    [XmlRoot("SAMPLEDATA")]
    public class SAMPLEDATA
    {
        /// <summary>
        /// Keys and values are both plain strings, so any typing of a value is left to whatever
        /// reads it.
        /// </summary>
        [XmlElement("SAMPLEDATA_KEY")]
        public string SAMPLEDATA_KEY { get; set; }

        [XmlElement("SAMPLEDATA_VALUE")]
        public string SAMPLEDATA_VALUE { get; set; }
    }
   
    #endregion
}

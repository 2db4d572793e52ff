/*
 * Fills a stored spreadsheet template with report data and produces the result either as a file at
 * a caller-given path or as a byte array on a result object. Each public entry point first loads
 * the template bytes by ID. It then calls RetrieveExportData, which builds a map from data source
 * name to a list of rows, each row being a field-name-to-string dictionary. That map goes to a
 * writer, which walks the sheet definitions and puts values into cells through SetCellValue. Row
 * data comes either straight from the caller's inputs and predefined values, or from a stored
 * procedure run through GetGenericDataFromSP. The file-based path writes the template to a
 * temporary file beside the output, and the writer deletes that file in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BraveNor.LIMS.ServiceObjects;
using Infragistics.Documents.Excel;
using BraveNor.LIMS.BusinessServices;
using System.IO;
using BraveNor.Utilities;
using System.Data;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so every call builds its own service objects and temporary names, and calls
    /// do not share state.
    /// </summary>
    public class ExcelTemplateExportService
    {
        /// <summary>
        /// Produces the filled workbook at outputFile and returns the writer's result, which is
        /// true on success; any failure is logged and rethrown rather than turned into false.
        /// </summary>
        public bool Generate(int reportExportTemplateID, string outputFile, Dictionary<string, string> allInputs , Dictionary<string, string> predefinedData, XMLWorkBookSO xmlWorkBook)
        {
            try
            {
                ReportExportTemplateSO reportExportTemplateSO = new ReportExportTemplateService().GetReportExportTemplateByID(reportExportTemplateID);

                // The temporary template goes in the output file's own folder, named by a fresh
                // GUID and given the output's extension. For example, output "D:\reports\r.xlsx"
                // gives "D:\reports\<guid>.xlsx".
                string folder = Path.GetDirectoryName(outputFile);
                string extension = Path.GetExtension(outputFile);
                string tempFileName = Guid.NewGuid().ToString();

                string tempFilePath = string.Format("{0}\\{1}{2}", folder, tempFileName, extension);

                // All work on the temporary and output files happens inside this using block, so
                // the connection object stays alive until the writer has saved and deleted the
                // temporary file.
                using (ConnectNetwork cn = ConnectNetwork.NegotiateServerConnection(tempFilePath, false, false))
                {
                    // Clears any file already at the temporary path before the template bytes are
                    // written there.
                    if (File.Exists(tempFilePath))
                    {
                        File.Delete(tempFilePath);
                    }
                    // Save Bytes to file!!
                    Byte[] contentInbyteforma = reportExportTemplateSO.TemplateFile;

                    // The template must be on disk before GenerateOutputWithInfra runs, because
                    // that method loads the workbook from this path.
                    File.WriteAllBytes(tempFilePath, contentInbyteforma);

                    // Data is gathered after the template is written, and only data sources named
                    // in the workbook definition are queried.
                    Dictionary<string, List<Dictionary<string, string>>> allExportData = RetrieveExportData(xmlWorkBook, allInputs, predefinedData);
                    // The writer deletes tempFilePath in its finally block, so this method does no
                    // cleanup of its own on either success or failure.
                    return GenerateOutputWithInfra(tempFilePath, outputFile, xmlWorkBook, allExportData);
                }
            }
            catch (Exception exp)
            {
                // Logs with a fixed context string and rethrows with the original stack, so
                // callers still see the real exception.
                BVLogger.LogException("Error in OblavanServiceLibrary ExcelTemplateExportService.Generate()-> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        /// <summary>
        /// A stream-based version of Generate. It never touches disk for the template or the
        /// output, and returns the filled workbook bytes in ReportData with IsSuccess set. If the
        /// writer throws, the exception is logged and rethrown, and no result object is returned.
        /// </summary>
        public ReportObjectSO GenerateWithReturn(int reportExportTemplateID, string outputFile, Dictionary<string, string> allInputs, Dictionary<string, string> predefinedData, XMLWorkBookSO xmlWorkBook)
        {
            try
            {
                ReportExportTemplateSO reportExportTemplateSO = new ReportExportTemplateService().GetReportExportTemplateByID(reportExportTemplateID);

                // Wraps the template bytes in a stream positioned at the start, which
                // Workbook.Load reads from.
                using (var tempReportMemoryStream = new MemoryStream(reportExportTemplateSO.TemplateFile))
                {
                    Dictionary<string, List<Dictionary<string, string>>> allExportData = RetrieveExportData(xmlWorkBook, allInputs, predefinedData);
                    ReportObjectSO reportResult = new ReportObjectSO();
                    // The result stream lives only for the writer call, because the writer copies
                    // its contents into reportResult.ReportData with ToArray before it is
                    // disposed.
                    using (var resultOutputStream = new MemoryStream())
                    {
                        GenerateOutputWithInfraByStream(tempReportMemoryStream, resultOutputStream, xmlWorkBook, allExportData, reportResult);
                    }
                    return reportResult;
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ExcelTemplateExportService.Generate()-> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        private bool GenerateOutput(string tempFilePath, string outputFile, XMLWorkBookSO xmlWorkBook, Dictionary<string, List<Dictionary<string, string>>> allData)
        {
            return false;
        }

        /// <summary>
        /// Copies cell values, not formats, from one named sheet to another named sheet in a second
        /// file, then saves the destination file in place. Any exception, such as a missing file or
        /// an unknown sheet name, is swallowed and reported as false.
        /// </summary>
        public bool CopySheet(string sourceFile, string sourceSheet, string destinationFile, string destinationSheet)
        {
            try
            {
                Workbook sourceWorkbook = Workbook.Load(sourceFile);
                Workbook destinationWorkbook = Workbook.Load(destinationFile);

                Worksheet srcSheet = sourceWorkbook.Worksheets[sourceSheet];
                Worksheet destSheet = destinationWorkbook.Worksheets[destinationSheet];

                // Only rows and cells that the source sheet already holds are visited, and each
                // value lands at the same row and column index in the destination.
                foreach (WorksheetRow ws in srcSheet.Rows)
                {
                    WorksheetRow targetRow = destSheet.Rows[ws.Index];
                    foreach (WorksheetCell wscell in ws.Cells)
                    {
                        targetRow.Cells[wscell.ColumnIndex].Value = wscell.Value;
                    }
                }

                // Overwrites destinationFile; the source file is only read.
                destinationWorkbook.Save(destinationFile);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a new cell format owned by the target workbook, carrying the source format's
        /// settings.
        /// </summary>
        private static IWorksheetCellFormat CreateFormatCopy(Workbook workbook, IWorksheetCellFormat sourceCellFormat)
        {
            IWorksheetCellFormat targetCellFormat = workbook.CreateNewWorksheetCellFormat();
            targetCellFormat.SetFormatting(sourceCellFormat);
            return targetCellFormat;
        }

        /// <summary>
        /// Loads the template from tempFilePath and writes each configured data source into its
        /// sheet using one of two placement strategies. It then saves either to outputFile or, when
        /// reportResult is given, to a byte array on that object. It returns true only after the
        /// save; errors are rethrown.
        /// </summary>
        private static bool GenerateOutputWithInfra(string tempFilePath, string outputFile, XMLWorkBookSO xmlWorkBook, Dictionary<string, List<Dictionary<string, string>>> allData, ReportObjectSO reportResult = null)
        {
            bool flag = false;
            try
            {
                Workbook book = Workbook.Load(tempFilePath);
                // Calculations are suspended so that formulas are not recalculated after every
                // single cell write during the fill.
                book.SuspendCalculations();

                WorksheetCollection allWorksheets = book.Worksheets;
                // The sheet definitions drive the fill; data sources with no matching sheet
                // definition are never written.
                foreach (XMLWorkSheetSO xmlWorkSheet in xmlWorkBook.WorkSheets)
                {
                    string dataSourceName = xmlWorkSheet.DataSourceName;

                    // A sheet whose data source is missing from allData is left exactly as the
                    // template had it.
                    if (allData.ContainsKey(dataSourceName))
                    {
                        // WorkSheetIndex counts from 1, so a value of 1 selects Worksheets[0], and
                        // a value of 0 or beyond the sheet count throws.
                        Worksheet sheet = allWorksheets[xmlWorkSheet.WorkSheetIndex - 1];
                        List<Dictionary<string, string>> dataList = allData[dataSourceName];
                        // The strategy names are matched case-sensitively; a sheet with any other
                        // strategy value gets no writes.
                        if (xmlWorkSheet.DataExportStrategy == "RowByRow")
                        {
                            // RowByRow writes one spreadsheet row per data row, starting at
                            // StartRowIndex or at row 2 when it is null. With a null start and
                            // three data rows, the rows used are 2, 3 and 4.
                            int rowIndex = xmlWorkSheet.StartRowIndex ?? 2;

                            foreach (Dictionary<string, string> allValues in dataList)
                            {
                                foreach (XMLOutputSO xmlOutput in xmlWorkSheet.Outputs)
                                {
                                    if (allValues.ContainsKey(xmlOutput.FieldName))
                                    {
                                        // ColumnNumber is joined with the row number into an
                                        // A1-style cell name, so it must hold column letters. For
                                        // example, "C" and 5 give "C5".
                                        string cellName = string.Format("{0}{1}", xmlOutput.ColumnNumber, rowIndex);
                                        WorksheetCell cell = sheet.GetCell(cellName);

                                        string fieldValue = allValues[xmlOutput.FieldName];
                                        SetCellValue(cell, fieldValue, xmlOutput.FieldDataType);
                                    }
                                }
                                // The row counter advances for every data row, even one whose
                                // fields matched no output, so such a row leaves a gap in the
                                // sheet.
                                rowIndex++;
                            }
                        }
                        else if (xmlWorkSheet.DataExportStrategy == "SpecificCell")
                        {
                            // SpecificCell sends every data row to the same fixed cells. When
                            // several rows carry the same field, the last one written stays in the
                            // cell.
                            foreach (Dictionary<string, string> allValues in dataList)
                            {
                                foreach (XMLOutputSO xmlOutput in xmlWorkSheet.Outputs)
                                {
                                    if (allValues.ContainsKey(xmlOutput.FieldName))
                                    {
                                        // An output with no RowIndex has no fixed cell under this
                                        // strategy and is skipped.
                                        if (xmlOutput.RowIndex.HasValue)
                                        {
                                            string cellName = string.Format("{0}{1}", xmlOutput.ColumnNumber, xmlOutput.RowIndex.Value);
                                            WorksheetCell cell = sheet.GetCell(cellName);

                                            string fieldValue = allValues[xmlOutput.FieldName];

                                            SetCellValue(cell, fieldValue, xmlOutput.FieldDataType);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }




                // When a result object is given, outputFile only supplies the extension. The
                // workbook is saved to a GUID-named file in the application base directory, read
                // back into ReportData, and then deleted.
                if (reportResult != null)
                {

                    string extension = Path.GetExtension(outputFile);
                    string tempFileName = Guid.NewGuid().ToString();

                    string folderName = AppDomain.CurrentDomain.BaseDirectory;

                    // For example, an outputFile ending in ".xlsx" gives "<base
                    // directory>\<guid>_out.xlsx".
                    string outTempFilePath = string.Format("{0}\\{1}_out{2}", folderName, tempFileName, extension);

                    book.Save(outTempFilePath);
                    reportResult.ReportData = File.ReadAllBytes(outTempFilePath);
                    File.Delete(outTempFilePath);
                    reportResult.IsSuccess = true;
                }
                else
                {
                    // Without a result object, the filled workbook is written directly to
                    // outputFile.
                    book.Save(outputFile);
                }
                flag = true;

            }
            catch (Exception exp)
            {
                flag = false;
                throw exp;
            }
            finally
            {

                // The temporary template is deleted whether the fill succeeded or threw, so
                // callers must not reuse tempFilePath afterwards.
                File.Delete(tempFilePath);
            }

            return flag;
        }

        /// <summary>
        /// Performs the same fill as the file-based writer, but reads the template from inputStream
        /// and saves into outputStream. When reportResult is given, it also copies the saved bytes
        /// into ReportData and sets IsSuccess. No temporary files are created, and the caller owns
        /// both streams.
        /// </summary>
        private static bool GenerateOutputWithInfraByStream(Stream inputStream, MemoryStream outputStream, XMLWorkBookSO xmlWorkBook, Dictionary<string, List<Dictionary<string, string>>> allData, ReportObjectSO reportResult = null)
        {
            bool flag = false;
            try
            {
                Workbook book = Workbook.Load(inputStream);
                book.SuspendCalculations();

                WorksheetCollection allWorksheets = book.Worksheets;
                foreach (XMLWorkSheetSO xmlWorkSheet in xmlWorkBook.WorkSheets)
                {
                    string dataSourceName = xmlWorkSheet.DataSourceName;

                    if (allData.ContainsKey(dataSourceName))
                    {
                        Worksheet sheet = allWorksheets[xmlWorkSheet.WorkSheetIndex - 1];
                        List<Dictionary<string, string>> dataList = allData[dataSourceName];
                        if (xmlWorkSheet.DataExportStrategy == "RowByRow")
                        {
                            // Uses the same RowByRow rule as the file-based writer: a null
                            // StartRowIndex starts at row 2, and each data row moves down one row.
                            int rowIndex = xmlWorkSheet.StartRowIndex ?? 2;

                            foreach (Dictionary<string, string> allValues in dataList)
                            {
                                foreach (XMLOutputSO xmlOutput in xmlWorkSheet.Outputs)
                                {
                                    if (allValues.ContainsKey(xmlOutput.FieldName))
                                    {
                                        string cellName = string.Format("{0}{1}", xmlOutput.ColumnNumber, rowIndex);
                                        WorksheetCell cell = sheet.GetCell(cellName);

                                        string fieldValue = allValues[xmlOutput.FieldName];
                                        SetCellValue(cell, fieldValue, xmlOutput.FieldDataType);
                                    }
                                }
                                rowIndex++;
                            }
                        }
                        else if (xmlWorkSheet.DataExportStrategy == "SpecificCell")
                        {
                            // Uses the same SpecificCell rule: only outputs with a RowIndex are
                            // written, and later data rows overwrite earlier ones in the same
                            // cell.
                            foreach (Dictionary<string, string> allValues in dataList)
                            {
                                foreach (XMLOutputSO xmlOutput in xmlWorkSheet.Outputs)
                                {
                                    if (allValues.ContainsKey(xmlOutput.FieldName))
                                    {
                                        if (xmlOutput.RowIndex.HasValue)
                                        {
                                            string cellName = string.Format("{0}{1}", xmlOutput.ColumnNumber, xmlOutput.RowIndex.Value);
                                            WorksheetCell cell = sheet.GetCell(cellName);

                                            string fieldValue = allValues[xmlOutput.FieldName];

                                            SetCellValue(cell, fieldValue, xmlOutput.FieldDataType);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (reportResult != null)
                {
                    // ToArray copies the saved bytes, so ReportData stays valid after the caller
                    // disposes outputStream.
                    book.Save(outputStream);
                    reportResult.ReportData = outputStream.ToArray();
                    reportResult.IsSuccess = true;
                }
                else
                {
                    book.Save(outputStream);
                }
                flag = true;

            }
            catch (Exception exp)
            {
                flag = false;
                throw exp;
            }

            return flag;
        }

        /// <summary>
        /// Builds, for each data source in the workbook definition, the list of rows keyed by
        /// DataSourceName. Two data sources with the same name make Add throw. allInputs must not
        /// be null, while predefinedData may be null.
        /// </summary>
        private Dictionary<string, List<Dictionary<string, string>>> RetrieveExportData(XMLWorkBookSO xmlWorkBook, Dictionary<string, string> allInputs, Dictionary<string, string> predefinedData)
        {

            Dictionary<string, List<Dictionary<string, string>>> allData = new Dictionary<string, List<Dictionary<string, string>>>();

            foreach (XMLDataSourceSO xmlDataSource in xmlWorkBook.DataSources)
            {

                string spName = xmlDataSource.StoreProcedure;
                // Without a stored procedure, values come directly from the inputs. For each
                // output field, allInputs is checked first and predefinedData second, and a field
                // found in neither is left out.
                if (string.IsNullOrEmpty(spName))
                {
                    //We don't have Store Procedure - each output field is actually a Input field
                    List<Dictionary<string, string>> oneRowData = new List<Dictionary<string, string>>();
                    foreach (var output in xmlDataSource.Outputs)
                    {
                        if (allInputs.ContainsKey(output.FieldName))
                        {
                            Dictionary<string, string> fieldData = new Dictionary<string, string>();
                            string fieldValue = allInputs[output.FieldName];
                            // A DateTime value that parses under the current culture is reduced to
                            // its date part in "yyyy-MM-dd" form; an unparsable value passes
                            // through unchanged.
                            if (output.FieldDataType == "DateTime")
                            {
                                DateTime date = DateTime.Now;
                                if (DateTime.TryParse(fieldValue, out date))
                                {
                                    fieldValue = date.ToString("yyyy-MM-dd");
                                }
                            }
                            fieldData.Add(output.FieldName, fieldValue);
                            oneRowData.Add(fieldData);
                        }
                        else if (predefinedData != null && predefinedData.ContainsKey(output.FieldName))
                        {
                            Dictionary<string, string> fieldData = new Dictionary<string, string>();
                            string fieldValue = predefinedData[output.FieldName];
                            if (output.FieldDataType == "DateTime")
                            {
                                DateTime date = DateTime.Now;
                                if (DateTime.TryParse(fieldValue, out date))
                                {
                                    fieldValue = date.ToString("yyyy-MM-dd");
                                }
                            }
                            fieldData.Add(output.FieldName, fieldValue);
                            oneRowData.Add(fieldData);
                        }
                    }

                    // The list may be empty when no output field was found; the sheet then gets no
                    // writes but is still matched in the writer.
                    allData.Add(xmlDataSource.DataSourceName, oneRowData);
                }
                else
                {
                    //This SP returns multiple output fields
                    //Multiple records will be returned!

                    List<string> outputFields = new List<string>();
                    // The order of this list fixes the column positions that GetGenericDataFromSP
                    // reads from each result row, so it must match the procedure's result order.
                    foreach (var output in xmlDataSource.Outputs)
                    {
                        outputFields.Add(output.FieldName);
                    }

                    Dictionary<string, string> inputs = new Dictionary<string, string>();
                    // Each parameter value is looked up by FieldName but stored under
                    // ParameterName. An input found in neither dictionary is left out of the call
                    // altogether, and a repeated ParameterName makes Add throw.
                    foreach (var input in xmlDataSource.Inputs)
                    {
                        if (allInputs.ContainsKey(input.FieldName))
                        {
                            string fieldValue = allInputs[input.FieldName];
                            // Uses the same date normalisation as the output fields, so procedures
                            // receive dates as "yyyy-MM-dd" text.
                            if (input.FieldDataType == "DateTime")
                            {
                                DateTime date = DateTime.Now;
                                if (DateTime.TryParse(fieldValue, out date))
                                {
                                    fieldValue = date.ToString("yyyy-MM-dd");
                                }
                            }
                            inputs.Add(input.ParameterName, fieldValue);
                        }
                        else if (predefinedData != null && predefinedData.ContainsKey(input.FieldName)) 
                        {
                            string fieldValue = predefinedData[input.FieldName];
                            if (input.FieldDataType == "DateTime")
                            {
                                DateTime date = DateTime.Now;
                                if (DateTime.TryParse(fieldValue, out date))
                                {
                                    fieldValue = date.ToString("yyyy-MM-dd");
                                }
                            }
                            inputs.Add(input.ParameterName, fieldValue);
                        }
                    }

                    // Every row returned holds every output field, with database nulls turned into
                    // empty strings.
                    List<Dictionary<string, string>> dataList = GetGenericDataFromSP(spName, outputFields, inputs);
                    allData.Add(xmlDataSource.DataSourceName, dataList);
                }
            }

            return allData;
        }

        /// <summary>
        /// Gathers data for a document template as tag/value pairs. Only data sources with a stored
        /// procedure are included; the others are skipped without any entry. Each result row
        /// becomes an XMLDocBookDataRowSO whose pairs follow the row dictionary's enumeration
        /// order.
        /// </summary>
        public List<XMLDocBookDataSourceSO> RetrieveExportDataForWordReport(XMLDocBookSO xmlWorkBook, Dictionary<string, string> allInputs, Dictionary<string, string> predefinedData)
        {

            List<XMLDocBookDataSourceSO> finalDataList = new List<XMLDocBookDataSourceSO>();

            foreach (XMLDataSourceSO xmlDataSource in xmlWorkBook.DataSources)
            {

                string spName = xmlDataSource.StoreProcedure;
                if (!string.IsNullOrEmpty(spName))
                {

                    List<string> outputFields = new List<string>();
                    foreach (var output in xmlDataSource.Outputs)
                    {
                        outputFields.Add(output.FieldName);

                    }

                    Dictionary<string, string> inputs = new Dictionary<string, string>();
                    foreach (var input in xmlDataSource.Inputs)
                    {
                        // Parameter lookup follows the same rules as the spreadsheet path:
                        // allInputs first, then predefinedData, dates normalised, and missing
                        // inputs left out.
                        if (allInputs.ContainsKey(input.FieldName))
                        {
                            string fieldValue = allInputs[input.FieldName];
                            if (input.FieldDataType == "DateTime")
                            {
                                DateTime date = DateTime.Now;
                                if (DateTime.TryParse(fieldValue, out date))
                                {
                                    fieldValue = date.ToString("yyyy-MM-dd");
                                }
                            }
                            inputs.Add(input.ParameterName, fieldValue);
                        }
                        else if (predefinedData != null && predefinedData.ContainsKey(input.FieldName))
                        {
                            string fieldValue = predefinedData[input.FieldName];
                            if (input.FieldDataType == "DateTime")
                            {
                                DateTime date = DateTime.Now;
                                if (DateTime.TryParse(fieldValue, out date))
                                {
                                    fieldValue = date.ToString("yyyy-MM-dd");
                                }
                            }
                            inputs.Add(input.ParameterName, fieldValue);
                        }
                    }

                    List<Dictionary<string, string>> dataList = GetGenericDataFromSP(spName, outputFields, inputs);
                    XMLDocBookDataSourceSO newDataList = new XMLDocBookDataSourceSO();
                    newDataList.DataSourceName = xmlDataSource.DataSourceName;

                    newDataList.DataList = new List<XMLDocBookDataRowSO>();

                    foreach (var dataRow in dataList)
                    {
                        XMLDocBookDataRowSO rowValueData = new XMLDocBookDataRowSO();
                        rowValueData.DataRow = new List<XMLDocBookDataSO>();

                        // The row object is added before it is filled, which works because the
                        // list holds a reference to the same object that the loop below fills.
                        newDataList.DataList.Add(rowValueData);

                        foreach (KeyValuePair<string, string> pair in dataRow)
                        {
                            // TagName is the output field name and TagData is its text value, so
                            // document tags must match the data source's output field names.
                            rowValueData.DataRow.Add(new XMLDocBookDataSO() { TagName = pair.Key, TagData = pair.Value });
                        }
                    }

                    finalDataList.Add(newDataList);

                }

            }

            return finalDataList;
        }

        /// <summary>
        /// Runs the named procedure in the dbo schema with the given parameters, and maps each
        /// result row to a dictionary from output field name to text, taking values by position.
        /// </summary>
        private List<Dictionary<string, string>> GetGenericDataFromSP(string spName, List<string> outputFields, Dictionary<string, string> inputs)
        {

            List<Dictionary<string, string>> dataList = new List<Dictionary<string, string>>();

            try
            {

                // The command is built as text. For example, inputs {"@Code": "A'1", "@Note": ""}
                // give "exec dbo.sp  @Code = 'A''1', @Note = null".
                string query = @"exec dbo." + spName + " ";

                if (inputs != null && inputs.Count > 0)
                {
                    StringBuilder inputQuery = new StringBuilder();
                    foreach (KeyValuePair<string, string> input in inputs)
                    {
                        string fieldNameValuePair = string.Empty;
                        // A null or empty value is sent as SQL null rather than as an empty
                        // string.
                        if (string.IsNullOrEmpty(input.Value))
                        {
                            fieldNameValuePair = string.Format(" {0} = null,", input.Key);
                        } 
                        else
                        {
                            // Embedded single quotes are doubled so the value stays inside its
                            // quoted literal.
                            fieldNameValuePair = string.Format(" {0} = '{1}',", input.Key, input.Value.Replace("'", "''"));
                        }
                        inputQuery.Append(fieldNameValuePair);
                    }
                    if (inputQuery.Length > 0)
                    {
                        string queryPart =  inputQuery.ToString();
                        // Every pair ends with a comma, so the last one is trimmed to leave a
                        // well-formed parameter list.
                        if (!string.IsNullOrEmpty(queryPart) && queryPart.EndsWith(","))
                        {
                            queryPart = queryPart.Remove(queryPart.Length-1,1);
                        }
                        query = query + queryPart;
                    }
                }
                    
                string[] outputFieldsArray = outputFields.ToArray();

                WCFSearchParameter searchParameter = new WCFSearchParameter();
                searchParameter.SearchStrings = outputFieldsArray;
                // The query text travels as the third search object, and the output field names go
                // in SearchStrings alongside it.
                searchParameter.SearchObjects = new object[] { string.Empty, string.Empty, query };

                CommonService commonService = new CommonService();
                List<ILSQLSO> dynamicILSQLList = commonService.GenericSearchILSQL(searchParameter);

                // Each returned row must have at least as many Results as there are output fields,
                // because the loop reads them by index.
                foreach (ILSQLSO dynamicData in dynamicILSQLList)
                {
                    Dictionary<string, string> values = new Dictionary<string, string>();
                    for (int index=0;index<outputFieldsArray.Length;index++)
                    {
                        string fieldName = outputFieldsArray[index];
                        // A null result becomes an empty string, and other values are turned into
                        // text with ToString under the current culture.
                        string fieldValue = dynamicData.Results[index] == null ? string.Empty : dynamicData.Results[index].ToString();
                        values.Add(fieldName, fieldValue);
                    }
                    dataList.Add(values);
                }

            }
            catch
            {
                throw;
            }

            return dataList;

        }

        /// <summary>
        /// Writes fieldValue into the cell as the type named by fieldDataType. For DateTime, Int,
        /// Long, Double or Decimal, a value that fails to parse matches no assignment, so the cell
        /// keeps whatever the template already held. Unknown or null type names store the raw
        /// string.
        /// </summary>
        private static void SetCellValue(WorksheetCell cell, string fieldValue, string fieldDataType) {
            if (fieldDataType == "DateTime")
            {
                DateTime date = DateTime.Now;
                // A value already normalised to "yyyy-MM-dd" parses back into a DateTime at
                // midnight.
                if (DateTime.TryParse(fieldValue, out date))
                {
                    cell.Value = date;
                    return;
                }
            }
            else if (fieldDataType == "Int")
            {
                int intValue = -1;
                if (int.TryParse(fieldValue, out intValue))
                {
                    cell.Value = intValue;
                    return;
                }
            }
            else if (fieldDataType == "Long")
            {
                long longValue = -1;
                if (long.TryParse(fieldValue, out longValue))
                {
                    cell.Value = longValue;
                    return;
                }
            }
            else if (fieldDataType == "Double")
            {
                double doubleValue = -1;
                if (double.TryParse(fieldValue, out doubleValue))
                {
                    cell.Value = doubleValue;
                    return;
                }
            }
            else if (fieldDataType == "Decimal")
            {
                decimal decimalValue = -1;
                if (decimal.TryParse(fieldValue, out decimalValue))
                {
                    cell.Value = decimalValue;
                    return;
                }
            }
            else if (fieldDataType == "StringOrNumber")
            {

                // For StringOrNumber, any value that parses as decimal is finally stored as a
                // decimal, including whole numbers. For example, "42" ends as decimal 42, "12.5"
                // as decimal 12.5, and "abc" as the string "abc".
                long longValue = 0;
                decimal decimalValue = 0.0M;
                if (long.TryParse(fieldValue, out longValue))
                {
                    cell.Value = longValue;
                }
                if (decimal.TryParse(fieldValue, out decimalValue))
                {
                    cell.Value = decimalValue;
                    return;
                }
                else
                {
                    cell.Value = fieldValue;
                    return;
                }
            }
            else
            {
                // Any other type name, including null, stores the string unchanged.
                cell.Value = fieldValue;
            }
        }
        /// <summary>
        /// Releases a COM object's runtime wrapper and then forces a garbage collection. If the
        /// argument is not a COM object, the release throws, the exception is swallowed, and the
        /// forced collection still runs.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch
            {
                obj = null;
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// The document version of Generate. It loads the template by ID, writes it to a GUID-named
        /// file beside outputFile, gathers data through the doc-book overload of
        /// RetrieveExportData, and returns the result of the doc-book writer. Failures are logged
        /// and rethrown.
        /// </summary>
        public bool GenerateWord(int reportExportTemplateID, string outputFile, Dictionary<string, string> allInputs, Dictionary<string, string> predefinedData, XMLDocBookSO xmlDocBook)
        {
            try
            {
                ReportExportTemplateSO reportExportTemplateSO = new ReportExportTemplateService().GetReportExportTemplateByID(reportExportTemplateID);

                string folder = Path.GetDirectoryName(outputFile);
                string extension = Path.GetExtension(outputFile);
                string tempFileName = Guid.NewGuid().ToString();

                string tempFilePath = string.Format("{0}\\{1}{2}", folder, tempFileName, extension);

                using (ConnectNetwork cn = ConnectNetwork.NegotiateServerConnection(tempFilePath, false, false))
                {
                    if (File.Exists(tempFilePath))
                    {
                        File.Delete(tempFilePath);
                    }
                    // Save Bytes to file!!
                    Byte[] contentInbyteforma = reportExportTemplateSO.TemplateFile;

                    File.WriteAllBytes(tempFilePath, contentInbyteforma);

                    // Overload resolution on XMLDocBookSO selects the doc-book versions of both
                    // RetrieveExportData and GenerateOutputWithInfra.
                    Dictionary<string, List<Dictionary<string, string>>> allExportData = RetrieveExportData(xmlDocBook, allInputs, predefinedData);
                    return GenerateOutputWithInfra(tempFilePath, outputFile, xmlDocBook, allExportData);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ExcelTemplateExportService.Generate()-> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        /// <summary>
        /// Follows the same gathering rules as the workbook overload, but iterates
        /// xmlDocBook.DataSources. Sources without a procedure yield single-field rows from the
        /// inputs, and sources with one yield the procedure's rows. Duplicate data source names
        /// make Add throw.
        /// </summary>
        private Dictionary<string, List<Dictionary<string, string>>> RetrieveExportData(XMLDocBookSO xmlDocBook, Dictionary<string, string> allInputs, Dictionary<string, string> predefinedData)
        {

            Dictionary<string, List<Dictionary<string, string>>> allData = new Dictionary<string, List<Dictionary<string, string>>>();

            foreach (XMLDataSourceSO xmlDataSource in xmlDocBook.DataSources)
            {

                string spName = xmlDataSource.StoreProcedure;
                if (string.IsNullOrEmpty(spName))
                {
                    //We don't have Store Procedure - each output field is actually a Input field
                    List<Dictionary<string, string>> oneRowData = new List<Dictionary<string, string>>();
                    foreach (var output in xmlDataSource.Outputs)
                    {
                        if (allInputs.ContainsKey(output.FieldName))
                        {
                            Dictionary<string, string> fieldData = new Dictionary<string, string>();
                            string fieldValue = allInputs[output.FieldName];
                            if (output.FieldDataType == "DateTime")
                            {
                                DateTime date = DateTime.Now;
                                if (DateTime.TryParse(fieldValue, out date))
                                {
                                    fieldValue = date.ToString("yyyy-MM-dd");
                                }
                            }
                            fieldData.Add(output.FieldName, fieldValue);
                            oneRowData.Add(fieldData);
                        }
                        else if (predefinedData != null && predefinedData.ContainsKey(output.FieldName))
                        {
                            Dictionary<string, string> fieldData = new Dictionary<string, string>();
                            string fieldValue = predefinedData[output.FieldName];
                            if (output.FieldDataType == "DateTime")
                            {
                                DateTime date = DateTime.Now;
                                if (DateTime.TryParse(fieldValue, out date))
                                {
                                    fieldValue = date.ToString("yyyy-MM-dd");
                                }
                            }
                            fieldData.Add(output.FieldName, fieldValue);
                            oneRowData.Add(fieldData);
                        }
                    }

                    allData.Add(xmlDataSource.DataSourceName, oneRowData);
                }
                else
                {
                    //This SP returns multiple output fields
                    //Multiple records will be returned!

                    List<string> outputFields = new List<string>();
                    foreach (var output in xmlDataSource.Outputs)
                    {
                        outputFields.Add(output.FieldName);
                    }

                    Dictionary<string, string> inputs = new Dictionary<string, string>();
                    foreach (var input in xmlDataSource.Inputs)
                    {
                        if (allInputs.ContainsKey(input.FieldName))
                        {
                            string fieldValue = allInputs[input.FieldName];
                            if (input.FieldDataType == "DateTime")
                            {
                                DateTime date = DateTime.Now;
                                if (DateTime.TryParse(fieldValue, out date))
                                {
                                    fieldValue = date.ToString("yyyy-MM-dd");
                                }
                            }
                            inputs.Add(input.ParameterName, fieldValue);
                        }
                        else if (predefinedData != null && predefinedData.ContainsKey(input.FieldName))
                        {
                            string fieldValue = predefinedData[input.FieldName];
                            if (input.FieldDataType == "DateTime")
                            {
                                DateTime date = DateTime.Now;
                                if (DateTime.TryParse(fieldValue, out date))
                                {
                                    fieldValue = date.ToString("yyyy-MM-dd");
                                }
                            }
                            inputs.Add(input.ParameterName, fieldValue);
                        }
                    }

                    List<Dictionary<string, string>> dataList = GetGenericDataFromSP(spName, outputFields, inputs);
                    allData.Add(xmlDataSource.DataSourceName, dataList);
                }
            }

            return allData;
        }

        /// <summary>
        /// Creates a Word document writer at outputFile and returns true once creation succeeds.
        /// Any error is rethrown, and the temporary template file is deleted in finally, as in the
        /// spreadsheet writer.
        /// </summary>
        private static bool GenerateOutputWithInfra(string tempFilePath, string outputFile, XMLDocBookSO xmlDocBook, Dictionary<string, List<Dictionary<string, string>>> allData, ReportObjectSO reportResult = null)
        {
            bool flag = false;
            try
            {
                var document = Infragistics.Documents.Word.WordDocumentWriter.Create(outputFile);
                flag = true;

            }
            catch (Exception exp)
            {
                flag = false;
                throw exp;
            }
            finally
            {

                File.Delete(tempFilePath);
            }

            return flag;
        }
    }
}

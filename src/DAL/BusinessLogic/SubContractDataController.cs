using BraveNor.LIMS.ServiceObjects;
using System.Xml.Linq;
using System.Reflection;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SubContractDataController : DataController<SubContract>
    {
        public List<SubContract> ProcessManySubContractXML(List<SubContract> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>
        /// Saves the sub-contracts that the XML describes and returns them as stored. The XML holds
        /// &lt;SubContract&gt; elements (under any root) whose child elements name SubContract's
        /// columns; each may hold &lt;SubContractSampleDetail&gt; elements, and those
        /// &lt;SubContractTestDetail&gt; elements, named the same way. A row whose id is 0 or less,
        /// or missing, is inserted, any other is updated; details get the ids of the rows above
        /// them. All in one transaction.
        /// </summary>
        public List<SubContract> UpdateSubContractsXML(string subContractsXML, DbTransaction dbTransaction = null)
        {
            if (dbTransaction == null)
                return DatabaseTransactionDataController.Execute(null, (data, transaction) => UpdateSubContractsXML(subContractsXML, transaction));
            XElement root = XElement.Parse(subContractsXML);
            IEnumerable<XElement> elements = root.Name.LocalName == "SubContract" ? new[] { root } : root.Descendants("SubContract");
            var sampleDetails = new SubContractSampleDetailDataController();
            var testDetails = new SubContractTestDetailDataController();
            var saved = new List<SubContract>();
            foreach (XElement element in elements.ToList())
            {
                SubContract subContract = Save(this, FromXml<SubContract>(element), s => s.SubContractID, dbTransaction);
                foreach (XElement sampleElement in element.Elements("SubContractSampleDetail"))
                {
                    SubContractSampleDetail sampleDetail = FromXml<SubContractSampleDetail>(sampleElement);
                    sampleDetail.SubContractID = subContract.SubContractID;
                    sampleDetail = Save(sampleDetails, sampleDetail, d => d.SubContractSampleDetailID, dbTransaction);
                    foreach (XElement testElement in sampleElement.Elements("SubContractTestDetail"))
                    {
                        SubContractTestDetail testDetail = FromXml<SubContractTestDetail>(testElement);
                        testDetail.SubContractID = subContract.SubContractID;
                        testDetail.SubContractSampleDetailID = sampleDetail.SubContractSampleDetailID;
                        Save(testDetails, testDetail, d => d.SubContractTestDetailID, dbTransaction);
                    }
                }
                saved.Add(subContract);
            }
            return saved;
        }

        private static TRow Save<TRow>(DataController<TRow> controller, TRow row, Func<TRow, long> key, DbTransaction dbTransaction) where TRow : class, new()
        {
            TRow stored = key(row) > 0 ? controller.UpdateOne(row, dbTransaction) : null;
            if (stored != null) return stored;
            PropertyInfo keyProperty = Database.Key(typeof(TRow));
            keyProperty.SetValue(row, Convert.ChangeType(0, keyProperty.PropertyType));
            return controller.InsertOne(row, dbTransaction);
        }

        /// <summary>A row from an element whose children name its columns (case ignored); other children are left alone.</summary>
        private static TRow FromXml<TRow>(XElement element) where TRow : new()
        {
            var row = new TRow();
            foreach (PropertyInfo column in Database.Columns(typeof(TRow)))
            {
                XElement value = element.Elements().FirstOrDefault(e => string.Equals(e.Name.LocalName, column.Name, StringComparison.OrdinalIgnoreCase));
                if (value == null || value.HasElements) continue;
                Type type = Nullable.GetUnderlyingType(column.PropertyType) ?? column.PropertyType;
                if (value.Value.Length == 0 && type != typeof(string)) continue;
                column.SetValue(row, type == typeof(string) ? value.Value
                    : type == typeof(DateTime) ? XmlConvertDate(value.Value)
                    : Convert.ChangeType(value.Value, type, System.Globalization.CultureInfo.InvariantCulture));
            }
            return row;
        }

        private static object XmlConvertDate(string value)
        {
            return DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        protected override string[] SearchIntColumns { get { return new[] { "DivisionID", "LocationID" }; } }

        /// <summary>
        /// Base Search on the positions above; SearchStrings[7], a job name, keeps the sub-contracts
        /// with a sample detail whose source or sub-contract sample is in a job of that name.
        /// </summary>
        public override List<SubContract> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            List<SubContract> found = base.Search(parameter, dbTransaction);
            string jobName = parameter != null && parameter.SearchStrings != null && parameter.SearchStrings.Length > 7 ? parameter.SearchStrings[7] : null;
            if (jobName == null) return found;
            HashSet<long> inJob = new HashSet<long>(Database.Run(dbTransaction, c => Dapper.SqlMapper.Query<long>(c,
                "select distinct d.subcontractid from subcontractsampledetail d join sample s on s.sampleid in (d.sourcesampleid, d.subcontractsampleid) "
                + "join job j on j.jobid = s.jobid where j.jobname = @jobName and d.subcontractid is not null", new { jobName }, dbTransaction)));
            return found.Where(f => inJob.Contains(f.SubContractID)).ToList();
        }
    }
}

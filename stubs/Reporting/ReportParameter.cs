// Stands in for Microsoft.Reporting.WinForms.ReportParameter (the ReportViewer report renderer's
// parameter, which these machines lack): a report parameter's name and values.
using System.Collections.Specialized;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new StringCollection { value };
        }

        public string Name { get; set; }

        public StringCollection Values { get; private set; }
    }
}

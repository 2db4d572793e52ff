/*
 * Reads and saves StandardCert rows. Batches go straight to the base ProcessManyXML, single
 * lookups match a standard and a certificate number, and ID-list lookups choose their column from
 * a StandardCertGetMany value.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardCertDataController : DataController<StandardCert>
    {
        public List<StandardCert> ProcessManyStandardCertXML(List<StandardCert> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        public StandardCert GetStandardCertByStandardIDAndCertNo(int standardID, string standardCertNo, DbTransaction dbTransaction = null)
        {
            // If several certificates share the standard and number, the one with the lowest
            // standardcertid is returned; if none match, the result is null.
            return Query("select * from standardcert where standardid = @standardID and standardcertno = @standardCertNo order by standardcertid",
                new { standardID, standardCertNo }, dbTransaction).FirstOrDefault();
        }

        /// <summary>The certificates whose StandardCertID or StandardID (as <paramref name="by"/> says) is in the XML list.</summary>
        public List<StandardCert> GetManyByIDs(string xml, StandardCertGetMany by, DbTransaction dbTransaction = null)
        {
            // Any value other than ByStandardID, including ByStandardCertID, selects
            // StandardCertID.
            return GetManyByField(xml, by == StandardCertGetMany.ByStandardID ? "StandardID" : "StandardCertID", dbTransaction);
        }
    }
}

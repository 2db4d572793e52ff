using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SiteToClientDataController : DataController<SiteToClient>
    {
        /// <summary>The link between the client and the site, or null when there is none.</summary>
        public SiteToClient GetSiteToClientByClientIDAndBySiteID(int clientID, int siteID, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where clientid = @clientID and siteid = @siteID order by sitetoclientid limit 1",
                new { clientID, siteID }, dbTransaction).FirstOrDefault();
        }

        /// <summary>Deletes the links between the site and the client.</summary>
        public void DeleteOne(int siteID, int clientID, DbTransaction dbTransaction = null)
        {
            Execute("delete from " + Table + " where siteid = @siteID and clientid = @clientID", new { siteID, clientID }, dbTransaction);
        }
    }
}

using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StorageMaterialTypeDataController : DataController<StorageMaterialType>
    {
        /// <summary>SearchInts [3] is the location (StorageService looks up a location's material types so).</summary>
        protected override string[] SearchIntColumns { get { return new string[] { null, null, null, "LocationID" }; } }
    }
}

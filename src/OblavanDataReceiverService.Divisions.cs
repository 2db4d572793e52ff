/*
 * Returns every division as a DivisionIntegration data-contract object carrying only ID, name and
 * description, built one per entity from DivisionDataController.GetAll. Errors are logged and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class OblavanDataReceiverService
    {
        public List<DivisionIntegration> GetAllDivision()
        {
            var divisionIntegrations = new List<DivisionIntegration>();
            try
            {
                var divisions = new DivisionDataController().GetAll();

                // There is no filtering: every division the controller returns is included, in its
                // order.
                foreach (var division in divisions)
                {
                    divisionIntegrations.Add(new DivisionIntegration(division));
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DivisionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return divisionIntegrations;
        }
    }

    [DataContract]
    public class DivisionIntegration
    {
        /// <summary>
        /// Copies the three exposed fields. A null division throws here because the argument is
        /// read directly.
        /// </summary>
        public DivisionIntegration(Division so)
        {
            DivisionID = so.DivisionID;
            DivisionName = so.DivisionName;
            DivisionDescription = so.DivisionDescription;
        }

        [DataMember]
        public short DivisionID { get; set; }

        [DataMember]
        public string DivisionName { get; set; }

        [DataMember]
        public string DivisionDescription { get; set; }
    }
}

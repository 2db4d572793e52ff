/*
 * Exposes active instruments as InstrumentIntegration data-contract objects. GetAllInstrument
 * loads all instruments and all instrument configurations in two calls up front. It then pairs
 * each active instrument with its configuration in memory, so the configuration's Model can be
 * included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// OblavanInstrument Service class
    /// </summary>
    public partial class OblavanDataReceiverService
    {
        /// <summary>
        /// Gets all active Oblavan Instruments
        /// </summary>
        public List<InstrumentIntegration> GetAllInstrument()
        {
            var instrumentIntegration = new List<InstrumentIntegration>();
            try
            {
                // Configurations are fetched once for all instruments, so the matching below is a
                // linear scan of an in-memory list for each instrument.
                var instruments = new InstrumentDataController().GetAll();
                var instrumentConfigurations = new InstrumentConfigurationDataController().GetAll();

                foreach (var instrument in instruments)
                {
                    // Only instruments whose Active equals true are returned. Inactive ones are
                    // dropped here, not by the controller.
                    if (instrument.Active == true)
                    {
                        InstrumentConfiguration instrumentConfig = null;
                        // An ID of zero or less skips the lookup and leaves the configuration
                        // null. Otherwise the first configuration with a matching ID is used, or
                        // null if none matches. Either null case leaves Model unset.
                        if (instrument.InstrumentConfigurationID > 0)
                        {
                            instrumentConfig = instrumentConfigurations.FirstOrDefault(x => x.InstrumentConfigurationID == instrument.InstrumentConfigurationID);
                        }
                        instrumentIntegration.Add(new InstrumentIntegration(instrument, instrumentConfig));
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InstrumentService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return instrumentIntegration;
        }
    }

    

    /// <summary>
    /// Instrument WCF Integration Class
    /// </summary>
    [DataContract]
    public class InstrumentIntegration
    {
        /// <summary>
        /// Fills only InstrumentID, InstrumentName, LocationID, LabSectionID, FilePath and, when a
        /// configuration is given, Model. Every other data member, such as PortName or
        /// IsOutOfService, stays at its default when built through this constructor.
        /// </summary>
        public InstrumentIntegration(Instrument so, InstrumentConfiguration config = null)
        {
            InstrumentID = so.InstrumentID;
            InstrumentName = so.InstrumentName;
            LocationID = so.LocationID;
            LabSectionID = so.LabSectionID; 
            FilePath = so.FilePath;

            if (config != null)
            {
                Model = config.Model;
            }
        }

        [DataMember]
        public int InstrumentID { get; set; }
        [DataMember]
        public int? InstrumentTypeID { get; set; }
        [DataMember]
        public int InstrumentConfigurationID { get; set; }
        [DataMember]
        public string InstrumentName { get; set; }
        [DataMember]
        public string Model { get; set; }
        [DataMember]
        public string PhysicalLocation { get; set; }
        [DataMember]
        public string PortName { get; set; }
        [DataMember]
        public int LocationID { get; set; }
        [DataMember]
        public string InstrumentDescription { get; set; }
        [DataMember]
        public bool IsTMAssignable { get; set; }
        [DataMember]
        public bool IsDecommissioned { get; set; }
        [DataMember]
        public bool IsOutOfService { get; set; }
        [DataMember]
        public DateTime? OutOfServiceDate { get; set; }
        [DataMember]
        public string OutOfServiceBy { get; set; }
        [DataMember]
        public string InstrumentTag { get; set; }
        [DataMember]
        public string FilePath { get; set; }
        [DataMember]
        public int? LabSectionID { get; set; }
    }
}

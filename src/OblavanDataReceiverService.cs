/*
 * Authenticates the caller, decodes a Base64 error report and saves it as a zip-named file in the
 * working directory; it returns false when authentication fails and true once written, and any
 * exception is logged and rethrown.
 */
using System;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class OblavanDataReceiverService
    {
        public bool InstrumentErrorReport(string fileErrorString, string streamFormat, string streamType, string sourceSystemName, 
            long externalTransactionID, short divisionID, int locationID, int flags, string belongsTo, string recordID, string userName, string password)
        {
            try
            {
                // Any non-positive result counts as a rejection, and nothing has been decoded at
                // this point.
                if (new SourceSystemService().Authenticate(userName, password) <= 0)
                {
                    return false;
                }
                var file = Convert.FromBase64String(fileErrorString);
                // For location 7 and record "A12" this gives "7_A12_" plus the UTC timestamp and
                // "_error.zip".
                var fileName = $"{locationID}_{recordID}_{DateTime.UtcNow.ToString("ddMMyyyy_HHmmss")}_error.zip";
                // Rejects record IDs that carry separators or invalid characters, so the write
                // stays in the working directory.
                if (fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0 || fileName != System.IO.Path.GetFileName(fileName))
                {
                    throw new ArgumentException("The record ID cannot be used in a file name.", nameof(recordID));
                }
                // The path is relative, and an existing file with the same name is overwritten.
                System.IO.File.WriteAllBytes(fileName, file);

                return true;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TransactionLogService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
}

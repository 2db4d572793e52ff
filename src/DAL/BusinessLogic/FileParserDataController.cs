/*
 * Binds the generic DataController to FileParser rows and adds nothing.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class FileParserDataController : DataController<FileParser>
    {
    }
}

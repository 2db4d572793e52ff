/*
 * Moves link-table records between the service objects (LinkTableSO) and the data-layer entities,
 * and hands storage work to LinkTableDataController. Most public methods create a new controller
 * for each call and run each record through one of the two private Translate methods, one for each
 * direction. Two lookups skip the controller: they build a stored-procedure command string, quote
 * its values with EscapeSqlLiteral, and run it through CommonService.GenericSearchILSQL, reading
 * the returned columns by position. All public methods except GetLocationIDByDeviceESN log any
 * exception through BVLogger and then rethrow it. The class has no fields, so calls share no state
 * and can come in any order.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class LinkTableService
    {
        #region LinkTable Methods

        /// <summary>
        /// Passes id straight to GetOne. If no entity comes back, the translate step copies
        /// nothing, so the caller gets a blank LinkTableSO rather than null.
        /// </summary>
        public LinkTableSO GetLinkTableBySource(string id)
        {
            LinkTableSO ot = new LinkTableSO();
            try
            {
                LinkTableDataController iu = new LinkTableDataController();
                DAL.BusinessEntities.LinkTable _objBE = iu.GetOne(id);

                TranslateLinkTableBusinessEntityToServiceObject(_objBE, ref ot);

                return ot;

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LinkTableService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Builds one service object for each entity that GetMany returns, in the order the
        /// controller returns them.
        /// </summary>
        public List<LinkTableSO> GetManyLinkTable(List<string> id)
        {
            List<LinkTableSO> lst = new List<LinkTableSO>();
            try
            {
                LinkTableDataController iu = new LinkTableDataController();
                List<DAL.BusinessEntities.LinkTable> _objBE = iu.GetMany(id);
                foreach (DAL.BusinessEntities.LinkTable ent in _objBE)
                {
                    LinkTableSO ot = new LinkTableSO();
                    TranslateLinkTableBusinessEntityToServiceObject(ent, ref ot);
                    lst.Add(ot);
                }
                return lst;

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LinkTableService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }




        /// <summary>
        /// Every failure is logged and rethrown, so an empty list means no matches. CreatedBy,
        /// CreatedOn and the LastUpdated fields are never filled by this method.
        /// </summary>
        public List<LinkTableSO> GetManyLinkTablesExtend(string source, string target, List<string> sourceIDs = null, 
            List<string> targetIDs = null)
        {
            List<LinkTableSO> lst = new List<LinkTableSO>();

            try
            {
                CommonService comSer = new CommonService();
                string objectName = string.Empty;
                string ConnectionString = string.Empty;
                // These names follow the column order of the procedure's result set. The loop
                // below reads each row by index in the same order, so a change in either order
                // moves data into the wrong fields.
                string[] searchStrings = { "Source", "SourceID", "Target", "TargetID", "Active", "CreatedBy", "CreatedOn", "LastUpdatedBy", "LastUpdatedOn", "Flags" };
                // Both values are quoted inline, with any single quote doubled. For example, a
                // source of a'b becomes @source = 'a''b'.
                string sqlCMD = string.Format("exec GetManyLinkTablesExtend @source = '{0}', @target='{1}'", EscapeSqlLiteral(source), EscapeSqlLiteral(target));

                // A null list leaves out the @sourceIDs argument entirely. An empty list sends an
                // empty string, and ["A","B"] sends @sourceIDs = 'A,B'.
                if (sourceIDs != null)
                {
                    sqlCMD += string.Format(", @sourceIDs = '{0}'", EscapeSqlLiteral(string.Join(",", sourceIDs)));
                }
                if (targetIDs != null)
                {
                    sqlCMD += string.Format(", @targetIDs = '{0}'", EscapeSqlLiteral(string.Join(",", targetIDs)));
                }

                WCFSearchParameter parameter = new WCFSearchParameter();
                parameter.SearchStrings = searchStrings;
                // The three search objects are positional: object name, connection string, then
                // the command text.
                parameter.SearchObjects = new object[] { objectName, ConnectionString, sqlCMD };

                foreach (ILSQLSO ilSQLSO in comSer.GenericSearchILSQL(parameter))
                {
                    LinkTableSO lsSet = new LinkTableSO();

                    // These casts are direct, so a non-string value in columns 0 to 3 throws, and
                    // the catch below logs and rethrows it.
                    lsSet.Source = (string)ilSQLSO.Results[0];
                    lsSet.SourceID = (string)ilSQLSO.Results[1];
                    lsSet.Target = (string)ilSQLSO.Results[2];
                    lsSet.TargetID = (string)ilSQLSO.Results[3];
                    // A direct cast, so column 4 must come back as a non-null boolean. Otherwise
                    // the cast throws, and the error is logged and rethrown.
                    lsSet.Active = (bool)ilSQLSO.Results[4];

                    // Flags is read only when a row has at least ten values and column 9 is not
                    // null. Otherwise it keeps its default.
                    if (ilSQLSO.Results.Count > 9 && ilSQLSO.Results[9] != null)
                    {
                        lsSet.Flags = (int?)ilSQLSO.Results[9];
                    }

                    lst.Add(lsSet);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LinkTableService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return lst;
        }




        /// <summary>
        /// Loads every row through GetAll and translates each one. An empty table gives an empty
        /// list.
        /// </summary>
        public List<LinkTableSO> GetAllLinkTable()
        {
            List<LinkTableSO> lst = new List<LinkTableSO>();
            try
            {
                LinkTableDataController iu = new LinkTableDataController();
                List<DAL.BusinessEntities.LinkTable> _objBE = iu.GetAll();
                foreach (DAL.BusinessEntities.LinkTable ent in _objBE)
                {
                    LinkTableSO ot = new LinkTableSO();
                    TranslateLinkTableBusinessEntityToServiceObject(ent, ref ot);
                    lst.Add(ot);
                }
                return lst;

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LinkTableService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }



        /// <summary>
        /// Only CreatedBy and CreatedOn are copied back from the inserted entity, onto the caller's
        /// own object. The method returns that same instance, so the caller's object changes too.
        /// </summary>
        public LinkTableSO InsertLinkTable(LinkTableSO LinkTable)
        {
            try
            {
                DAL.BusinessEntities.LinkTable _objBE = new DAL.BusinessEntities.LinkTable();
                TranslateLinkTableServiceObjectToBusinessEntity(LinkTable, ref _objBE);
                LinkTableDataController iu = new LinkTableDataController();
                DAL.BusinessEntities.LinkTable res = iu.InsertOne(_objBE);
                LinkTable.CreatedBy = res.CreatedBy;
                LinkTable.CreatedOn = res.CreatedOn;

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LinkTableService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return LinkTable;
        }
        /// <summary>
        /// Unlike InsertLinkTable, this returns new service objects built from the entities that
        /// InsertMany hands back. The caller's objects are left unchanged, and the result reflects
        /// what the controller returned rather than what was passed in.
        /// </summary>
        public List<LinkTableSO> InsertManyLinkTable(List<LinkTableSO> LinkTable)
        {
            List<LinkTableSO> retrunLinktable = new List<LinkTableSO>();
            try
            {
                List<DAL.BusinessEntities.LinkTable> _objin = new List<DAL.BusinessEntities.LinkTable>();
                foreach (LinkTableSO obj in LinkTable)
                {
                    DAL.BusinessEntities.LinkTable _objBE = new DAL.BusinessEntities.LinkTable();
                    // A null element in the input list is not copied, so a blank entity takes its
                    // place in the batch.
                    TranslateLinkTableServiceObjectToBusinessEntity(obj, ref _objBE);
                    _objin.Add(_objBE);
                }
                LinkTableDataController iu = new LinkTableDataController();
                List<DAL.BusinessEntities.LinkTable> res = iu.InsertMany(_objin);
                foreach (DAL.BusinessEntities.LinkTable _objBE in res)
                {
                    LinkTableSO _objSO = new LinkTableSO();
                    TranslateLinkTableBusinessEntityToServiceObject(_objBE, ref _objSO);
                    retrunLinktable.Add(_objSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LinkTableService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return retrunLinktable;
        }
        /// <summary>
        /// Every field is sent, including the creation and last-update values the caller supplies.
        /// Nothing from the update is copied back to the caller.
        /// </summary>
        public void UpdateLinkTable(LinkTableSO LinkTable)
        {
            try
            {
                DAL.BusinessEntities.LinkTable _objBE = new DAL.BusinessEntities.LinkTable();
                TranslateLinkTableServiceObjectToBusinessEntity(LinkTable, ref _objBE);
                LinkTableDataController iu = new LinkTableDataController();
                iu.UpdateOne(_objBE);

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LinkTableService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// All records are translated first and then passed to UpdateMany in one call, so
        /// translation fails before the controller is called.
        /// </summary>
        public void UpdateManyLinkTable(List<LinkTableSO> LinkTable)
        {
            try
            {
                List<DAL.BusinessEntities.LinkTable> _objin = new List<DAL.BusinessEntities.LinkTable>();
                foreach (LinkTableSO obj in LinkTable)
                {
                    DAL.BusinessEntities.LinkTable _objBE = new DAL.BusinessEntities.LinkTable();
                    TranslateLinkTableServiceObjectToBusinessEntity(obj, ref _objBE);
                    _objin.Add(_objBE);
                }
                LinkTableDataController iu = new LinkTableDataController();
                iu.UpdateMany(_objin);

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LinkTableService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// The entity built for deletion carries every field of the service object, not only the
        /// key fields.
        /// </summary>
        public void DeleteLinkTable(LinkTableSO LinkTable)
        {
            try
            {
                DAL.BusinessEntities.LinkTable _objBE = new DAL.BusinessEntities.LinkTable();
                TranslateLinkTableServiceObjectToBusinessEntity(LinkTable, ref _objBE);
                LinkTableDataController iu = new LinkTableDataController();
                iu.DeleteOne(_objBE);

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LinkTableService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Like UpdateManyLinkTable, this translates the whole list and then makes one DeleteMany
        /// call.
        /// </summary>
        public void DeleteManyLinkTable(List<LinkTableSO> LinkTable)
        {
            try
            {
                List<DAL.BusinessEntities.LinkTable> _objin = new List<DAL.BusinessEntities.LinkTable>();
                foreach (LinkTableSO obj in LinkTable)
                {
                    DAL.BusinessEntities.LinkTable _objBE = new DAL.BusinessEntities.LinkTable();
                    TranslateLinkTableServiceObjectToBusinessEntity(obj, ref _objBE);
                    _objin.Add(_objBE);
                }

                LinkTableDataController iu = new LinkTableDataController();
                iu.DeleteMany(_objin);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LinkTableService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }



        /// <summary>
        /// The search parameter goes to the controller unchanged. Each matching entity is
        /// translated in the order it is returned.
        /// </summary>
        public List<LinkTableSO> LinkTableSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<LinkTableSO> lst = new List<LinkTableSO>();
                LinkTableDataController iu = new LinkTableDataController();
                List<DAL.BusinessEntities.LinkTable> _objBE = iu.Search(parameter);
                foreach (DAL.BusinessEntities.LinkTable ent in _objBE)
                {
                    LinkTableSO ot = new LinkTableSO();
                    TranslateLinkTableBusinessEntityToServiceObject(ent, ref ot);
                    lst.Add(ot);
                }
                return lst;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LinkTableService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Unlike the other public methods, this has no try/catch, so a failure reaches the caller
        /// without being logged. It returns 0 when no row has a value in column 3, or when that
        /// value does not parse as an integer.
        /// </summary>
        public int GetLocationIDByDeviceESN(string esn)
        {
            int locationID = 0;
            List<LinkTableSO> lst = new List<LinkTableSO>();

            string objectName = string.Empty;
            string ConnectionString = string.Empty;
            string[] searchStrings = { "Source", "SourceID", "Target", "TargetID", "Active", "CreatedBy", "CreatedOn", "LastUpdatedBy", "LastUpdatedOn", "Flags" };
            // Source and target are fixed to Device and Location. Only the ESN comes from the
            // caller, quoted like the values in GetManyLinkTablesExtend.
            string sqlCMD = string.Format("exec GetManyLinkTablesBySourceParameters @source = 'Device', @sourceIDs = '{0}', @target='Location'", EscapeSqlLiteral(esn));

            WCFSearchParameter parameter = new WCFSearchParameter();
            parameter.SearchStrings = searchStrings;
            parameter.SearchObjects = new object[] { objectName, ConnectionString, sqlCMD };

            CommonService comSer = new CommonService();

            foreach (ILSQLSO ilSQLSO in comSer.GenericSearchILSQL(parameter))
            {
                LinkTableSO lsSet = new LinkTableSO();

                // The first row with a non-null TargetID ends the loop, even if that value does
                // not parse. For example, "42" returns 42, while "A1" makes TryParse set
                // locationID to 0 and the method returns 0.
                if (ilSQLSO.Results[3] != null)
                {
                    lsSet.TargetID = Convert.ToString(ilSQLSO.Results[3]);
                    Int32.TryParse(lsSet.TargetID, out locationID);
                    break;
                }

                lst.Add(lsSet);
            }

            return locationID;
        }

        /// <summary>
        /// Doubles each single quote so that the value stays inside its quoted literal, so it's
        /// becomes it''s. A null input returns null, which string.Format writes as nothing, giving
        /// '' in the command.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


        /// <summary>
        /// Copies every field, including RCount, onto the existing object. If either argument is
        /// null, nothing is copied and the target is left as it was. The object is changed in
        /// place, and the ref parameter is never reassigned.
        /// </summary>
        private void TranslateLinkTableBusinessEntityToServiceObject(DAL.BusinessEntities.LinkTable _objBE, ref LinkTableSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.Source = _objBE.Source;
                _objSO.SourceID = _objBE.SourceID;
                _objSO.Target = _objBE.Target;
                _objSO.TargetID = _objBE.TargetID;
                _objSO.Active = _objBE.Active;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.Flags = _objBE.Flags;

            }
        }

        /// <summary>
        /// The reverse of the method above, with the same null rule. The creation and last-update
        /// values supplied by the caller go into the entity unchanged for inserts, updates and
        /// deletes alike.
        /// </summary>
        private void TranslateLinkTableServiceObjectToBusinessEntity(LinkTableSO _objSO, ref DAL.BusinessEntities.LinkTable _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.Source = _objSO.Source;
                _objBE.SourceID = _objSO.SourceID;
                _objBE.Target = _objSO.Target;
                _objBE.TargetID = _objSO.TargetID;
                _objBE.Active = _objSO.Active;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.Flags = _objSO.Flags;

            }
        }
        #endregion
    }
}

/*
 * Checks the data layer beneath the services against the shared test database. Database.Translate
 * must turn exec statements into select-from-function calls and leave other SQL alone, and
 * EnsureCreated must be able to run again without losing rows. DataController.Search must match
 * its int and string arrays by position to the columns a controller names, or run raw SQL from
 * SearchObjects. ProcessMany must apply each item's ActionRequired, and a transaction that throws
 * must keep none of its writes. The class is in the "db" collection, so it shares one database
 * with the other classes in that collection and rows made by one test are still there for the
 * others; that is why tests use their own names and division ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using Xunit;

namespace BraveNor.LIMS.Tests
{
    /// <summary>The rules that every part rests on: the exec translation, Search, ActionRequired, transactions.</summary>
    [Collection("db")]
    public class DataLayerTests
    {
        /// <summary>
        /// Each row pairs a statement with its exact translation. The schema prefix and brackets
        /// go, named arguments become name =&gt; value, N'...' becomes plain quoted text with its
        /// comma kept inside, and a trailing semicolon is dropped. An empty argument list still
        /// gets (). In the last row exec sits inside a string literal, so nothing is rewritten.
        /// </summary>
        [Theory]
        [InlineData("exec dbo.GetUserGroups @UserID = 5, @Name = N'x, y'", "select * from GetUserGroups(UserID => 5, Name => 'x, y')")]
        [InlineData("EXEC [GetProductAndGradeHazardDataForLabelPrinting] 'Sample','1,2'", "select * from GetProductAndGradeHazardDataForLabelPrinting('Sample', '1,2')")]
        [InlineData("execute [dbo].[Refresh];", "select * from Refresh()")]
        [InlineData("select 'exec x' as a", "select 'exec x' as a")]
        public void ExecCallsBecomeFunctionCalls(string given, string expected)
        {
            // The match is exact, so the single space after each comma between arguments is part
            // of the rule.
            Assert.Equal(expected, Database.Translate(given));
        }

        [Fact]
        public void EnsureCreatedRunsAgainAndKeepsRows()
        {
            // The row is written first so the check below can show that rerunning schema creation
            // did not drop or recreate the Grade table.
            GradeSO grade = new GradeService().InsertGrade(new GradeSO { GradeName = "Kept" });
            // Ten concurrent calls require EnsureCreated to tolerate running again and at the same
            // time; any call that throws makes Parallel.For throw an AggregateException and fails
            // the test.
            Parallel.For(0, 10, i => Database.EnsureCreated());
            Assert.Equal("Kept", new GradeService().GetGradeByGradeID(grade.GradeID).GradeName);
        }

        [Fact]
        public void TheHostTakesTheFormWhoseTypesTakeTheJson()
        {
            var storage = new StorageService();
            JobStorageRegimeSO regime = storage.InsertJobStorageRegime(new JobStorageRegimeSO { JobID = 7, FreeDays = 5 });
            // The JSON gives the regime's key and job, so the Host has to read it into
            // DeleteJobStorage's parameter type for the delete to find the row.
            SliceServiceTests.HostJson("StorageService", "DeleteJobStorage", "{\"JobStorageRegimeID\":" + regime.JobStorageRegimeID + ",\"JobID\":7}");
            // The delete is checked by the row's absence from the full list, not by what the Host
            // printed.
            Assert.DoesNotContain(storage.GetAllJobRegimeStorage(), r => r.JobStorageRegimeID == regime.JobStorageRegimeID);
            // SampleDMXML gets two JSON arguments: a sample list whose item carries ActionRequired
            // Insert, and an array. Only a non-null answer is required.
            Assert.NotNull(SliceServiceTests.HostJson("SampleService", "SampleDMXML", "[{\"SampleName\":\"Ids\",\"ActionRequired\":\"Insert\"}]", "[5]"));
        }

        /// <summary>
        /// Search compares position i of SearchInts with SearchIntColumns[i], and the same for
        /// SearchStrings and SearchStringColumns; this subclass only supplies those column names.
        /// </summary>
        private class GradeByDivisionController : DataController<Grade>
        {
            protected override string[] SearchIntColumns { get { return new[] { "GradeID", "DivisionID" }; } }
            protected override string[] SearchStringColumns { get { return new[] { "GradeName" }; } }
        }

        [Fact]
        public void SearchFiltersByNamedPositionsAndSkipsNulls()
        {
            var service = new GradeService();
            // Two rows share division 71 and two share the name S1, so exactly one row matches
            // both filters.
            service.InsertManyGrade(new List<GradeSO>
            {
                new GradeSO { GradeName = "S1", DivisionID = 71 },
                new GradeSO { GradeName = "S2", DivisionID = 71 },
                new GradeSO { GradeName = "S1", DivisionID = 72 },
            });
            var controller = new GradeByDivisionController();
            // The null in position 0 leaves GradeID unfiltered, 71 filters DivisionID and "S1"
            // filters GradeName.
            List<Grade> found = controller.Search(new WCFSearchParameter { SearchInts = new int?[] { null, 71 }, SearchStrings = new[] { "S1" } });
            Assert.Equal(71, Assert.Single(found).DivisionID);
            // RCount on the row found is 1, the number of matches.
            Assert.Equal(1, found[0].RCount);
            // With no strings only the division filter applies, so S1 and S2 of division 71 both
            // come back.
            Assert.Equal(2, controller.Search(new WCFSearchParameter { SearchInts = new int?[] { null, 71 } }).Count);
        }

        [Fact]
        public void SearchRunsTheSqlInTheThirdSearchObject()
        {
            new GradeService().InsertGrade(new GradeSO { GradeName = "BySql", DivisionID = 81 });
            // Only the third element of SearchObjects is set. It holds raw SQL that Search runs
            // instead of building column filters.
            var parameter = new WCFSearchParameter { SearchObjects = new object[] { null, null, "select * from Grade where DivisionID = 81" } };
            Assert.Equal("BySql", Assert.Single(new GradeService().GradeSearch(parameter)).GradeName);

            // For GenericSearch, SearchStrings name the columns to read from each row. A name the
            // query does not return, such as Missing, gives null in its position.
            parameter.SearchStrings = new[] { "GradeName", "Missing" };
            ILSql row = Assert.Single(new ILSqlDataController().GenericSearch(parameter, null));
            Assert.Equal(new object[] { "BySql", null }, row.Results);
        }

        [Fact]
        public void ProcessManyAppliesEachActionRequired()
        {
            var service = new GradeService();
            GradeSO kept = service.InsertGrade(new GradeSO { GradeName = "Old" });
            GradeSO gone = service.InsertGrade(new GradeSO { GradeName = "Gone" });
            kept.GradeName = "New"; kept.ActionRequired = "Update";
            gone.ActionRequired = "Delete";
            // One call carries an update, a delete and an insert. The result keeps the updated and
            // inserted items in input order and leaves out the deleted one.
            List<GradeSO> result = service.ProcessManyGradeXML(new List<GradeSO> { kept, gone, new GradeSO { GradeName = "Added", ActionRequired = "Insert" } });

            Assert.Equal(new[] { "New", "Added" }, result.Select(g => g.GradeName));
            // The added item comes back with its new key, which is larger than the key of a row
            // made before it.
            Assert.True(result[1].GradeID > gone.GradeID);
            Assert.Equal("New", service.GetGradeByGradeID(kept.GradeID).GradeName);
            // A row that is gone comes back as an object with GradeID 0, not as null.
            Assert.Equal(0, service.GetGradeByGradeID(gone.GradeID).GradeID);
        }

        [Fact]
        public void ProcessManyInsertsRowsToUpdateWithNoKeyAndRowsWithNoAction()
        {
            var dryCal = new DryCalSampleResultService();
            // An item with no ActionRequired and no key is inserted, and the returned item carries
            // the new key.
            DryCalSampleResultSO added = dryCal.ProcessManyDryCalSampleResultsXML(new List<DryCalSampleResultSO> { new DryCalSampleResultSO { SamSample = "Added" } }).Single();
            added.SamSample = "Changed";
            // The item now has a key but still no ActionRequired. The read below shows that the
            // row with that key took the new value.
            dryCal.ProcessManyDryCalSampleResultsXML(new List<DryCalSampleResultSO> { added });
            Assert.Equal("Changed", dryCal.GetDryCalSampleResultByDryCalSampleResultID(added.DryCalSampleResultID).SamSample);

            var items = new StorageItemService();
            StorageItemSO template = items.InsertStorageItem(new StorageItemSO { StorageItemName = "Drum", LocationID = 53 });
            // The hazard link points at the template through BelongsTo StorageItem and the
            // template's id as text.
            new HazardObjectService().InsertHazardObject(new HazardObjectSO { HazardID = 4, BelongsTo = "StorageItem", RecordID = template.StorageItemID.ToString(), Active = true });
            // Making one item from the template must copy its hazard links. The copy's own id is
            // read back to show that a new HazardObject row carries HazardID 4.
            HazardObjectSO copied = items.CreateStorageItemByTemplate(template.StorageItemID, 53, 1, "ann", null).Single().HazardObjectSOs.Single();
            Assert.Equal(4, new HazardObjectService().GetHazardObjectByHazardObjectID(copied.HazardObjectID).HazardID);
        }

        [Fact]
        public void AFailedTransactionLeavesNothing()
        {
            var controller = new GradeDataController();
            // Execute runs the delegate in one transaction. The delegate's exception must come out
            // of Execute unchanged for Assert.Throws to pass.
            Assert.Throws<InvalidOperationException>(() => DatabaseTransactionDataController.Execute<bool>(null, (data, transaction) =>
            {
                // Passing the transaction makes the insert part of it.
                controller.ProcessManyGradeXML(new List<Grade> { new Grade { GradeName = "RolledBack", ActionRequired = "Insert" } }, transaction);
                // A search on the same transaction sees the uncommitted row, which shows the
                // insert really ran before the rollback.
                Assert.Single(controller.Search(new WCFSearchParameter { SearchObjects = new object[] { null, null, "select * from Grade where GradeName = 'RolledBack'" } }, transaction));
                throw new InvalidOperationException("undo");
            }));
            // GetAll runs outside the transaction, so it sees only committed rows, and the
            // rolled-back row must not be among them.
            Assert.DoesNotContain(controller.GetAll(), g => g.GradeName == "RolledBack");
        }
    }
}

/*
 * Tests the first group of reference-data services (grades, inventory, form types, languages, work
 * types and schedules), both directly and through the Host's Program.Main. It also provides Host
 * and HostJson, which other test classes use to call the Host. Host captures standard output by
 * swapping the process-wide Console.Out, and the "db" collection keeps these tests from running in
 * parallel with other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BraveNor.LIMS.Tests
{
    /// <summary>One job each: the foundation's first slice of services, called as the Host calls them.</summary>
    [Collection("db")]
    public class SliceServiceTests
    {
        /// <summary>Runs the Host's Main and returns its exit code and standard output.</summary>
        internal static (int, string) Host(params string[] args)
        {
            // The current writer is kept so that it can be put back afterwards.
            TextWriter original = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            // The finally block restores Console.Out even when Main throws; without it, later
            // output would go into this test's StringWriter.
            try { return (Program.Main(args), output.ToString()); }
            finally { Console.SetOut(original); }
        }

        /// <summary>Runs the Host's Main, which must succeed, and returns its output as JSON (null when it printed nothing).</summary>
        internal static JToken HostJson(params string[] args)
        {
            var (code, output) = Host(args);
            // The failure message carries the arguments and the printed output, so a non-zero exit
            // shows what the Host wrote.
            Assert.True(code == 0, string.Join(" ", args) + ": " + output);
            // Whitespace-only output gives null instead of a JSON parse error.
            return output.Trim().Length == 0 ? null : JToken.Parse(output);
        }

        [Fact]
        public void HostStoresAGradeAndListsItAndRefusesAnUnknownOperation()
        {
            var (code, inserted) = Host("GradeService", "InsertGrade", "{\"GradeName\":\"Coarse\",\"DivisionID\":3}");
            Assert.Equal(0, code);
            int id = JObject.Parse(inserted).Value<int>("GradeID");
            var (_, all) = Host("GradeService", "GetAllGrade");
            Assert.Contains(JArray.Parse(all), g => g.Value<int>("GradeID") == id && g.Value<string>("GradeName") == "Coarse");
            // An operation name the service does not have makes Main return 1.
            Assert.Equal(1, Host("GradeService", "NoSuchOperation").Item1);
            // An argument that cannot be read as the numeric ID also makes Main return 1, rather
            // than throwing out of Host.
            Assert.Equal(1, Host("GradeService", "GetGradeByGradeID", "\"not a number\"").Item1);
        }

        [Fact]
        public void GradesAreKeptUpdatedAndDeleted()
        {
            var service = new GradeService();
            GradeSO grade = service.InsertGrade(new GradeSO { GradeName = "A", Active = true, CreatedBy = "ann" });
            Assert.True(grade.GradeID > 0);
            // CreatedOn was not supplied, so the insert is expected to fill it.
            Assert.NotNull(grade.CreatedOn);
            grade.GradeName = "B";
            service.UpdateGrade(grade);
            Assert.Equal("B", service.GetManyGrade(new List<int> { grade.GradeID }).Single().GradeName);
            service.DeleteGrade(grade);
            // After the delete, the by-ID lookup returns an object with ID 0, not null.
            Assert.Equal(0, service.GetGradeByGradeID(grade.GradeID).GradeID);
        }

        [Fact]
        public void InventoryIsKeptUpdatedAndDeleted()
        {
            var service = new InventoryService();
            List<InventorySO> items = service.InsertManyInventory(new List<InventorySO>
            {
                new InventorySO { Description = "Beaker", Quantity = 12.5m, ExpirationDate = new DateTime(2027, 1, 31) },
                new InventorySO { Description = "Flask", Quantity = 3m }
            });
            items[0].Quantity = 10m;
            service.UpdateManyInventory(items);
            InventorySO beaker = service.GetInventoryByInventoryID(items[0].InventoryID);
            Assert.Equal(10m, beaker.Quantity);
            // The update sent only a new Quantity on an object that still held its date, and the
            // date survives the round trip.
            Assert.Equal(new DateTime(2027, 1, 31), beaker.ExpirationDate);
            service.DeleteManyInventory(items);
            // After DeleteMany, asking for the same IDs returns an empty list.
            Assert.Empty(service.GetManyInventory(items.Select(i => i.InventoryID).ToList()));
        }

        [Fact]
        public void FormTypesAreKeptAndDeleted()
        {
            var service = new FormTypeService();
            FormTypeSO formType = service.InsertFormType(new FormTypeSO { FormTypeName = "Intake" });
            Assert.Contains(service.GetAllFormType(), f => f.FormTypeID == formType.FormTypeID && f.FormTypeName == "Intake");
            service.DeleteManyFormType(new List<FormTypeSO> { formType });
            Assert.DoesNotContain(service.GetAllFormType(), f => f.FormTypeID == formType.FormTypeID);
        }

        [Fact]
        public void LanguagesAreKeptAndUpdated()
        {
            var service = new LanguageService();
            LanguageSO language = service.InsertLanguage(new LanguageSO { LanguageName = "Norsk", LanguageCode = "nb" });
            language.LanguageCode = "no";
            service.UpdateManyLanguage(new List<LanguageSO> { language });
            Assert.Equal("no", service.GetLanguageByLanguageID(language.LanguageID).LanguageCode);
        }

        [Fact]
        public void WorkTypesAreKeptAndDeleted()
        {
            var service = new WorkTypeService();
            WorkTypeSO workType = service.InsertWorkType(new WorkTypeSO { WorkTypeName = "Assay", DivisionID = 2 });
            Assert.Equal("Assay", service.GetWorkTypeByWorkTypeID(workType.WorkTypeID).WorkTypeName);
            service.DeleteWorkType(workType);
            Assert.Equal(0, service.GetWorkTypeByWorkTypeID(workType.WorkTypeID).WorkTypeID);
        }

        [Fact]
        public void SchedulesAreKeptAndAnUnknownOneThrows()
        {
            var service = new OblavanSchedulerService();
            OblavanSchedulerSO schedule = service.InsertOblavanScheduler(new OblavanSchedulerSO { ProgramName = "Nightly", Active = true, StartDateTime = new DateTime(2026, 12, 1, 2, 0, 0) });
            Assert.True(schedule.OblavanSchedulerID > 0);
            Assert.Equal("Nightly", service.GetOblavanSchedulerByID(schedule.OblavanSchedulerID).ProgramName);
            // Unlike the grade lookup, an unknown schedule ID makes this lookup throw
            // NullReferenceException instead of returning an empty object.
            Assert.Throws<NullReferenceException>(() => service.GetOblavanSchedulerByID(-1));
        }
    }
}

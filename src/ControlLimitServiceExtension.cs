/*
 * Runs control-limit actions for chart data points that have just been updated. The public entry
 * loads the active SQC action rule items once, groups the points by chart status, and passes each
 * group with its matching rules down to a per-point, per-rule dispatcher. Only rules whose action
 * name is "SQCCalculateControlLimit" lead to work. That work chains JSON searches: the charts for
 * a data point, then the control limit templates for those charts' types, then data point
 * assessments. From these it builds a ControlLimitSet for each chart, with one zero-valued
 * ControlLimit per template of the chart's type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.BusinessLogic.DataHandler;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class ControlLimitServiceExtension
    {
        #region Public Methods
        public void ProcessActionRuleForUpdatedDataPoints(List<ChartDataPoint> chartDataPoints)
        {
            // A null or empty list returns before any search is run, so no data service call is
            // made for it.
            if (chartDataPoints == null || chartDataPoints.Count < 1)
            {
                return;
            }

            try
            {
             
                // Active rule items are fetched once per call with empty criteria and then
                // filtered in memory for every group, rather than queried per group.
                var actionRuleItems = JsonDataService.Search<SQCActionRuleItem>("SQCActionRuleItem.GetGetActiveSQCActionRuleItems", string.Empty);

                // Data points are matched to rules by comparing the point's ChartStatusID with the
                // rule's ActionRuleStageID. For example, points with status 3, 3 and 5 and rules
                // only for stage 3 send just the two status-3 points on, and the status-5 point is
                // ignored.
                foreach (var chartDataPointGroup in chartDataPoints.GroupBy(x => x.ChartStatusID))
                {
                    var actionRuleItemsForDataPoint = actionRuleItems.Where(x => x.ActionRuleStageID == chartDataPointGroup.Key).ToList();
                    if (actionRuleItemsForDataPoint.Count >= 1)
                    {
                        ProcessChartDataPoints(chartDataPointGroup.ToList(), actionRuleItemsForDataPoint);
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with a bare throw, which keeps its
                // original stack trace for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary ChartDataPointService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Every point is paired with every rule, with points in the outer loop, so 2 points and 3
        /// rules give 6 dispatch calls in point order.
        /// </summary>
        private void ProcessChartDataPoints(List<ChartDataPoint> chartDataPoints, IList<SQCActionRuleItem> actionRuleItems)
        {

            foreach (var chartDataPoint in chartDataPoints)
            {
                foreach (var actionRuleItem in actionRuleItems)
                {
                    ProcessChartDataPoint(chartDataPoint, actionRuleItem);
                }
            }
        }
        private void ProcessChartDataPoint(ChartDataPoint chartDataPoint, SQCActionRuleItem actionRuleItem)
        {
            // The match is an exact, case-sensitive string comparison, so rule items with any
            // other action name do nothing here.
            if (actionRuleItem.ActionName == "SQCCalculateControlLimit")
            {
                ProcessCalculateControlLimit(chartDataPoint, actionRuleItem);
            }
        }
        #endregion

        #region PrivateMethods
        private void ProcessCalculateControlLimit(ChartDataPoint chartDataPoint, SQCActionRuleItem actionRuleItem)
        {

            // A point without a ChartDataID cannot be used in the chart search below, so it is
            // skipped quietly.
            if (chartDataPoint.ChartDataID == null)
            {
                return;
            }

            // The search criteria are sent as compact JSON; StringEnumConverter writes any enum
            // values by name rather than by number.
            string jsonInput = JsonConvert.SerializeObject(
                      new
                      {
                          Active = true,
                          ChartDataIDs = new List<long> { chartDataPoint.ChartDataID.Value }
                      },
                      Formatting.None,
                      new Newtonsoft.Json.Converters.StringEnumConverter());

            var charts = JsonDataService.Search<Chart>("Chart.SearchChart", jsonInput);

            // The template search is scoped to the distinct chart types of the charts just found.
            // For example, charts of types 1, 1 and 4 give SQCChartTypes [1, 4].
            string controlLimitTemplateInput = JsonConvert.SerializeObject(
                      new
                          {
                              Active = true,
                              SQCChartTypes = (charts.Select(x=> x.ChartTypeID)).Distinct().ToList(),
                          },
                      Formatting.None,
                      new Newtonsoft.Json.Converters.StringEnumConverter());

            var controlLimitTemplates = JsonDataService.Search<ControlLimitTemplate>("ControlLimitTemplate.Search", controlLimitTemplateInput);
            // When no active templates exist for those chart types there are no limits to build,
            // so the method stops before the assessment search.
            if (controlLimitTemplates.Count < 1)
            {
                return;
            }

            // The assessment search is sent the same Active/SQCChartTypes criteria JSON as the
            // template search.
            var dataPointAssessments = JsonDataService.Search<DataPointAssessment>("DataPointAssessment.Search", controlLimitTemplateInput);


            var chartsForDataPoint = charts.Where(x => x.ChartDataID == chartDataPoint.ChartDataID);
            var controlLimitSets = new List<ControlLimitSet>();

            // Grouping by chart type lets each chart receive only the templates whose SQCChartType
            // equals its own ChartTypeID.
            foreach (var chartsByGroup in chartsForDataPoint.GroupBy(x => x.ChartTypeID))
            {

                var chartTypeId = chartsByGroup.Key;
                var limits = controlLimitTemplates.Where(x => x.SQCChartType == chartTypeId).ToList();

                var sequence = 0;

                foreach (var chart in chartsByGroup)
                {


                    // Each chart gets its own set, and its limit list is started empty so the
                    // template loop below can append to it.
                    var controlLimitSet = new ControlLimitSet
                    {
                        ChartTypeID = chart.ChartTypeID,
                        ChartID = chart.ChartID,
                        ChartDataID = chart.ChartDataID,
                        Sequence = sequence,
                        ControlLimits = new List<ControlLimit>()
                    };

                    // One ControlLimit is added per template, with its value initialised to 0. For
                    // example, a chart type with three templates gives a set holding three limits,
                    // each 0.
                    foreach (var limit in limits)
                    {
                        controlLimitSet.ControlLimits.Add(
                            new ControlLimit
                            {
                                LimitTypeID = limit.SQCLimitTypeID,
                                Value = default(decimal)
                            });
                    }

                    var dataPointAssessment1 = dataPointAssessments.FirstOrDefault(x => x.ControlLimitSet.ChartID == chart.ChartID);


                    controlLimitSets.Add(controlLimitSet);

                }



            }

        }

        /// <summary>
        /// Batch variant of the dispatcher: one rule is applied to a whole list of points, and the
        /// same action-name check decides whether anything runs.
        /// </summary>
        private void ProcessChartDataPoints(List<ChartDataPoint> chartDataPoints, SQCActionRuleItem actionRuleItem)
        {
            if (actionRuleItem.ActionName == "SQCCalculateControlLimit")
            {
                ProcessCalculateControlLimit(chartDataPoints, actionRuleItem);
            }
        }

        private void ProcessCalculateControlLimit(List<ChartDataPoint> chartDataPoints, SQCActionRuleItem actionRuleItem)
        {
            // Null IDs are dropped and duplicates removed so that a single chart search covers the
            // whole batch. For example, IDs 7, null, 7 and 9 become [7, 9].
            List<long?> chartDataPointIDs= chartDataPoints.Select(x => x.ChartDataID).Where(x => x.HasValue).Distinct().ToList();
            string jsonInput = JsonConvert.SerializeObject(
                      new
                      {
                          Active = true,
                          ChartDataIDs = chartDataPointIDs
                      },
                      Formatting.None,
                      new Newtonsoft.Json.Converters.StringEnumConverter());

            var charts = JsonDataService.Search<Chart>("Chart.SearchChart", jsonInput);

            string controlLimitTemplateInput = JsonConvert.SerializeObject(
                      new
                      {
                          Active = true,
                          SQCChartTypes = (charts.Select(x => x.ChartTypeID)).Distinct().ToList(),
                      },
                      Formatting.None,
                      new Newtonsoft.Json.Converters.StringEnumConverter());

            var controlLimitTemplates = JsonDataService.Search<ControlLimitTemplate>("ControlLimitTemplate.Search", controlLimitTemplateInput);
            // As in the single-point path, the absence of any active template for the found chart
            // types ends processing for the whole batch.
            if (controlLimitTemplates.Count < 1)
            {
                return;
            }

            foreach (var datapoint in chartDataPoints)
            {

                // Charts are filtered per point from the one batch search result, so no further
                // chart query is made inside the loop.
                var chartsForDataPoint = charts.Where(x => x.ChartDataID == datapoint.ChartDataID);


                foreach (var chartsByGroup in chartsForDataPoint.GroupBy(x => x.ChartTypeID))
                {

                    var chartTypeId = chartsByGroup.Key;

                    var sequence = 0;

                    foreach (var chart in chartsByGroup)
                    {


                        var controlLimitSet = new ControlLimitSet
                        {
                            ChartTypeID = chart.ChartTypeID,
                            ChartID = chart.ChartID,
                            ChartDataID = chart.ChartDataID,
                            Sequence = sequence
                        };

                    }

                    var limits = controlLimitTemplates.Where(x => x.SQCChartType == chartTypeId).ToList();

                    foreach (var limit in limits)
                    {
                        var controlLimit = new ControlLimit
                        {
                            LimitTypeID = limit.SQCLimitTypeID,
                            Value = default(decimal)
                        };
                    }



                }
            } 

        }
        #endregion


    }
}

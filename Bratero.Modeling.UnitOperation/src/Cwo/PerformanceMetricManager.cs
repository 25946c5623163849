/*
 * Runs a fixed set of cooling-water performance metrics against one tower-water stream and gathers
 * their results. The constructor builds the metric list once. Solve validates the inputs and makes
 * a copy of the stream speciated at the scale temperature. It then starts one task for each metric
 * whose CanRun accepts the inputs, giving three metric types the copy and every other metric the
 * original stream. It waits for the tasks, rethrows on any failure other than a cancellation, and
 * returns the results of the tasks that ran to completion. The tasks run concurrently and share
 * the same stream, product list and CWOData objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;

namespace Bratero.Modeling.UnitOperation.Cwo
{
    public class PerformanceMetricManager
    {
        readonly List<PerformanceMetric> mMetrics;

        public PerformanceMetricManager()
        {
            // The order of this list sets the order in which tasks start and, through taskList,
            // the order of the returned results.
            mMetrics = new List<PerformanceMetric>
            {
                new Corrosion.CorrosiveAnionLimitHEDPProgram(),
                new Corrosion.CorrosiveAnionLimitPapempHpaProgram(),
                new Corrosion.CorrosiveAnionLimitPBTCProgram(),
                new Corrosion.LocalizedCorrosionRisk(),
                new Corrosion.MildSteelAnodicCorrosionMAlkConformance(),
                new Corrosion.MildSteelAnodicCorrosionPO4Level(),
                new Corrosion.MildSteelCorrosionpHreeguard(),
                new Corrosion.MildSteelCorrosionRatePO4Program(),
                new Corrosion.MildSteelNonPProgram(),
                new Corrosion.NoCorrosionIssues(),
                new Corrosion.SS304CorrosionChlorideLimit(),
                new Corrosion.SS316CorrosionChlorideLimit(),
                new Corrosion.WhiteRust(),
                new Corrosion.YellowMetalCorrosion(),
                new Corrosion.GeneralCorrosionNonP(),
                new Corrosion.LocalizedCorrosionRiskNonP(),

                new Microbio.AlgaeFormation(),
                new Microbio.BiocideAntagonism(),
                new Microbio.BioFouling(),
                new Microbio.SteelCasterRequiresBromineBiocide(),
                new Microbio.SulfateReducingBacteria(),

                new Scale.AlFouling(),
                new Scale.CaCO3Scaling(),
                new Scale.CaCO3SeaWaterScaling(),
                new Scale.CaF2ScaleInhibition(),
                new Scale.CaPO4TraceIonInhibition(),
                new Scale.CaSO4Scaling(),
                new Scale.HEDPProgramTemperatureLimit(),
                new Scale.HTILimit(),
                new Scale.HTILimitAllOrganic(),
                new Scale.IronFouling(),
                new Scale.ManganeseFouling(),
                new Scale.MgSiO3ScalingPotential(),
                new Scale.PapempHPAProgramTemperatureLimit(),
                new Scale.PBTCProgramTemperatureLimit(),
                new Scale.SiO2ScalingTreated(),
                new Scale.SiO2ScalingUntreated()
            };
        }

        /// <summary>
        /// Runs all PM algorithms and return the results as list of PerformanceMetricResult.
        /// </summary>
        public IEnumerable<PerformanceMetricResult> Solve(System.Globalization.CultureInfo ci, Stream towerWater, List<ProductInfo> products, CWOData cwoData, UnitSystem preferredUnit, CancellationTokenSource cancelToken, out Stream towerStreamAtScaleTemp)
        {
            CommonValidate(towerWater, products, cwoData);

            List<Task<PerformanceMetricResult>> taskList = new List<Task<PerformanceMetricResult>>();
            IEnumerable<PerformanceMetricResult> results = new List<PerformanceMetricResult>();

            // Working on a copy leaves the caller's stream untouched by the speciation below. The
            // "-" prefix marks the copy's Id, so "T1" becomes "-T1".
            Stream towerWaterAtScaleTemp = towerWater.DeepClone();
            towerWaterAtScaleTemp.Id = string.Concat("-", towerWaterAtScaleTemp.Id);
            towerWaterAtScaleTemp.SpeciateByH(cwoData.ScaleTemperature);
            // Assigned before the loop because an out parameter must be set on every return path,
            // including the early return on cancellation.
            towerStreamAtScaleTemp = towerWaterAtScaleTemp;
            try
            {
                // CanRun is checked against the original stream as the loop advances, so a metric
                // that declines is never started.
                foreach (var metric in mMetrics.Where(metric => metric.CanRun(towerWater, products, cwoData)))
                {
                    //Check if we should cancel.
                    if (cancelToken.IsCancellationRequested)
                        return results;

                    // These are exact type checks, so a subclass of these three types would get
                    // the original stream; only these three metrics receive the stream speciated
                    // at cwoData.ScaleTemperature. Passing the token means a task still queued
                    // when cancellation is requested never runs and ends as cancelled.
                    if (metric.GetType() == typeof(Scale.CaCO3Scaling)
                        || metric.GetType() == typeof(Corrosion.MildSteelNonPProgram)
                        || metric.GetType() == typeof(Scale.CaPO4TraceIonInhibition))
                        taskList.Add(Task.Factory.StartNew(() => metric.Solve(ci, towerWaterAtScaleTemp, products, cwoData, preferredUnit), cancelToken.Token));
                    else
                        taskList.Add(Task.Factory.StartNew(() => metric.Solve(ci, towerWater, products, cwoData, preferredUnit), cancelToken.Token));
                }

                // If cancellation is seen inside the loop, control never reaches this point: the
                // still-empty results list is returned and tasks already started are not awaited.
                var resultArray = taskList.ToArray();

                try
                {
                    // WaitAll throws an AggregateException if any task faulted or was cancelled,
                    // but only after every task has finished.
                    Task.WaitAll(resultArray);
                }
                catch (AggregateException ex)
                {
                    // When every inner exception is a cancellation, the exception is swallowed so
                    // that partial results can still be returned. Otherwise ex.InnerException, the
                    // first inner exception, is rethrown with its original stack trace; it may
                    // itself be a cancellation when a later task is the one that faulted.
                    if (ex.InnerExceptions.Any(e => !(e is TaskCanceledException)))
                    {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    }
                }
                finally
                {
                    // Reading Result on a cancelled or faulted task throws again, so only tasks
                    // that completed are read.
                    results = (from p in taskList
                               where p.Status == TaskStatus.RanToCompletion
                               select p.Result).ToList();
                }
            }
            finally
            {
                // Runs whether Solve returns or throws; by then the results have already been
                // copied out with ToList.
                taskList.Clear();
            }

            return results;
        }

        /// <summary>
        /// Rejects null arguments, a negative stream mass rate, and any species whose value at
        /// index 0 is negative. The conventional species named "H" is exempt from the negative
        /// check, while no nonconventional species is.
        /// </summary>
        private void CommonValidate(Stream towerWater, List<ProductInfo> products, CWOData cwoData)
        {
            if (towerWater == null)
                throw new ArgumentNullException("towerWater");

            if (products == null)
                throw new ArgumentNullException("products");

            if (cwoData == null)
                throw new ArgumentNullException("cwoData");

            if (towerWater.MassRate < Velrirel.Numerics.SI.MassRate.Zero)
                throw new ArgumentOutOfRangeException("MassRate", string.Format(Bratero.Modeling.UnitOperation.Resources.ErrorStrings.ItemCannotBeNegative, "MassRate"));

            // Allow negatives on H
            foreach (var sp in towerWater.Conventional.AllSpecies)
            {
                if (sp[0] < 0 && sp.ShortName != "H")
                    throw new ArgumentOutOfRangeException("ShortName", string.Format(Bratero.Modeling.UnitOperation.Resources.ErrorStrings.MassFractionCannotBeNegative, sp.ShortName));
            }

            foreach (var sp in towerWater.Nonconventional.AllSpecies)
            {
                if (sp[0] < 0)
                    throw new ArgumentOutOfRangeException("ShortName", string.Format(Bratero.Modeling.UnitOperation.Resources.ErrorStrings.MassFractionCannotBeNegative, sp.ShortName));
            }
        }
    }
}

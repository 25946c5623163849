/*
 * Runs the registered performance metrics on treated water and gathers their results. Solve
 * validates the inputs, prepares two clones of the water, and starts one task per metric whose
 * CanRun holds. One clone is speciated at the simulation temperature; the other is speciated at 25
 * °C, and only its pH is passed on. It waits for all tasks, tolerates cancellation, and rethrows
 * any other failure. It returns only the results of tasks that ran to completion.
 */
using System.Globalization;
using System.Runtime.ExceptionServices;
using Bratero.Modeling.Streams;
using Bratero.Modeling.UnitOperation.Helpers;
using Bratero.Modeling.UnitOperation.Resources;

using Velrirel.Core;
using Velrirel.Numerics.SI;

namespace Bratero.Modeling.UnitOperation.OTO
{
    /// <summary>
    /// Represents an OTO performance manager model class
    /// </summary>
    public class OTOPerformanceMetricManager
    {
        /// <summary>
        /// Fixed at construction and never changed afterward; it currently holds a single CaCO3
        /// scaling metric.
        /// </summary>
        private readonly List<OTOPerformanceMetric> mMetrics;

        /// <summary>
        /// Constructor
        /// </summary>
        public OTOPerformanceMetricManager()
        {
            this.mMetrics = new List<OTOPerformanceMetric>
            {
                new Scale.CaCO3Scaling(),
            };
        }

        /// <summary>
        /// The Solve.
        /// </summary>
        /// <param name="ci">The ci<see cref="CultureInfo"/>.</param>
        /// <param name="treatedWater">The treatedWater<see cref="Stream"/>.</param>
        /// <param name="products">The products<see cref="List{ProductInfo}"/>.</param>
        /// <param name="otoData">The otoData<see cref="OTOData"/>.</param>
        /// <param name="preferredUnit">The preferredUnit<see cref="UnitSystem"/>.</param>
        /// <param name="cancelToken">The cancelToken<see cref="CancellationTokenSource"/>.</param>
        /// <returns>The <see cref="IEnumerable{OTOPerformanceMetricResult}"/>.</returns>
        public IEnumerable<OTOPerformanceMetricResult> Solve(CultureInfo ci, Streams.Stream treatedWater, List<ProductInfo> products, OTOData otoData, UnitSystem preferredUnit,
            CancellationTokenSource cancelToken)
        {
            // Validation throws before any cloning or task creation, so no task starts on null or
            // negative input.
            CommonValidate(treatedWater, products, otoData);

            List<Task<OTOPerformanceMetricResult>> solveTasks = new List<Task<OTOPerformanceMetricResult>>();
            List<OTOPerformanceMetricResult> resultsMetricResult = new List<OTOPerformanceMetricResult>();
            try
            {
                // Clones keep the caller's stream unspeciated; all tasks read these same two clone
                // objects concurrently.
                var treatedWaterAtTempSim = treatedWater.DeepClone();
                treatedWaterAtTempSim.SpeciateByH(otoData.TemperatureSim);
                var treatedWaterAtRoomTemp = treatedWater.DeepClone();
                // Setting 25 °C and then speciating with the default argument gives the
                // room-temperature pH passed to each metric as pHAt25C.
                treatedWaterAtRoomTemp.Temperature = new Temperature(25, Temperature.Subunit.Celsius);
                treatedWaterAtRoomTemp.SpeciateByH(default);

                // CanRun is tested against the original treatedWater, not against either speciated
                // clone.
                foreach (OTOPerformanceMetric metric in this.mMetrics.Where(metric => metric.CanRun(treatedWater, products, otoData)))
                {

                    // Cancellation is checked before each start. The value returned here is the
                    // list captured before finally runs, so it is not replaced by the finally
                    // assignment, and tasks already started are not awaited.
                    if (cancelToken.IsCancellationRequested)
                    {
                        return resultsMetricResult;
                    }

                    // The token only prevents a task from starting if cancellation is already
                    // requested when it is scheduled; a running Solve does not observe it.
                    solveTasks.Add(Task.Factory.StartNew(() => metric.Solve(ci, treatedWaterAtTempSim, products, otoData, treatedWaterAtRoomTemp.pH, preferredUnit), cancelToken.Token));
                }
                Task[] tasks = solveTasks.ToArray();
                // WaitAll wraps any fault or cancellation from the tasks in an AggregateException.
                Task.WaitAll(tasks);
            }
            catch (AggregateException ae)
            {
                // If every inner exception is a cancellation, it is swallowed and partial results
                // are returned; otherwise the first inner exception is rethrown with its original
                // stack trace.
                if (ae.InnerExceptions.Any(ex => ex is not TaskCanceledException))
                {
                    ExceptionDispatchInfo.Capture(ae.InnerException).Throw();
                }
            }
            finally
            {
                // Runs on every path, but after a rethrow this list is never returned. On a normal
                // exit it keeps completed results only, in metric registration order.
                resultsMetricResult = solveTasks.Where(p => p.Status == TaskStatus.RanToCompletion).Select(p => p.Result).ToList();
                solveTasks.Clear();
            }
            return resultsMetricResult;
        }

        private void CommonValidate(Streams.Stream treatedWater, List<ProductInfo> products, OTOData otoData)
        {
            if (treatedWater == null)
            {
                throw new ArgumentNullException(nameof(treatedWater));
            }

            if (products == null)
            {
                throw new ArgumentNullException(nameof(products));
            }

            if (otoData == null)
            {
                throw new ArgumentNullException(nameof(otoData));
            }

            if (treatedWater.MassRate < MassRate.Zero)
            {
                throw new ArgumentOutOfRangeException(nameof(treatedWater.MassRate), string.Format(ErrorStrings.ItemCannotBeNegative, nameof(treatedWater.MassRate)));
            }

            foreach (var species in treatedWater.Conventional.AllSpecies)
            {
                // Hydrogen is the only species exempt from the non-negative check; negative values
                // of any other conventional species are rejected.
                if (species[0] < 0 && species.ShortName != "H")
                {
                    throw new ArgumentOutOfRangeException(nameof(species.ShortName), string.Format(ErrorStrings.MassFractionCannotBeNegative, species.ShortName));
                }
            }

            foreach (var species in treatedWater.Nonconventional.AllSpecies)
            {
                // Every nonconventional species must be non-negative, with no exemptions.
                if (species[0] < 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(species.ShortName), string.Format(ErrorStrings.MassFractionCannotBeNegative, species.ShortName));
                }
            }
        }
    }
}

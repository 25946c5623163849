/*
 * Turns a project's annual amount and value into monthly breakout rows, each tagged with a fiscal
 * year and quarter. LoadProjectFiscalBreakOutSet acts only for phased timing, and then replaces
 * FinancialBreakOuts with a new list from the private phased loader. That loader steps month by
 * month from the commitment date, splits the annual figures evenly and asks GetFiscalYearQuarter
 * for each month's fiscal year and quarter. GetFiscalYearQuarter settles the year itself and hands
 * the quarter lookup to GetFiscalPeriod, a switch with one case per fiscal calendar.
 * ProjectFinancials is carried alongside, but none of these methods read or write it.
 */
using Bratero.CorePlatform.Library.Base.WaterServices.FinancialImpact;
using Bratero.IndustrialPlatform.Library.Entity.FinancialImpact;
using Bratero.IndustrialPlatform.Library.Model.FinancialImpact;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bratero.Industrial.Library.Model.FinancialImpact
{
    /// <summary>
    /// Pipeline project model
    /// </summary>
    public class ProjectBase : ProjectBaseEntity
    {
        #region ProjectFinancial
        /// <summary>
        /// Starts as an empty list so callers can add to it without a null check; no method in this
        /// class fills it.
        /// </summary>
        public List<ProjectFinancial> ProjectFinancials { get; set; } = new();
        #endregion

        #region EroiFiscalBreakOut
        /// <summary>
        /// Starts empty and stays so until a phased load. The loader assigns a new list rather than
        /// appending, so a second load discards the rows from the first.
        /// </summary>
        public List<FinancialBreakOut> FinancialBreakOuts { get; set; } = new();
        #endregion

        #region Project Constructor
        public ProjectBase() : base()
        {
        }

        /// <summary>
        /// Passes every argument straight to the base entity; the breakout list stays empty until
        /// LoadProjectFiscalBreakOutSet runs with phased timing.
        /// </summary>
        public ProjectBase(
            long datasourceId,
            string projectName,
            int? projectStage,
            Guid projectId,
            string accountNumber,
            string mdmNumber,
            string currency,
            DateTime projectIdentifiedDate,
            DateTime customerApprovalDate,
            DateTime actualStartDate,
            DateTime actualImplementationDate,
            int percentComplete
        ) : base(datasourceId, projectName, projectStage, projectId, accountNumber, mdmNumber, currency, projectIdentifiedDate, customerApprovalDate, actualStartDate, actualImplementationDate, percentComplete)
        {
        }
        #endregion

        #region Copy Assignments from project fiscal BreakOut model to EroiFiscalBreakOut model
        /// <summary>
        /// Load Project FiscalBreakOutSet
        /// </summary>
        /// <param name="dataSourceCpId"></param>
        /// <param name="eroiValueType"></param>
        /// <param name="assignmentTimingType"></param>
        /// <param name="fiscalPeriodType"></param>
        /// <param name="assignmentLength"></param>
        /// <param name="annualAmount"></param>
        /// <param name="annualValue"></param>
        /// <param name="committmentTypeDate"></param>
        public void LoadProjectFiscalBreakOutSet(
            long dataSourceCpId,
            EroiValueType eroiValueType,
            AssignmentTimeType assignmentTimingType,
            FiscalPeriodType fiscalPeriodType,
            int assignmentLength,
            double annualAmount,
            double annualValue,
            DateTime committmentTypeDate)
        {
            // Any timing other than Phased does nothing, so FinancialBreakOuts keeps whatever it
            // held, whether the initial empty list or rows from an earlier phased load.
            if (assignmentTimingType == AssignmentTimeType.Phased)
            {
                // A zero or negative assignmentLength puts endDate on or before the start, so the
                // loader returns an empty list, and that empty list still overwrites any earlier
                // rows.
                FinancialBreakOuts = LoadProjectFiscalBreakOutSetPhased(dataSourceCpId, eroiValueType, fiscalPeriodType, assignmentLength, annualAmount, annualValue, committmentTypeDate);
            }
        }

        /// <summary>
        /// Load Project FiscalBreakOutSet for phased projects
        /// </summary>
        /// <param name="dataSourceCpId"></param>
        /// <param name="eroiValueType"></param>
        /// <param name="fiscalPeriodType"></param>
        /// <param name="assignmentLength"></param>
        /// <param name="annualAmount"></param>
        /// <param name="annualValue"></param>
        /// <param name="committmentTypeDate"></param>
        /// <returns>FinancialBreakOut</returns>
        private List<FinancialBreakOut> LoadProjectFiscalBreakOutSetPhased(
            long dataSourceCpId,
            EroiValueType eroiValueType,
            FiscalPeriodType fiscalPeriodType,
            int assignmentLength,
            double annualAmount,
            double annualValue,
            DateTime committmentTypeDate 
            )
        {
            // The end is exclusive, so a span of N years yields 12N months.
            var endDate = committmentTypeDate.AddYears(assignmentLength);

            // Steps one month at a time from the commitment date and stops at the first month on or
            // after endDate. int.MaxValue is only an upper bound, since TakeWhile ends the sequence
            // first. AddMonths clamps the day, so a start on the 31st falls on the last day of
            // shorter months.
            var yearMonthList = Enumerable.Range(0, int.MaxValue)
                                          .Select(e => committmentTypeDate.AddMonths(e))
                                          .TakeWhile(e => e < endDate)
                                          .Select(e => e.ToString("yyyy-MM")).ToList();
            // Every month gets an equal twelfth of the annual figures, with no proration for
            // partial months. Example: 1200 a year gives 100 a month, so 24 rows give 2400.
            var monthlyAmount = annualAmount / 12;
            var monthlyValue = annualValue / 12;
            List<FinancialBreakOut> financialBreakOuts = new();
            // Each "yyyy-MM" key is split back into numbers, and the key itself is also passed to
            // the row. Example: a commitment on 15 Nov 2023 with length 1 gives keys 2023-11
            // through 2024-10, because 15 Nov 2024 is not before endDate.
            foreach (var item in yearMonthList)
            {
                var dateSplit = item.Split('-');
                var year = Convert.ToInt32(dateSplit[0]);
                var month = Convert.ToInt32(dateSplit[1]);
                // Key is the fiscal year and Value the quarter. Example: for JanDec, month 11 of
                // 2023 yields year 2023 and quarter 4.
                var quarter = GetFiscalYearQuarter(fiscalPeriodType, year, month);

                // Rows are added in month order, so the list runs forward from the commitment
                // month.
                financialBreakOuts.Add(new FinancialBreakOut(dataSourceCpId, eroiValueType, item, quarter.Key, quarter.Value, month, monthlyAmount, monthlyValue));
            }
            return financialBreakOuts;
        }

        /// <summary>
        /// Retrieves fiscal quarter from Key and Month using Fiscal Period Type and year and month
        /// </summary>
        /// <param name="fiscalPeriodType">Fiscal Period type</param>
        /// <param name="year">year</param>
        /// <param name="month">month</param>
        /// <returns>returns key value pair of year and fiscal quarter</returns>
        public static KeyValuePair<int, int> GetFiscalYearQuarter(FiscalPeriodType fiscalPeriodType, int year, int month)
        {
            // Starts from the calendar year; only a type other than JanDec can move it forward one
            // year.
            var fiscalYr = year;
            int fiscalQtr = 0;


            // Compares the month with the enum's integer value, and a month at or above that value
            // counts in the next fiscal year. For a type whose value were 4, April 2023 would land
            // in fiscal 2024 and March 2023 in fiscal 2023. JanDec is excluded, so it always keeps
            // the calendar year.
            if ((month >= (int)fiscalPeriodType) && (fiscalPeriodType != FiscalPeriodType.JanDec))
            {
                fiscalYr = year + 1;
            }

            // fiscalQtr goes in as 0, and GetFiscalPeriod hands it back unchanged when the type
            // matches no case, so an unmapped type yields quarter 0.
            fiscalQtr = GetFiscalPeriod(fiscalPeriodType, month, fiscalQtr);
            return new KeyValuePair<int, int>(fiscalYr, fiscalQtr);
        }

        /// <summary>
        /// Retrieves fiscal period from the Fiscal Period type and month
        /// </summary>
        /// <param name="fiscalPeriodType"></param>
        /// <param name="month"></param>
        /// <param name="fiscalQtr"></param>
        /// <returns></returns>
        private static int GetFiscalPeriod(FiscalPeriodType fiscalPeriodType, int month, int fiscalQtr)
        {
            // Each case maps calendar months onto quarters for its fiscal calendar. The phased
            // loader takes months from DateTime values, so there they are always between 1 and 12.
            switch (fiscalPeriodType)
            {
                // Calendar quarters: months 1 to 3 give 1, 4 to 6 give 2, 7 to 9 give 3 and 10 to
                // 12 give 4.
                case FiscalPeriodType.JanDec:
                    if (month < 4)
                    {
                        fiscalQtr = 1;
                    }
                    else if (month < 7)
                    {
                        fiscalQtr = 2;
                    }
                    else if (month < 10)
                    {
                        fiscalQtr = 3;
                    }
                    else
                    {
                        fiscalQtr = 4;
                    }
                    break;
                // Month 1 gives 4, months 2 to 4 give 1, 5 to 7 give 2, 8 to 10 give 3, and 11 and
                // 12 give 4.
                case FiscalPeriodType.FebJan:
                    if (month < 2)
                    {
                        fiscalQtr = 4;
                    }
                    else if (month < 5)
                    {
                        fiscalQtr = 1;
                    }
                    else if (month < 8)
                    {
                        fiscalQtr = 2;
                    }
                    else if (month < 11)
                    {
                        fiscalQtr = 3;
                    }
                    else
                    {
                        fiscalQtr = 4;
                    }
                    break;
                // Months 1 and 2 give 4, 3 to 5 give 1, 6 to 8 give 2, 9 to 11 give 3, and 12
                // gives 4.
                case FiscalPeriodType.MarFeb:
                    if (month < 3)
                    {
                        fiscalQtr = 4;
                    }
                    else if (month < 6)
                    {
                        fiscalQtr = 1;
                    }
                    else if (month < 9)
                    {
                        fiscalQtr = 2;
                    }
                    else if (month < 12)
                    {
                        fiscalQtr = 3;
                    }
                    else
                    {
                        fiscalQtr = 4;
                    }
                    break;
                // Months 1 to 3 give 4, 4 to 6 give 1, 7 to 9 give 2 and 10 to 12 give 3.
                case FiscalPeriodType.AprMar:
                    if (month < 4)
                    {
                        fiscalQtr = 4;
                    }
                    else if (month < 7)
                    {
                        fiscalQtr = 1;
                    }
                    else if (month < 10)
                    {
                        fiscalQtr = 2;
                    }
                    else if (month < 13)
                    {
                        fiscalQtr = 3;
                    }
                    else
                    {
                        fiscalQtr = 4;
                    }
                    break;
                // The first test catches months 11, 12 and 1, which give 3; after it, months 2 to
                // 4 give 4, 5 to 7 give 1 and 8 to 10 give 2.
                case FiscalPeriodType.MayApr:
                    if ((month == 1) || (month > 10))
                    {
                        fiscalQtr = 3;
                    }
                    else if (month < 5)
                    {
                        fiscalQtr = 4;
                    }
                    else if (month < 8)
                    {
                        fiscalQtr = 1;
                    }
                    else if (month < 11)
                    {
                        fiscalQtr = 2;
                    }
                    else
                    {
                        fiscalQtr = 4;
                    }
                    break;
                // Months 12, 1 and 2 give 3, 3 to 5 give 4, 6 to 8 give 1 and 9 to 11 give 2.
                case FiscalPeriodType.JunMay:
                    if ((month < 3) || (month == 12))
                    {
                        fiscalQtr = 3;
                    }
                    else if (month < 6)
                    {
                        fiscalQtr = 4;
                    }
                    else if (month < 9)
                    {
                        fiscalQtr = 1;
                    }
                    else if (month < 12)
                    {
                        fiscalQtr = 2;
                    }
                    break;
                // Months 1 to 3 give 3, 4 to 6 give 4, 7 to 9 give 1 and 10 to 12 give 2.
                case FiscalPeriodType.JulJun:
                    if (month < 4)
                    {
                        fiscalQtr = 3;
                    }
                    else if (month < 7)
                    {
                        fiscalQtr = 4;
                    }
                    else if (month < 10)
                    {
                        fiscalQtr = 1;
                    }
                    else if (month < 13)
                    {
                        fiscalQtr = 2;
                    }
                    break;
                // Months 11, 12 and 1 give 2, 2 to 4 give 3, 5 to 7 give 4 and 8 to 10 give 1.
                case FiscalPeriodType.AugJul:
                    if ((month == 1) || (month > 10))
                    {
                        fiscalQtr = 2;
                    }
                    else if (month < 5)
                    {
                        fiscalQtr = 3;
                    }
                    else if (month < 8)
                    {
                        fiscalQtr = 4;
                    }
                    else if (month < 11)
                    {
                        fiscalQtr = 1;
                    }
                    break;
                // Months 12, 1 and 2 give 2, 3 to 5 give 3, 6 to 8 give 4 and 9 to 11 give 1.
                case FiscalPeriodType.SepAug:
                    if ((month < 3) || (month == 12))
                    {
                        fiscalQtr = 2;
                    }
                    else if (month < 6)
                    {
                        fiscalQtr = 3;
                    }
                    else if (month < 9)
                    {
                        fiscalQtr = 4;
                    }
                    else if (month < 12)
                    {
                        fiscalQtr = 1;
                    }
                    break;
                // Months 1 to 3 give 2, 4 to 6 give 3, 7 to 9 give 4 and 10 to 12 give 1.
                case FiscalPeriodType.OctSep:
                    if (month < 4)
                    {
                        fiscalQtr = 2;
                    }
                    else if (month < 7)
                    {
                        fiscalQtr = 3;
                    }
                    else if (month < 10)
                    {
                        fiscalQtr = 4;
                    }
                    else if (month < 13)
                    {
                        fiscalQtr = 1;
                    }
                    break;
                // The inner switch sends months 11, 12 and 1 to quarter 1; its default branch maps
                // 2 to 4 to quarter 2, 5 to 7 to 3 and 8 to 10 to 4.
                case FiscalPeriodType.NovOct:
                    switch (month)
                    {
                        case 1:
                        case 11:
                        case 12:
                            fiscalQtr = 1;
                            break;
                        default:

                            if (month < 5)
                            {
                                fiscalQtr = 2;
                            }
                            else if (month < 8)
                            {
                                fiscalQtr = 3;
                            }
                            else if (month < 11)
                            {
                                fiscalQtr = 4;
                            }

                            break;
                    }
                    break;
                // Months 12, 1 and 2 give 1, 3 to 5 give 2, 6 to 8 give 3 and 9 to 11 give 4.
                case FiscalPeriodType.DecNov:
                    if ((month < 3) || (month == 12))
                    {
                        fiscalQtr = 1;
                    }
                    else if (month < 6)
                    {
                        fiscalQtr = 2;
                    }
                    else if (month < 9)
                    {
                        fiscalQtr = 3;
                    }
                    else if (month < 12)
                    {
                        fiscalQtr = 4;
                    }
                    break;
            }
            return fiscalQtr;
        }
        #endregion
    }
}

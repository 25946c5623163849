/*
 * A question holds its id, its QuestionType and a sequence of answers; each answer has one slot
 * per kind of value (number, string, date, text), with the numeric and date slots nullable.
 */
using System.Collections.Generic;
using Bratero.CybeDor.Azure.Core.Library.Model.Reference;
using Bratero.EnvisionPlatform.Library.Base.Component;
using System;
using Bratero.EnvisionPlatform.Library.Model.DimensionalUnit;

namespace Bratero.EnvisionPlatform.Library.Model.Component
{
    /// <summary>
    /// Model for SurveyAnswer
    /// </summary>
    public class SurveyAnswer
    {
        public decimal? NumericAnswer { get; set; }
        
        public string StringAnswer { get; set; }

        public DateTime? DateAnswer { get; set; }

        public string TextAnswer { get; set; }
    }

    public class SurveyQuestion
    {
        public int QuestionId { get; set; }

        public IEnumerable<SurveyAnswer> Answers { get; set; }
        public QuestionType Type { get; set; }
    }
}

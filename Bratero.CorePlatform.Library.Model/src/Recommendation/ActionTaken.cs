/*
 * Model of one action recorded against a recommendation. The stored entity fields stay in the base
 * class, and this class adds an optional User for whoever took the action. Each constructor with
 * arguments forwards the same seven fields to the base. They differ only in whether they also set
 * that User or a source application type.
 */
using System;
using Bratero.CorePlatform.Library.Base.Recommendation;
using Bratero.CorePlatform.Library.Entity.Recommendation;
using Bratero.CorePlatform.Library.Model.Users;

namespace Bratero.CorePlatform.Library.Model.Recommendation;

public class ActionTaken : ActionTakenEntity
{
    public User? ActionTakenBy { get; set; }

    public ActionTaken() { }

    public ActionTaken(long actionTakenId, long recommendationId, string? actionDescription, long actionTakenById, DateTime actionTakenOn, long modifiedBy, DateTime modifiedOn)
        : base(actionTakenId, recommendationId, actionDescription, actionTakenById, actionTakenOn, modifiedBy, modifiedOn) { }

    public ActionTaken(long actionTakenId, long recommendationId, string? actionDescription, long actionTakenById, DateTime actionTakenOn, long modifiedBy, DateTime modifiedOn, User? actionTakenBy)
        : base(actionTakenId, recommendationId, actionDescription, actionTakenById, actionTakenOn, modifiedBy, modifiedOn)
    {
        ActionTakenBy = actionTakenBy;
    }

    /// <summary>
    /// The short is cast straight to SourceApplicationType, and a C# enum cast does not check that
    /// the value names a defined member.
    /// </summary>
    public ActionTaken(long actionTakenId, long recommendationId, string? actionDescription, long actionTakenById, DateTime actionTakenOn, long modifiedBy, DateTime modifiedOn, short sourceApplicationTypeId)
        : base(actionTakenId, recommendationId, actionDescription, actionTakenById, actionTakenOn, modifiedBy, modifiedOn, (SourceApplicationType)sourceApplicationTypeId) { }
}

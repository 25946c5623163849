/*
 * Models one recorded action against a recommendation by adding the acting user's OipUser object
 * to the flat ActionTakenEntity fields. Both parameterized constructors forward the same eight
 * values to the base. Only the second also attaches the user object, so an instance built with the
 * first or the parameterless constructor has ActionTakenBy null.
 */
using System;

namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class ActionTaken : ActionTakenEntity
    {
        /// <summary>
        /// Stored separately from the inherited ActionTakenById, and nothing here compares the two,
        /// so callers keep them consistent.
        /// </summary>
        public OipUser ActionTakenBy { get; set; }

        public ActionTaken() { }

        public ActionTaken(long actionTakenId,
                           long recommendationId,
                           string actionDescription,
                           long actionTakenById,
                           DateTime actionTakenOn,
                           long modifiedBy,
                           DateTime modifiedOn,
                           Library.Base.Oip.SourceApplicationType sourceApplicationTypeId) :
                          base( actionTakenId,
                                recommendationId,
                                actionDescription,
                                actionTakenById,
                                actionTakenOn,
                                modifiedBy,
                                modifiedOn,
                                sourceApplicationTypeId) { }

        /// <summary>
        /// Watch the argument order: actionTakenBy sits just before sourceApplicationTypeId, which
        /// stays last in both overloads.
        /// </summary>
        public ActionTaken(long actionTakenId,
                           long recommendationId,
                           string actionDescription,
                           long actionTakenById,
                           DateTime actionTakenOn,
                           long modifiedBy,
                           DateTime modifiedOn,
                           OipUser actionTakenBy,
                           Library.Base.Oip.SourceApplicationType sourceApplicationTypeId) :
                          base(actionTakenId,
                                recommendationId,
                                actionDescription,
                                actionTakenById,
                                actionTakenOn,
                                modifiedBy,
                                modifiedOn,
                                sourceApplicationTypeId)
        {
            this.ActionTakenBy = actionTakenBy;
        }
    }
}

/*
 * Abstract base holding a description and an optional numeric total cost; InitImpl fills whichever
 * of the two is null and keeps existing values.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Bratero.EnvisionPlatform.Library.Base.Tpa;


namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public abstract class DataRowColumn
    {
       
        public SimpleConflictValue<string> Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        
        public SimpleConflictValue<double?> TotalCost
        {
            get { return mTotalCost; }
            set { mTotalCost = value; }
        }

        /// <summary>
        /// Public here, unlike DataRow.InitImpl; overrides should call it so that both fields stay
        /// non-null.
        /// </summary>
        public virtual void InitImpl()
        {
            Description = Description ?? new SimpleConflictValue<string>();
            TotalCost = TotalCost ?? new SimpleConflictValue<double?>();
        }
    
        SimpleConflictValue<string> mDescription;
        SimpleConflictValue<double?> mTotalCost;
    }
}

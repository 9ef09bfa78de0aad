using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Holders.Results;

namespace QuavaRel.MiScoutApp.Core.Holders
{
    /// <summary>
    /// Represent a base class for the turbine hierarchy.
    /// </summary>
    public interface IHolder
    {
        /// <summary>
        /// Loader for load alarms for this holder
        /// </summary>
        DataHolderJsonImmutable<AlarmList> AlarmLoader { get; }

        /// <summary>
        /// Gets the parent of this holder.
        /// </summary>
        IHolder ParentHolder { get; }

        /// <summary>
        /// Gets any child holders.
        /// </summary>
        IHolder[] ChildHolders { get; }

        /// <summary>
        /// Id of the image used when drawing this holder.
        /// </summary>
        string ImageId { get; }

        string Title { get; }

        /// <summary>
        /// Gets an indication whether this holder should be blinking.
        /// </summary>
        bool IsBlink { get; }

        Color CurrentColor { get; }

        /// <summary>
        /// Together with CurrentColor and IsBlink, this reflects the last state passed to SetState.
        /// </summary>
        TurbineState CurrentTurbineState { get; }

        /// <summary>
        /// Index of this holder within its parent's ChildHolders.
        /// </summary>
        int PositionInParent { get; }

        /// <summary>
        /// Numeric id used as the Targets value in requests.
        /// </summary>
        int Id { get; }

     /// <summary>
     /// Gets list of all child unit recursively
     /// </summary>
        void GetIdListRecursion(List<int> idList);

        /// <summary>
        /// Sets new state for this holder 
        /// </summary>
        void SetState(LiveDataResult data);

        /// <summary>
        /// Returns the object by its ID.
        /// </summary>
        /// <param name="id">Element ID.</param>
        /// <returns> Holder found.</returns>
        IHolder GetHolderById(int id);

        /// <summary>
        /// Cancel all running loaders
        /// </summary>
        void CancelLoadings();

         /// <summary>
        /// acknoledges the alarm with the backend
        /// </summary>
      Task<string> AcknowlageAlarm(Alarm alarm);


        /// <summary>
        /// cancels the current alarm acknowlageing
        /// </summary>
        void CancelAcknowladgingAlarm();

    }
}

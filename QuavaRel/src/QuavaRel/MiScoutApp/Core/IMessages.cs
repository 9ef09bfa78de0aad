/*
 * Supplies a locale ID and fixed user-facing texts for login errors, alarm acknowledgement,
 * cancellation and missing production data.
 */
namespace QuavaRel.MiScoutApp.Core
{
    public interface IMessages
    {
        string LocaleID { get; }
        string LoginCommunicationError { get; }
        string LoginConnectionError { get; }
        string UnknownException { get; }
        string AlarmCannotBeAcknowledged { get; }
        string UserOrPasswordNotSpecified { get; }
        string WebserviceAddressNotSpecified { get; }
        string Cancelled { get; }
        string NoProductionData { get; }
    }
}

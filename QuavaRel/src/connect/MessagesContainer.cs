/*
 * Supplies the core's user-facing texts. Each property looks up one string resource on every read
 * and caches nothing, so the text follows the locale in effect at the time of the call.
 * AndroidInterface creates it and exposes it to the core as Messages.
 */
using System;
using System.Text;
using Android.Content.Res;
using QuavaRel.MiScoutApp.Core;

namespace connect
{
	/// <summary>
	/// Implementation of IMessages interface, contains locale dependant localized texts to desplay error messages and etc to user.
	/// </summary>
	internal class MessagesContainer : IMessages
	{
		/// <summary>
		/// Resources passed in by AndroidInterface, which gets them from AppContext.
		/// </summary>
		private readonly Resources _resources;
        public MessagesContainer(Resources resources)
		{
			_resources=resources;
		}

	    /// <summary>
	    /// The locale id also comes from a resource, so each localized resource set supplies its
	    /// own value.
	    /// </summary>
	    public string LocaleID {
            get
	        {
                return _resources.GetString(Resource.String.message_csLocaleID);
            }
	    }

	    public string LoginCommunicationError {
            get
	        {
                return _resources.GetString(Resource.String.errorMessage_LoginCommunicationError);
            }
 	    }

	    public string LoginConnectionError {
            get
	        {
                return _resources.GetString(Resource.String.errorMessage_LoginConnectionError);
            }
 
	    }

	    public string UnknownException {
            get
	        {
                return _resources.GetString(Resource.String.errorMessage_UnknownException);
            }
	    }

		public string AlarmCannotBeAcknowledged
		{
		    get
		    {
		        return _resources.GetString(Resource.String.errorMessage_AlarmCannotBeAcknowledged);
		    }
		}

	    public string UserOrPasswordNotSpecified {
            get
	        {
                return _resources.GetString(Resource.String.errorMessage_UserOrPasswordNotSpecified);
            }
 
	    }

        public string WebserviceAddressNotSpecified
        {
            get
            {
                return _resources.GetString(Resource.String.errorMessage_WebserviceAddressNotSpecified);
            }

        }
        /// <summary>
        /// Read from the loginCancelled resource rather than one of the errorMessage_ resources.
        /// </summary>
        public string Cancelled
        {
            get
            {
                return _resources.GetString(Resource.String.loginCancelled);
            }

        }
        /// <summary>
        /// Read from the noDataMessage resource.
        /// </summary>
        public string NoProductionData
        {
            get
            {
                return _resources.GetString(Resource.String.noDataMessage);
            }
        }
    }
}

/*
 * Gives the shared core its Android services: localized messages from app resources, a logger,
 * posting work to the UI thread, and a small string store in the SimpleStorage group "AssocCache".
 * Translate and GetFile return empty strings, while IsIos, GetDevicePowerIndex and DeviceId keep
 * their default values of false, 0 and null.
 */
using System;
using Android.Content.Res;
using Android.OS;
using QuavaRel.MiScoutApp.Core;

namespace connect
{
	/// <summary>
	///  ICommonInterface interface implementation for Android platform.
	/// </summary>
	public class AndroidInterface : ICommonInterface
	{
		private readonly IMessages _messages;

		private ILoger _loger = new Utility.CustomLogger();

		public AndroidInterface(Resources resources)
		{
			_messages = new MessagesContainer(resources);
		}

		public bool IsIos { get; private set; }

		public string Translate(string id)
		{
			return string.Empty;
		}

		public string GetFile(string name, string extension)
		{
			return string.Empty;
		}

		public int GetDevicePowerIndex { get; private set; }

		/// <summary>
		/// Posts the action to the main looper and returns without waiting; the action runs later
		/// on the UI thread, even when called from it.
		/// </summary>
		public void InvokeOnMainThread(Action action)
		{
			using (var h = new Handler(Looper.MainLooper))
				h.Post(action);
		}

		public ILoger Loger
		{
			get { return _loger; }
		}

		public IMessages Messages
		{
			get { return _messages; }
		}

		public byte[] DeviceId { get; private set; }

		/// <summary>
		/// fileKey is not used, so every entry goes to the same group. The old value is deleted
		/// before the new one is put.
		/// </summary>
		public void SetData(string fileKey, string entryKey, string data)
		{
			// SetContext is called on every access, so these methods work even before anything
			// else has set up SimpleStorage.
			PerpetualEngine.Storage.SimpleStorage.SetContext(Android.App.Application.Context);
			var cacheFile = PerpetualEngine.Storage.SimpleStorage.EditGroup("AssocCache");
			cacheFile.Delete(entryKey);
			cacheFile.Put<string>(entryKey, data);
		}
		public string GetData(string fileKey, string entryKey)
		{
			PerpetualEngine.Storage.SimpleStorage.SetContext(Android.App.Application.Context);
			var cacheFile = PerpetualEngine.Storage.SimpleStorage.EditGroup("AssocCache");
			return cacheFile.Get<string>(entryKey);
		}
		public void DeleteKey(string fileKey, string entryKey)
		{
			PerpetualEngine.Storage.SimpleStorage.SetContext(Android.App.Application.Context);
			var cacheFile = PerpetualEngine.Storage.SimpleStorage.EditGroup("AssocCache");
			cacheFile.Delete(entryKey);

		}
	}
}

/*
 * Declares two contracts: ILoger writes exceptions, warnings and info text, and ICommonInterface
 * exposes device identity, translation, file reading, main-thread dispatch, and string storage
 * addressed by a file key plus an entry key. ICommonInterface also hands out one ILoger and one
 * IMessages.
 */
using System;

namespace QuavaRel.MiScoutApp.Core
{
    public interface ILoger
    {
        void WriteException(Exception exception, string error);
        void WriteWarning(string sender, string text);
        void WriteInfo(string text);
        void WriteInfo(string sender, string text);
    }

    public interface ICommonInterface
    {
        byte[] DeviceId { get; }
        bool IsIos { get; }
        string Translate(string id);
        string GetFile(string name, string extension);
        int GetDevicePowerIndex { get; }
        void InvokeOnMainThread(Action action);
        ILoger Loger { get; }
        IMessages Messages { get; }
        void SetData(string fileKey, string entryKey, string data);
        string GetData(string fileKey, string entryKey);
        void DeleteKey(string fileKey, string entryKey);
    }
}

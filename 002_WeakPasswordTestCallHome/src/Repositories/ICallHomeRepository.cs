using System.Xml.Serialization;
using WeakPasswordTest.CallHome.Models;

namespace WeakPasswordTest.CallHome.Repositories
{
    /// <summary>
    /// Loads and saves the call-home settings.
    /// </summary>
    public interface ICallHomeRepository
    {
        CallHomeSettingsModel Load();
        void Save(CallHomeSettingsModel settings);
    }
}

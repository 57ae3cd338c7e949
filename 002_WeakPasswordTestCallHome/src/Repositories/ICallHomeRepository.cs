using System.Xml.Serialization;
using WeakPasswordTest.CallHome.Models;

namespace WeakPasswordTest.CallHome.Repositories
{
    /// <summary>
    /// Persists settings; Save takes the whole settings model, not just a license.
    /// </summary>
    public interface ICallHomeRepository
    {
        CallHomeSettingsModel Load();
        void Save(CallHomeSettingsModel license);
    }
}

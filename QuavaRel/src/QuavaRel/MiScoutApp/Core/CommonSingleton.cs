/*
 * Eagerly created process-wide singleton holding a shared ICommonInterface and a fixed en-US
 * CultureInfo. Init must run before Loger is read, because Loger goes through CommonInterface,
 * which stays null until then; a later Init replaces it.
 */
using System.Globalization;

namespace QuavaRel.MiScoutApp.Core
{
    public class CommonSingleton
    {
        private static readonly CommonSingleton _instance = new CommonSingleton();
        private static readonly CultureInfo _cultureInfo = new CultureInfo ("en-US");

        private CommonSingleton ()
        {

        }

        public static ILoger Loger => Instance.CommonInterface.Loger;

        public ICommonInterface CommonInterface { get; private set; }

        public static CommonSingleton Instance => _instance;

        public static CultureInfo CultureInfo => _cultureInfo;

        public static void Init(ICommonInterface commonInterface)
        {
            Instance.CommonInterface = commonInterface;
        }
    }
}

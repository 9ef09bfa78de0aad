// Stand-in for Android.Runtime.ResourceIdManager: hands the application's resource ids to the library
// Resource classes once, by calling the app's generated Resource.UpdateIdValues().
using System;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        private static bool _done;

        public static void UpdateIdValues()
        {
            if (_done)
                return;
            _done = true;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var update = assembly.GetTypes().Where(t => t.Name == "Resource" && t.IsClass)
                    .Select(t => t.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static))
                    .FirstOrDefault(m => m != null);
                if (update != null)
                {
                    update.Invoke(null, null);
                    return;
                }
            }
        }
    }
}

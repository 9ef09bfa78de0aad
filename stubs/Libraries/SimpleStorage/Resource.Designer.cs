// Stand-in for the generated Resource class of the PerpetualEngine.SimpleStorage package; connect/Resource.Designer.cs assigns these ids.
namespace PerpetualMobile.Storage
{
    public class Resource
    {
        static Resource() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

        public class String
        {
            static String() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

            public static int library_name;
        }
    }
}

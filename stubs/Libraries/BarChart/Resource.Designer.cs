// Stand-in for the generated Resource class of the BarChart component; connect/Resource.Designer.cs assigns these ids.
namespace BarChart
{
    public class Resource
    {
        static Resource() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

        public class String
        {
            static String() { global::Android.Runtime.ResourceIdManager.UpdateIdValues(); }

            public static int ApplicationName;
            public static int Hello;
        }
    }
}

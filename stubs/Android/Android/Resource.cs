// Stand-in for Android.Resource (the platform's android.R ids).
namespace Android
{
    public sealed class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
            public const int Content = 16908290;
            public const int Text1 = 16908308;
        }

        public static class Animation
        {
            public const int FadeIn = 17432576;
            public const int FadeOut = 17432577;
        }

        public static class Layout
        {
            public const int SimpleListItem1 = 17367043;
        }
    }
}

// Stand-in for Android.Util.IAttributeSet: the attributes of one element of a layout file.
namespace Android.Util
{
    public interface IAttributeSet
    {
        /// <summary>The attribute's text by its local name (the namespace is ignored), or null.</summary>
        string GetAttributeValue(string namespaceName, string name);
    }
}

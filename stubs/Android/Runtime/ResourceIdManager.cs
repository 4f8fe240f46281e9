// Stand-in for Mono.Android's ResourceIdManager: the resource ids are those of Resource.Designer.cs, so there is nothing to update.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

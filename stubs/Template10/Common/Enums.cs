// Stand-in for Template10.Common's launch enums: how the app was started, whether a navigation
// service takes the back button, and whether its frame starts with the window's content.
namespace Template10.Common
{
    public enum StartKind { Launch, Activate }

    public enum BackButton { Attach, Ignore }

    public enum ExistingContent { Include, Exclude }
}

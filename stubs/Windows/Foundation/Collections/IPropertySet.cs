// Stand-in for Windows.Foundation.Collections (UWP): the app names this namespace only in a using.
using System.Collections.Generic;

namespace Windows.Foundation.Collections
{
    public interface IPropertySet : IDictionary<string, object>
    {
    }
}

using System.Collections.Specialized;
using System.Web;

/// <summary>
/// A message in URL query-string form: name=value pairs joined by &amp;, each name and value URL-encoded.
/// </summary>
public class URLMessage
{
    private NameValueCollection parameters;

    public URLMessage(string message)
    {
        parameters = HttpUtility.ParseQueryString(message);
    }

    /// <summary>
    /// Returns the decoded value of the named parameter, or defaultValue when the message lacks it.
    /// </summary>
    public string GetParam(string name, string defaultValue)
    {
        return parameters[name] ?? defaultValue;
    }
}

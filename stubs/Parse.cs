// Replacement for the Parse SDK, which no registry serves: the backend's user table, in memory, and
// queries that filter, sort and cut it.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Parse;

public class ParseObject
{
    private readonly Dictionary<string, object> fields = new Dictionary<string, object>();

    public object this[string key] { set => fields[key] = value; }
    public bool ContainsKey(string key) => fields.ContainsKey(key);
    public T Get<T>(string key) => (T)fields[key];
}

public class ParseUser : ParseObject
{
    public static readonly List<ParseUser> Table = new List<ParseUser>();

    // Host: while true, every query fails.
    public static bool Offline;

    public static ParseQuery<ParseUser> Query => new ParseQuery<ParseUser>(Table);
}

public class ParseQuery<T>(IEnumerable<T> rows) where T : ParseObject
{
    public ParseQuery<T> WhereContainedIn<TIn>(string key, IEnumerable<TIn> values) =>
        new ParseQuery<T>(rows.Where(r => r.ContainsKey(key) && values.Contains(r.Get<TIn>(key))));

    public ParseQuery<T> WhereExists(string key) => new ParseQuery<T>(rows.Where(r => r.ContainsKey(key)));

    public ParseQuery<T> OrderByDescending(string key) => new ParseQuery<T>(rows.OrderByDescending(r => r.Get<object>(key)));

    public ParseQuery<T> Limit(int count) => new ParseQuery<T>(rows.Take(count));

    // The backend's answer reaches the caller's continuation later, off the caller's thread.
    public Task<IEnumerable<T>> FindAsync() => ParseUser.Offline
        ? Task.FromException<IEnumerable<T>>(new System.IO.IOException())
        : Task.FromResult((IEnumerable<T>)rows.ToList());
}

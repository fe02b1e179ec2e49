// Stand-in for the UI library: the kind of conditions a filter column offers (held by a filter column).
namespace DevExpress.Data.Filtering.Helpers
{
    public enum FilterColumnClauseClass { Generic, String, DateTime, Lookup, Blob }
}

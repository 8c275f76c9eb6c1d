// Stand-in for System.Linq.Dynamic (Dynamic LINQ), which is not served: the OrderBy taking the sort
// order as text that the program calls on arrays and lists. (System.Linq.Dynamic.Core, which is served,
// orders IQueryable only, under another namespace.)
using System.Collections.Generic;

namespace System.Linq.Dynamic
{
    public static class DynamicQueryable
    {
        /// <summary>
        /// Sorts by "A, B desc, C asc": property names of T, each ascending unless "desc" follows.
        /// An empty text keeps the order.
        /// </summary>
        public static IEnumerable<T> OrderBy<T>(this IEnumerable<T> source, string ordering)
        {
            IOrderedEnumerable<T> sorted = source.OrderBy(x => 0);
            foreach (var part in (ordering ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var words = part.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var property = typeof(T).GetProperty(words[0]) ?? throw new ArgumentException("No property " + words[0] + " in " + typeof(T).Name);
                bool descending = words.Length > 1 && words[1].Equals("desc", StringComparison.OrdinalIgnoreCase);
                sorted = descending ? sorted.ThenByDescending(x => property.GetValue(x)) : sorted.ThenBy(x => property.GetValue(x));
            }
            return sorted;
        }
    }
}

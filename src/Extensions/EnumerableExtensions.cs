/*
 * Applies a list of functions to a sequence by position, so the first function gets the first
 * item, the second function gets the second item, and so on. Results are produced lazily.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVVEVAN.Web.UI.Extensions
{
    public static class EnumerableExtensions
    {
        public static IEnumerable<TResult> TakeAs<T, TResult>(this IEnumerable<T> enumerable,params Func<T, TResult>[] func)
        {
            return TakeAs(enumerable, func.AsEnumerable());
        }

        public static IEnumerable<TResult> TakeAs<T, TResult>(this IEnumerable<T> enumerable, IEnumerable<Func<T, TResult>> funcs)
        {
            // The count of functions caps how many items are read. For example, 5 items and 3
            // functions give 3 results, and 2 items with 3 functions run only the first 2
            // functions.
            T[] items = enumerable.Take(funcs.Count()).ToArray();
            var actualFuncs = funcs.Take(items.Count());
            int i = 0;
            foreach( Func<T,TResult> func in actualFuncs)
            {
                yield return func(items[i++]);
            }
        }
    }
}

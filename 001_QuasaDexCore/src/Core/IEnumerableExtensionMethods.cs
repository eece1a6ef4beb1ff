/*
 * Finds an element's zero-based position in any sequence, handing off to IList or IList<T> when
 * the sequence is one, and otherwise scanning with Equals.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace QuasaDex.Core.Core
{
    public static class IEnumerableExtensionMethods
    {
        public static int IndexOf<T>(this IEnumerable enumerable, T element)
            where T : class
        {
            switch (enumerable)
            {
                case IList list:
                    return list.IndexOf(element);
                case IList<T> list:
                    return list.IndexOf(element);
            }

            int i = 0;

            IEnumerator enumerator = enumerable.GetEnumerator();
            while (enumerator.MoveNext())
            {
                object currElement = enumerator.Current;
                // Two nulls match; otherwise Equals is called on the stored item, so for ["a",
                // "b"] and "b" the loop returns 1, and an absent element gives -1.
                if ((currElement == null && element == null) || (currElement != null && element != null && currElement.Equals(element)))
                {
                    return i;
                }

                i++;
            }

            return -1;
        }
    }
}

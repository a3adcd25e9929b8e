using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace RalroNia.Tools
{
    /// <summary>
    /// Collection helpers. With onUiThread, the change is made on the UI thread, which bound collections need, and
    /// the caller waits for it, since its next lines read the collection.
    /// </summary>
    public static class CCollectionExtensions
    {
        /// <summary>
        /// Walks a copy, so that the action may remove items from the collection.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items.ToList())
                action(item);
        }

        public static void Add<T>(this ICollection<T> collection, T item, bool onUiThread)
        {
            run(() => collection.Add(item), onUiThread);
        }

        public static bool Remove<T>(this ICollection<T> collection, T item, bool onUiThread)
        {
            bool removed = false;
            run(() => removed = collection.Remove(item), onUiThread);
            return removed;
        }

        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items, bool onUiThread)
        {
            run(() =>
            {
                foreach (T item in items)
                    collection.Add(item);
            }, onUiThread);
        }

        private static void run(Action action, bool onUiThread)
        {
            if (onUiThread)
                invokeOnUiThread(action);
            else
                action();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void invokeOnUiThread(Action action)
        {
            Application app = Application.Current;
            if (app == null || app.CheckAccessUiThread())
                action();
            else
                app.Dispatcher.Invoke(action);
        }
    }
}

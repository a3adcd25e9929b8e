using System;
using System.Windows;

namespace RalroNia.Tools
{
    //Extension pour Application
    //
    public static class CApplicationExtensions
    {
        // Check if UI access is allowed
        //
        public static bool CheckAccessUiThread(this Application app)
        {
            // True only when called on the thread owning the dispatcher.
            return app.Dispatcher.CheckAccess();
        }

        // Run a method in the thread UI
        //
        public static void ExecOnUiThread(this Application app, Action action)
        {
            // With no application, such as during shutdown, the action is silently dropped.
            if (app != null)
            {
                if (CheckAccessUiThread(app))
                {
                    action();
                }
                else
                {
                    // Queued asynchronously; the caller does not wait for the action to run.
                    app.Dispatcher.BeginInvoke(action);
                }
            }
        }


    }
}

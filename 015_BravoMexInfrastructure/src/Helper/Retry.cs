/*
 * Runs a callback up to the given number of attempts, sleeping the interval before every attempt
 * after the first, and returns the first result that doesn't throw; if all attempts throw, their
 * exceptions are rethrown together in one AggregateException.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace BravoMex.Infrastructure.Helper
{
    public static class Retry
    {
        public static void Do(Action action, TimeSpan interval, int attempts = 3)
        {
            Do<object>(() =>
                       {
                           action();
                           return null;
                       },
                       interval,
                       attempts);
        }

        public static T Do<T>(Func<T> func,TimeSpan interval, int attempts = 3)
        {
            var exceptions = new List<Exception>(attempts);
            // With zero or negative attempts the loop never runs and an AggregateException with no
            // inner exceptions is thrown.
            for(int attempt = 0; attempt < attempts; attempt++)
            {
                try
                {
                    if (attempt > 0)
                        Thread.Sleep(interval);

                    return func();
                }
                catch(Exception ex)
                {
                    exceptions.Add(ex);
                }
            }
            throw new AggregateException(exceptions);
        }
    }
}

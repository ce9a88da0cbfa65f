/*
 * Runs an action up to retryCount times, sleeping retryInterval before every attempt after the
 * first, and returns the first successful result. If every attempt throws, an AggregateException
 * holding each caught exception is thrown. The void overload wraps its action in a function that
 * returns null.
 */
namespace QuareTix.Common.Helper
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    public static class Retry
    {
        public static void Do(Action action, TimeSpan retryInterval, int retryCount = 3)
        {
            Retry.Do<object>(() =>
            {
                action();

                return null; // void cannot passed as generic type parameter
            }, retryInterval, retryCount);
        }

        public static T Do<T>(Func<T> action, TimeSpan retryInterval, int retryCount = 3)
        {
            var exceptions = new List<Exception>();

            for (int retry = 0; retry < retryCount; retry++)
            {
                try
                {
                    if (retry > 0)
                        Thread.Sleep(retryInterval);
                    return action();
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                }
            }
            // With retryCount 0 or less no attempt is made and the AggregateException is empty.
            throw new AggregateException(exceptions);
        }

    }
}

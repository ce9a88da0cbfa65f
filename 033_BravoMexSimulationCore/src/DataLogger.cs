using System.Collections.Generic;

namespace BravoMex.Simulation.Core
{
	/// <summary>
	/// Base class for all loggers that get updated at each time step.
	/// </summary>
	public class DataLogger<T>
	{
         
        private int maxCount;
        private List<T> dataList;

        /// <summary>
        /// Constructor for the DataLogger class.
        /// </summary>
        /// <param name="i">Maximum number of elements the logger can store.</param>
        public DataLogger(int i)
		{
            dataList = new List<T>(i);
            maxCount = i;

		}

        /// <summary>
        /// Gets a list of all stored elements
        /// </summary>
        public List<T> Data
        {
            get { return dataList; }
        }

        /// <summary>
        /// Logs one element of type T.
        /// </summary>
        /// <param name="v">Element to be logged</param>
        public void Log(T v)
		{
            // When the limit is reached, the exception is thrown only if ExceptionHandling asks
            // for it. Otherwise the element is still added, and the list grows past maxCount.
            if (dataList.Count >= maxCount)
			{
				DataLogException e = new DataLogException("DataLogger capacity exhausted. Element Limit: " + maxCount.ToString() + ".");
				if (ExceptionHandling.StopOnException(typeof(DataLogException)))
					throw (e);
			}
            dataList.Add(v);
		}

	}
}

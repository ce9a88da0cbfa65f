/*
 * Holds the crash flag, the caught exception and the main presenter for an error report window.
 * The constructor fixes all three values, and they are only read afterwards.
 */
using System;
using QuareTix.PV.Main;

namespace BravoMex.PV.Main.MVVM.Models
{
    public class ErrorWithMantisReportWindowModel
    {
        private readonly bool _isCrash;

        private readonly Exception _exception;

        private readonly IMainPresenter _mainPresenter;

        /// <summary>
        /// No argument is checked, so a null exception or presenter reaches the properties
        /// unchanged.
        /// </summary>
        public ErrorWithMantisReportWindowModel(bool isCrash, Exception exception, IMainPresenter mainPresenter)
        {
            _isCrash = isCrash;
            _exception = exception;
            _mainPresenter = mainPresenter;
        }

        public bool IsCrash => _isCrash;

        public Exception Exception => _exception;

        public IMainPresenter MainPresenter => _mainPresenter;
    }
}

/*
 * Info view contract: exposes a native handle, takes a presenter and license values.
 */
using System;
using BravoMex.Infrastructure.Common.Interfaces;

namespace QuareTix.Common
{
  public interface IInfoView
  {
    nint Handle { get; }

    void SetPresenter(IInfoPresenter presenter);
    void SetRegistrationValues(ILmInfo licenseInfo);
  }
}

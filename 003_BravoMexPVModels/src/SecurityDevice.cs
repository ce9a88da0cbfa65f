/*
 * Converts between SecurityDevice objects and tuples of an id string, info text and device count,
 * in both directions and keeping list order. Each method builds a new list and leaves its input
 * list unchanged. The device type is fixed at construction, while InfoText and AmountDevices stay
 * settable.
 */
using System.Collections.Generic;
using System.Reflection;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Models
{
  public class SecurityDevice
  {
    private readonly PlanElementType _deviceType;

    private string _infoText;

    private int _amountDevices;

    public PlanElementType DeviceType => _deviceType;

    public string InfoText { get => _infoText; set => _infoText = value; }

    public int AmountDevices { get => _amountDevices; set => _amountDevices = value; }

    /// <summary>
    /// The defaults of empty InfoText and one device only last until an object initializer, as in
    /// GetListSecurityDevices, overwrites them.
    /// </summary>
    public SecurityDevice(PlanElementType deviceType)
    {
      _deviceType = deviceType;
      InfoText = string.Empty;
      AmountDevices = 1;
    }

    /// <summary>
    /// Each tuple's deviceType is looked up as an id string of PlanElementType. If that lookup
    /// throws CustomAttributeFormatException, the tuple is dropped silently, so the result can be
    /// shorter than the input; any other exception leaves the method. An empty input gives an empty
    /// list.
    /// </summary>
    public static List<SecurityDevice> GetListSecurityDevices(List<(string deviceType, string infoText, int amountDevices)> securityDeviceIds)
    {
      List<SecurityDevice> securityDevices = new List<SecurityDevice>();

      foreach (var securityDevice in securityDeviceIds)
      {
        try
        {
          SecurityDevice securityDeviceNew = new SecurityDevice(EnumIdStringAttribute.GetEnumValueByIdString<PlanElementType>(securityDevice.deviceType))
          {
            InfoText = securityDevice.infoText,
            AmountDevices = securityDevice.amountDevices
          };

          securityDevices.Add(securityDeviceNew);
        }
        catch (CustomAttributeFormatException)
        {
          // Bei Fehler wird das Element nicht in die Liste aufgenommen
          continue;
        }
      }

      return securityDevices;
    }

    /// <summary>
    /// The reverse mapping does no filtering: one tuple per device, in the same order, with the
    /// device type turned back into its id string.
    /// </summary>
    public static List<(string deviceType, string infoText, int amountDevices)> GetListSecurityDeviceIds(List<SecurityDevice> securityDevices)
    {
      List<(string deviceType, string infoText, int amountDevices)> securityDeviceIds = new List<(string deviceType, string infoText, int amountDevices)>();

      foreach (var securityDevice in securityDevices)
      {
        string deviceType = EnumIdStringAttribute.GetIdStringByEnumValue(securityDevice.DeviceType);
        string infoText = securityDevice.InfoText;
        int amountDevices = securityDevice.AmountDevices;

        securityDeviceIds.Add((deviceType, infoText, amountDevices));
      }

      return securityDeviceIds;
    }
  }
}

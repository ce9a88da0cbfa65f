/*
 * Pairs a security device with the display name and image that a plan-element mapper looks up from
 * its device type.
 */
using System.Drawing;
using BravoMex.PV.GUI.Compositors.Plans;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI
{
	public class SecurityDeviceGui
	{
		private readonly SecurityDevice m_securityDevice;

		private readonly string m_name;

		private readonly Image m_image;

		public SecurityDevice SecurityDevice => m_securityDevice;

		public string Name => m_name;

		public Image Image => m_image;

		/// <summary>
		/// Name and image are looked up once here, so later changes to the device type are not
		/// reflected.
		/// </summary>
		public SecurityDeviceGui(SecurityDevice securityDevice)
		{
			PlanElementMapper planElementMapper = new PlanElementMapper();
			m_image = planElementMapper.GetImage(securityDevice.DeviceType);
			m_name = planElementMapper.GetName(securityDevice.DeviceType);
			m_securityDevice = securityDevice;
		}
	}
}
